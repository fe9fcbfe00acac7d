// Stand-in for the Map scene file (also loaded as "mobileMap"): its objects built in code, with the
// names, tags, components and Inspector references the scripts look up.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Build;

public static class MapScene
{
	static readonly string[] Letters = { "B", "C", "D", "E", "F", "H", "I", "K", "M", "N", "O", "P", "Q", "S", "T" };
	static readonly string[] Names = { "Ambassador Woo", "Frau Spillz", "Heiress Von Pinch", "Master Percy", "Doctor Weiner",
		"Madame Dreary", "Don Amore", "Rector Qualms", "Princess Lam", "Major Thomas", "Lt. Stoutheart", "Airman Penelope",
		"Lord Plaidington", "Ward Constance", "Diva LaVoix" };
	static readonly string[] Rooms = { "Dining Room", "Billiard Room", "Music Room", "Trophy Room", "Front Hall", "Drawing Room",
		"Kitchen", "Study", "Parlour", "Grand Ballroom", "Gallery" };
	// Estate 0 room sound (current, left, right); Room.SetLocationAudio sets only estates 1 and 2.
	static readonly Dictionary<string, string[]> Estate0Audio = new Dictionary<string, string[]> {
		["Trophy Room"] = new[] { "Play_Gallery_StAMB", "Play_RainExt_AMB", "Play_BilliardRm_AMB" },
		["Billiard Room"] = new[] { "Play_BilliardRm_StAMB", "Play_Gallery_AMB", "Play_Parlour_AMB" },
		["Parlour"] = new[] { "Play_Parlour_StAMB", "Play_BilliardRm_AMB", "Play_RainExt_AMB" },
		["Drawing Room"] = new[] { "Play_DrawingRm_StAMB", "Play_RainExt_AMB", "Play_MusicRm_AMB" },
		["Music Room"] = new[] { "State_MUS_InMusicRm", "Play_DrawingRm_AMB", "Play_Hall_AMB" },
		["Front Hall"] = new[] { "Play_Hall_StAMB", "Play_MusicRm_AMB", "Play_RainExt_AMB" },
		["Kitchen"] = new[] { "Play_Kitchen_StAMB", "Play_RainExt_AMB", "Play_DiningRm_AMB" },
		["Dining Room"] = new[] { "Play_DiningRm_StAMB", "Play_Kitchen_AMB", "Play_Study_AMB" },
		["Study"] = new[] { "Play_Study_StAMB", "Play_DiningRm_AMB", "Play_RainExt_AMB" } };
	static readonly string[] Weapons = { "pistol: small light metal", "rifle: large heavy wooden", "poison: virulent thick treacly",
		"rope: strong thick fibrous", "piano wire: small light sharp", "pillow: large soft puffy", "hammer: small light blunt",
		"poker: sharp large light", "cricket bat: small heavy blunt", "candlestick: large light blunt", "oar: large heavy blunt",
		"axe: large heavy sharp", "knife: small heavy sharp" };
	static readonly string[] Motives = { "Insanity", "Blackmail", "Revenge", "Money", "Jealousy", "Hatred", "Love" };
	static readonly string[] Items = { "brooch", "button", "cigarette", "coins", "comb", "handkerchief", "opera glasses", "pipe",
		"snuff box", "spectacles", "toothpick", "fountain pen", "deerstalker cap" };
	static readonly string[] MotiveItems = { "locket", "ring", "book1", "book2", "letter", "pocket watch" };

	/// <summary>Sets a field by name, for the numbered Inspector slots (Clock01, characterB, label0...).</summary>
	static void Set(object o, string field, object value) { o.GetType().GetField(field).SetValue(o, value); }

	public static void Build()
	{
		// A clickable text box: the box with its script, its panel (TextBox) and the panel's Text.
		(GameObject box, GameObject panel, GameObject text) Box(string name)
		{
			var box = Obj(name + "Box", active: false);
			Add<BoxCollider2D>(box);
			var panel = Obj(name + "Panel", box, false);
			Add<Image>(panel);
			return (box, panel, Label(name + "Text", panel));
		}
		GameObject Tagged(string name) { return Obj(name, tag: name); }

		var gm = Obj("GameManager");
		var package = Obj("MysteryPackage", tag: "MysteryPackage");
		var suspectList = Tagged("SuspectList");
		var weaponList = Tagged("WeaponList");
		var roomList = Tagged("RoomList");
		var motiveList = Tagged("MotiveList");
		var evidenceList = Tagged("EvidenceList");
		var motiveEvidenceList = Tagged("MotiveEvidenceList");
		var camera = Obj("MainCamera", tag: "MainCamera");
		var footsteps = Obj("FootstepEmitter");
		Obj("CurrentRoom"); Obj("LeftRoom"); Obj("RightRoom");
		var dictionary = Obj("SpriteDictionary");
		var detectiveManager = Obj("DetectiveManager");
		var curtain = Sprite("TransitionCurtain", collider: true, art: "curtain");
		var map = Obj("Map");
		var bodies = new[] { "deadBody", "deadBody2", "deadBody3" };
		var body = new GameObject[3];
		for (int i = 0; i < 3; i++) body[i] = Sprite(bodies[i], active: false, collider: true, art: bodies[i]);
		var intro = Obj("GameIntroObject");
		var blackdrop = Sprite("blackdrop", intro, collider: true, art: "blackdrop");
		var backdrop = Sprite("backdrop", intro, art: "backdrop");
		var roomBackdrop = Sprite("roomBackdrop", intro, art: "roomBackdrop");
		var victimDead = Sprite("VictimDead");
		var maid = Sprite("Maid", active: false, collider: true, art: "maid");
		var maidPanel = Obj("MaidPanel", maid, false);
		var maidText = Label("MaidText", maidPanel);
		var story = Box("Story");
		var interrogation = Box("Interrogation");
		var questions = Obj("InterrogationButtons", interrogation.box, false);
		var examination = Box("Examination");
		var detective = Box("Detective");
		var recapBox = Box("Recap");
		var passageBox = Box("SecretPassage");
		var markerBox = Obj("MarkerBox", active: false);
		Add<BoxCollider2D>(markerBox);
		var police = Sprite("Police", active: false, collider: true, art: "police");
		var policeLabel = Obj("PoliceLabel", police);
		var accusation = Sprite("Accusation", collider: true, art: "accusation");
		// The overlay covers the screen: while its collider is on, the sprites under it get no clicks.
		accusation.GetComponent<BoxCollider2D>().size = new Vector2(Screen.width / 100f, Screen.height / 100f);
		var weaponPanel = Obj("WeaponAccusationPanel", accusation, false);
		var motivePanel = Obj("MotiveAccusationPanel", accusation, false);
		var recap = Sprite("Recap", active: false, collider: true, art: "recap");
		var recapRoom = Sprite("RecapRoom", recap);
		var recapVictim = Sprite("RecapVictim", recap);
		var weaponCloseUp = Sprite("WeaponCloseUp", recap, false);
		var weaponOnFloor = Sprite("WeaponOnFloor", recap);
		var gameEnd = Obj("GameEnd");
		var endCurtain = Sprite("EndCurtain", gameEnd, false, art: "curtain");
		var passage = Obj("SecretPassage", active: false);
		Add<BoxCollider2D>(passage);
		var falseWall = Sprite("falseWall", passage, art: "falseWall");
		var banner = Obj("AchievementBanner", active: false);
		var bannerText = Add<Text>(banner);
		var labels = Obj("CharacterLabels");
		var label = new GameObject[6];
		var labelText = new GameObject[6];
		for (int i = 0; i < 6; i++) labelText[i] = Label("labelText" + i, label[i] = Obj("label" + i, labels, false));

		var hud = Obj("HUD");
		var ui = Add<UIManagerScript>(hud);
		var clock = Obj("Clock", hud);
		var menu = Obj("MenuPanel", hud);
		var notebookPanel = Obj("notebookPanel", hud);
		var guestList = Obj("guestList", notebookPanel);
		var categories = Obj("guestListCategories", notebookPanel);
		var notebook = Label("NotebookText", notebookPanel, active: false);
		var options = Obj("options", hud, false);
		var accusePrompt = Obj("AccusationTextBox", hud, false);
		Btn("Accuse", menu, ui.Accuse, "Accuse");
		Btn("EstateMap", menu, ui.ReturnToMap, "Estate Map");
		var notebookButton = Btn("Notebook", menu, ui.NotebookToggle, "Notebook");
		Btn("Options", menu, ui.OptionsToggle, "Options");
		Slider Volume(string name, string text)
		{
			var o = Obj(name, options);
			Label(name + "Label", o, text);
			return Add<Slider>(o, s => s.maxValue = 100);
		}
		ui.MusSlider = Volume("MusSlider", "Music volume");
		ui.SfxSlider = Volume("SfxSlider", "Sound volume");
		Btn("Back", options, ui.backButton, "Back");
		Btn("MainMenu", options, ui.ReturnToMain, "Main Menu");
		Btn("Quit", options, ui.QuitGame, "Quit");
		Btn("AccuseNow", accusePrompt, ui.AccuseNow, "Accuse now");
		Btn("AccuseWait", accusePrompt, ui.AccuseWait, "Not yet");
		foreach (var (kind, count) in new[] { ("suspect", 5), ("weapon", 9), ("motive", 6) })
			for (int i = 1; i <= count; i++) {
				string n = kind + i.ToString("00");
				ChecklistButton press = null;
				var row = Btn(n, guestList, () => press.ButtonPress());
				var text = Label(n + "Label", row);
				var strike = Label(n + "StrikeThrough", row, active: false);
				press = Add<ChecklistButton>(row, c => { c.buttonLabel = text; c.strikethrough = strike; });
				Set(ui, n + "Button", text.GetComponent<Text>());
				Set(ui, n + "StrikeThrough", strike.GetComponent<Text>());
			}
		for (int i = 1; i <= 9; i++) {
			AccusationWeaponButton press = null;
			var button = Btn("WeaponButton0" + i, weaponPanel, () => press.ButtonPress(), "");
			press = Add<AccusationWeaponButton>(button, c => { c.AccusationObject = accusation; c.RecapObject = recap; });
			Set(ui, "WeaponButton0" + i + "Text", button.transform.GetChild(0).GetComponent<Text>());
		}
		for (int i = 0; i < Motives.Length; i++) {
			AccusationMotiveButton press = null;
			var button = Btn("MotiveButton0" + (i + 1), motivePanel, () => press.ButtonPress(), Motives[i]);
			press = Add<AccusationMotiveButton>(button, c => { c.AccusationObject = accusation; c.RecapObject = recap; });
		}
		var interrogationScript = Add<InterrogationTextBox>(interrogation.box);
		Btn("Alibi", questions, interrogationScript.OnClickAlibi, "Alibi");
		Btn("Weapon", questions, interrogationScript.OnClickWeapons, "Weapon");
		Btn("Motive", questions, interrogationScript.OnClickMotive, "Motive");
		Btn("Cancel", questions, interrogationScript.OnClickCancel, "Cancel");

		var suspects = new GameObject[Letters.Length];
		for (int i = 0; i < Letters.Length; i++) {
			var suspect = suspects[i] = Sprite(Names[i], suspectList, collider: true, art: "character" + Letters[i], tag: "Suspect");
			var nameLabel = Obj("CharacterLabel" + Letters[i], suspect);
			Add<CharacterLabel>(nameLabel, c => {
				for (int k = 0; k < 6; k++) { Set(c, "label" + k, label[k]); Set(c, "labelText" + k, labelText[k]); }
				c.transitionCurtain = curtain; c.accusationObject = accusation; c.recapObject = recap; c.gameEndObject = gameEnd; c.tutorialCharacter = maid;
			});
			Add<Character>(suspect, c => {
				c.TextBox = interrogation.box; c.Clock = clock; c.GameManager = gm; c.CharacterLabel = nameLabel;
				c.accusationObject = accusation; c.endGameObject = gameEnd;
				c.handed = i % 2 == 0 ? "right" : "left";
				c.ward = Letters[i] == "S";
			});
		}
		foreach (string w in Weapons) {
			string[] parts = w.Split(": ");
			Add<Weapon>(Sprite(parts[0], weaponList, collider: true, art: parts[0]), c => {
				c.Clock = clock; c.GameManager = gm; c.TextBox = examination.box; c.TutorialObject = maid; c.quality = parts[1].Split(' ');
			});
		}
		foreach (string m in Motives) Add<Motive>(Obj(m, motiveList));
		void Item(string name, GameObject list)
		{
			Add<Evidence>(Sprite(name, list, collider: true, art: name), c => {
				c.Clock = clock; c.GameManager = gm; c.TextBox = examination.box;
				c.female = name == "brooch" || name == "comb";
				c.male = name == "pipe" || name == "snuff box" || name == "deerstalker cap";
			});
		}
		foreach (string e in Items) Item(e, evidenceList);
		foreach (string e in MotiveItems) Item(e, motiveEvidenceList);
		var rooms = new Dictionary<string, GameObject>();
		var roomButtons = new Dictionary<string, GameObject>();
		foreach (string r in Rooms) {
			var room = rooms[r] = Sprite(r, roomList, art: r, tag: "Room");
			Label(r.Replace(" ", "") + "Name", room, r);
			Add<Room>(room, c => {
				c.secretPassageObject = passage; c.corpse = body[0]; c.corpse2 = body[1]; c.corpse3 = body[2];
				if (Estate0Audio.TryGetValue(r, out string[] audio)) { c.currentRoomAudio = audio[0]; c.leftRoomAudio = audio[1]; c.rightRoomAudio = audio[2]; }
			});
			var button = roomButtons[r] = Obj(r.Replace(" ", "") + "Button", map);
			Add<BoxCollider2D>(button);
			Add<roomButton>(button, c => { c.map = map; c.locationButton = room; c.transitionCurtain = curtain; });
		}
		var markers = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			markers[i] = Sprite(i < 5 ? "suspect0" + (i + 1) + "Dot" : "detectiveDot", map, i < 5, true, tag: "SuspectMarker");
			Add<suspectMarker>(markers[i], c => { c.TextBox = markerBox; c.spriteDictionary = dictionary; c.GameManager = gm; });
		}

		Add<MysteryManager>(gm, c => { c.corpse = body[0]; c.UIManager = hud; c.IntroObject = intro; c.TutorialObject = maid; c.accusationObject = accusation; });
		Add<DialogueManager>(gm, c => {
			c.spriteDictionary = dictionary;
			for (int i = 0; i < Letters.Length; i++) Set(c, "Character" + Letters[i], suspects[i]);
		});
		Add<MysteryPackage>(package);
		Add<SuspectManager>(suspectList, c => { c.Clock = clock; c.gameManager = gm; });
		Add<WeaponManager>(weaponList);
		Add<RoomManager>(roomList);
		Add<EvidenceManager>(evidenceList);
		Add<EvidenceManager>(motiveEvidenceList);
		Add<Camera>(camera);
		Add<CameraAspectRatio>(camera);
		Add<FootstepEmitterScript>(footsteps);
		Add<SpriteDictionaryScript>(dictionary, c => {
			c.GameManager = gm; c.corpseObject = body[0];
			foreach (string l in Letters) {
				Set(c, "character" + l, Art("character" + l));
				Set(c, "marker" + l, Art("marker" + l));
				if (l != "S") Set(c, "corpse" + l, Art("corpse" + l));
			}
			foreach (string p in new[] { "dining", "billiard", "hall", "parlour", "trophy", "kitchen", "music", "drawing", "study", "gallery", "ballroom" })
				Set(c, p, Art("passage " + p));
		});
		Add<DetectiveManager>(detectiveManager, c => { c.detective = police; c.Clock = clock; });
		Add<TransitionCurtainScript>(curtain, c => c.map = map);
		for (int i = 0; i < 3; i++)
			Add<BloodStains>(body[i], c => { c.GameManager = gm; c.TextBox = examination.box; if (i == 0) c.name = "victim"; });
		Add<IntroductionScript>(intro, c => {
			c.GameManager = gm; c.tutorialObject = maid; c.IntroTextObject = story.box; c.DeadBodySource = body[0]; c.VictimDead = victimDead;
			c.backdrop = backdrop; c.roomBackdrop = roomBackdrop; c.blackdrop = blackdrop;
		});
		Add<TutorialScript>(maid, c => {
			c.mysteryManagerObject = gm; c.IntroObject = intro; c.TCharacter = maid; c.InterrTextBoxObject = interrogation.box;
			c.ExTextBoxObject = examination.box; c.UIManager = hud; c.AccusationObject = accusation; c.TutTextBox = maidPanel; c.TutText = maidText;
			c.AchievementObject = banner; c.suspect0Name = "Lord Plaidington"; c.HallScene = rooms["Front Hall"];
			c.HallButton = roomButtons["Front Hall"]; c.StudyButton = roomButtons["Study"]; c.ParlorButton = roomButtons["Parlour"];
			c.BilliardRmButton = roomButtons["Billiard Room"]; c.DiningRmButton = roomButtons["Dining Room"]; c.MusicRmButton = roomButtons["Music Room"];
			c.TrophyRmButton = roomButtons["Trophy Room"]; c.DrawingRmButton = roomButtons["Drawing Room"]; c.KitchenButton = roomButtons["Kitchen"];
		});
		Add<GameTextBoxScript>(story.box, c => {
			c.Clock = clock; c.GameManager = gm; c.accusationObject = accusation; c.IntroGameObject = intro; c.policeObject = police;
			c.TextBox = story.panel; c.textBoxText = story.text; c.GameEndObject = gameEnd;
		});
		interrogationScript.Clock = clock; interrogationScript.MysteryManager = gm; interrogationScript.UIManager = hud;
		interrogationScript.accusationObject = accusation; interrogationScript.endGameObject = gameEnd; interrogationScript.TutorialObject = maid;
		interrogationScript.InterrogationButtons = questions; interrogationScript.TextBox = interrogation.panel; interrogationScript.textBoxText = interrogation.text;
		Add<ExaminationTextBox>(examination.box, c => {
			c.Clock = clock; c.GameManager = gm; c.UIManager = hud; c.TutorialObject = maid; c.TextBox = examination.panel; c.textBoxText = examination.text;
		});
		Add<DetectiveTextBox>(detective.box, c => {
			c.mysteryManager = gm; c.accusationObject = accusation; c.TutorialObject = maid; c.TextBox = detective.panel; c.textBoxText = detective.text;
		});
		Add<RecapTextBoxScript>(recapBox.box, c => { c.GameRecapObj = recap; c.accusationObject = accusation; c.TextBox = recapBox.panel; c.textBoxText = recapBox.text; });
		Add<SecretPassageTextBox>(passageBox.box, c => {
			c.Clock = clock; c.GameManager = gm; c.UIManager = hud; c.TextBox = passageBox.panel; c.textBoxText = passageBox.text;
		});
		Add<MarkerTextBox>(markerBox, c => c.guiSkin = new GUISkin());
		Add<Police>(police, c => { c.Clock = clock; c.GameManager = gm; c.accusationObject = accusation; c.TextBox = story.box; c.footstepAudio = "SFX_footsteps_boots"; });
		Add<DetectiveLabel>(policeLabel, c => {
			c.transitionCurtain = curtain; c.recapObject = recap; c.gameEndObject = gameEnd; c.accusationObject = accusation;
			c.label5 = label[5]; c.labelText5 = labelText[5];
		});
		Add<AccusationScript>(accusation, c => {
			c.GameManager = gm; c.RecapObject = recap; c.detectiveObject = police; c.TextBox = story.box; c.detectiveTextBox = detective.box;
			c.AchievementObject = banner; c.WeaponAccusationPanel = weaponPanel; c.MotiveAccusationPanel = motivePanel; c.secretPassageObject = passage;
		});
		Add<RecapScript>(recap, c => {
			c.GameManager = gm; c.spriteDictionary = dictionary; c.recapTextBox = recapBox.box; c.accusationObject = accusation; c.transitionCurtain = curtain;
			c.Victim = recapVictim; c.DeadBodySource = body[0]; c.VictimDead = victimDead; c.RoomBackdrop = recapRoom;
			c.WeaponCloseUp = weaponCloseUp; c.WeaponOnFloor = weaponOnFloor;
		});
		Add<GameEndScript>(gameEnd, c => {
			c.clock = clock; c.gameTextBox = story.box; c.interrogationTextBox = interrogation.box; c.AchievementObject = banner; c.MysteryManager = gm;
			c.accusationObject = accusation; c.detectiveObject = police; c.curtain = endCurtain; c.map = map; c.MainCamera = camera;
			c.frontHall = rooms["Front Hall"]; c.billiardRoom = rooms["Billiard Room"]; c.CharacterLabels = labels;
			c.corpse1 = body[0]; c.corpse2 = body[1]; c.corpse3 = body[2];
		});
		Add<SecretPassageScript>(passage, c => {
			c.falseWall = falseWall; c.textBoxObject = passageBox.box; c.GameManager = gm; c.transitionCurtain = curtain; c.AchievementObject = banner;
		});
		Add<AchievementUnlockedScript>(banner, c => c.achTextObj = bannerText);
		Add<Image>(clock);
		Add<ClockTic>(clock, c => {
			c.Sargent = police; c.CharacterManager = suspectList; c.DetectiveManager = detectiveManager; c.gameManager = gm; c.tutorialObject = maid;
			c.spriteDictionary = dictionary; c.GameEndObject = gameEnd; c.map = map; c.theHall = rooms["Front Hall"]; c.corpse2 = body[1]; c.corpse3 = body[2];
			for (int i = 1; i <= 35; i++) Set(c, "Clock" + i.ToString("00"), Art("Clock" + i.ToString("00")));
		});
		ui.sargent = police; ui.map = map; ui.mainMenu = menu; ui.detectiveMarker = markers[5];
		ui.interrogationTextBox = interrogation.box; ui.interrogationBox = interrogation.panel; ui.interrogationSelectionBox = questions;
		ui.examinationTextBox = examination.box; ui.examinationBox = examination.panel; ui.gameTextBox = story.box;
		ui.guestList = guestList; ui.guestListCategories = categories; ui.notebook = notebook; ui.notebookPanel = notebookPanel;
		ui.notebookButtonTextObject = notebookButton.transform.GetChild(0).gameObject; ui.options = options; ui.AccusationTextBox = accusePrompt;
		ui.deadBody = body[0]; ui.deadBody2 = body[1]; ui.deadBody3 = body[2]; ui.SecretPassage = passage;
		ui.mysteryManager = gm; ui.TutorialObject = maid; ui.AchievementObject = banner;
	}
}
