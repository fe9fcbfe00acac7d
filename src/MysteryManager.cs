using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Generates each game's mystery: the estate, the guests, the victim, the murderer, the weapon, the
/// motive and the crime scene, and the testimony and clues that let the player work them out. The
/// puzzle numbers say which kind of clue each part gets (LevelButtonScript lists the cases).
/// Everything is placed through currentRoom, since the managers hide their children in Start.
/// </summary>
public class MysteryManager : MonoBehaviour {

	public List<Transform> suspects;
	public List<Transform> Rooms;
	public List<Transform> Weapons;
	public List<Transform> Evidence;
	public List<Transform> MotiveEvidence;

	public string victimName;
	public string victimPronoun;
	public string murdererName;
	public string murderWeaponName;
	public string murderMotive;
	public string crimeSceneName;
	public string bodyLocation;
	public string murdererHanded;
	public string newRoom;
	public string secondVictim;
	public string thirdVictim;

	public int SuspectPuzzle;
	public int WeaponPuzzle;
	public int MotivePuzzle;
	public int RoomPuzzle;
	public int paradeScenario;
	public int puzzleOption;

	public bool accusationState;
	public bool multipleMurder;
	public bool newCorpse;
	public bool playerKilled;

	public GameObject corpse;

	public GameObject UIManager;
	public GameObject IntroObject;
	public GameObject TutorialObject;
	public GameObject accusationObject;

	MysteryPackage mysteryPackage;
	DialogueManager dialogueManager;
	SpriteDictionaryScript spriteDictionaryScript;
	TutorialScript tutorialScript;

	Character victim;
	Character murderer;
	// The innocent who tells the motive (MotivePuzzle 0); no later victim.
	Character witness;
	// The innocent suspects. In the tutorial suspect0 comes first.
	List<Character> innocents = new List<Character>();
	// Rooms the story may use; the tutorial keeps the Front Hall for suspect0 and the cricket bat.
	List<string> roomNames = new List<string>();
	// Rooms not yet given a part in the story (crime scene, alibis).
	List<string> freeRooms;
	string newLine;
	// The puzzle values the clue steps below write, those the random game draws from; Awake takes
	// out those that don't fit the puzzles already chosen.
	List<int> suspectPuzzles = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7 };
	List<int> weaponPuzzles = new List<int> { 0, 1, 2, 3, 5 };
	List<int> motivePuzzles = new List<int> { 0, 1, 2 };
	List<int> roomPuzzles = new List<int> { 0, 1 };

	/// <summary>
	/// The puzzle numbers, whether more guests die, and the estate are settled here, before
	/// UIManagerScript.Start filters the rooms by GameDataScript.EstateMap.
	/// </summary>
	void Awake () {
		SuspectPuzzle = ChoosePuzzle(GameDataScript.suspectLogicPuzzle, suspectPuzzles);
		// The body's examination shows one clue: with the parade's or the handedness clue on it,
		// it is not the one that tells the body was moved. The locked room's passage leads to
		// where the victim lies.
		if (SuspectPuzzle == 2 || SuspectPuzzle == 3 || SuspectPuzzle == 7) { roomPuzzles.Remove(1); }
		RoomPuzzle = ChoosePuzzle(GameDataScript.roomLogicPuzzle, roomPuzzles);
		// Handedness comes with the weapon dropped by the body; the weapon's qualities are told by
		// a body that tells nothing else, and a weapon dropped by the body needs it where it fell.
		if (SuspectPuzzle == 2 || RoomPuzzle != 0) { weaponPuzzles.Remove(2); }
		if (RoomPuzzle != 0) { weaponPuzzles.Remove(5); }
		if (SuspectPuzzle == 7) { weaponPuzzles = new List<int> { 5 }; }
		WeaponPuzzle = ChoosePuzzle(GameDataScript.weaponLogicPuzzle, weaponPuzzles);
		// SuspectPuzzle 5 has no clue of its own: the weapon's last holder or the item by the body
		// names the murderer.
		if (SuspectPuzzle == 5 && WeaponPuzzle != 3) { motivePuzzles = new List<int> { 2 }; }
		MotivePuzzle = ChoosePuzzle(GameDataScript.motiveLogicPuzzle, motivePuzzles);
		paradeScenario = Random.Range(0, 3);
		puzzleOption = Random.Range(0, 2);
		// Only in the random game, and not where the explanation of the weapon's last holder or of
		// the item on the body replaces the lines that name the later victims.
		multipleMurder = GameDataScript.generatedMystery && WeaponPuzzle != 3 && MotivePuzzle != 2 && Random.Range(0, 3) == 0;

		// The tutorial always plays in the first estate.
		GameDataScript.EstateMap = 0;
		if (!GameDataScript.tutorial) {
			GameDataScript.EstateMap = Random.Range(0, 3);
		}
		// Read by UIManagerScript for the All Estates Visited achievement.
		PlayerPrefs.SetInt("Estate" + GameDataScript.EstateMap, 1);
	}

	/// <summary>
	/// Builds the mystery once every object has named itself in Awake, then hands it to the
	/// dialogue, sprites, intro and HUD.
	/// </summary>
	void Start () {
		mysteryPackage = GameObject.FindGameObjectWithTag("MysteryPackage").GetComponent<MysteryPackage>();
		dialogueManager = GetComponent<DialogueManager>();
		spriteDictionaryScript = dialogueManager.spriteDictionary.GetComponent<SpriteDictionaryScript>();
		tutorialScript = TutorialObject.GetComponent<TutorialScript>();

		// The package's own lists are kept and changed in place, since UIManagerScript holds the
		// same lists.
		suspects = mysteryPackage.GetSuspects();
		Rooms = mysteryPackage.GetRooms();
		Weapons = mysteryPackage.GetWeapons();
		Evidence = mysteryPackage.GetEvidence();
		MotiveEvidence = mysteryPackage.GetMotiveEvidence();

		foreach (Transform room in Rooms) {
			Room thisRoom = room.GetComponent<Room>();
			thisRoom.SetLocationAudio();
			if (!GameDataScript.tutorial || thisRoom.name != "Front Hall") {
				roomNames.Add(thisRoom.name);
			}
		}
		freeRooms = new List<string>(roomNames);
		// The estate map offers only this estate's rooms.
		foreach (roomButton button in UIManager.GetComponent<UIManagerScript>().map.GetComponentsInChildren<roomButton>()) {
			button.gameObject.SetActive(Rooms.Contains(button.locationButton.transform));
		}

		ChooseCast();
		ChooseMurder();
		SetBody();
		SetSuspectClues();
		SetWeaponClues();
		SetMotiveClues();
		ChooseLaterVictims();

		dialogueManager.SetStormOffDialogue();
		dialogueManager.SetDenialText();
		dialogueManager.SetConfessionText();
		dialogueManager.SetMonologueText();

		spriteDictionaryScript.setFootstepAudio();
		spriteDictionaryScript.setVOAudio();
		// Before IntroductionScript copies the corpse sprite, half a second after its Start.
		spriteDictionaryScript.setCorpse();

		IntroductionScript introScript = IntroObject.GetComponent<IntroductionScript>();
		introScript.SetIntroductionText();
		StartCoroutine(introScript.BeginIntro());
		StartCoroutine(SetUpHUD());
	}

	/// <summary>
	/// UIManagerScript takes its lists in its own Start, so the checklist and the accusation
	/// buttons are filled one frame later.
	/// </summary>
	IEnumerator SetUpHUD () {
		yield return null;
		UIManagerScript uiManager = UIManager.GetComponent<UIManagerScript>();
		uiManager.guestListSetup();
		uiManager.setAccusationButtons();
	}

	/// <summary>
	/// Called by UIManagerScript.AccuseNow: gathers the suspects and opens the accusation.
	/// </summary>
	public void ActivateAccusation () {
		accusationObject.GetComponent<AccusationScript>().AccusationState();
	}

	/// <summary>
	/// A case's setting is kept. 666 (the random game) draws one of the values.
	/// </summary>
	int ChoosePuzzle (int setting, List<int> values) {
		return setting == 666 ? values[Random.Range(0, values.Count)] : setting;
	}

	Transform Named (List<Transform> list, string name) {
		foreach (Transform thing in list) {
			if (thing.gameObject.name == name) { return thing; }
		}
		return null;
	}

	/// <summary>
	/// Invites six of the characters, the victim and five suspects; the rest leave the suspects
	/// list and never appear. Names come from the menu's customised names by portrait. In the
	/// tutorial suspect0 is one of the five, in slot 2 clear of the maid, waiting in the Front Hall.
	/// </summary>
	void ChooseCast () {
		List<Transform> cast = new List<Transform>(suspects);
		Shuffle(cast);
		if (GameDataScript.tutorial) {
			Transform suspect0 = Named(cast, tutorialScript.suspect0Name);
			cast.Remove(suspect0);
			cast.Insert(2, suspect0);
		}

		string[] customNames = {
			GameDataScript.characterBname, GameDataScript.characterCname, GameDataScript.characterDname,
			GameDataScript.characterHname, GameDataScript.characterMname, GameDataScript.characterPname,
			GameDataScript.characterSname, GameDataScript.characterTname, GameDataScript.characterEname,
			GameDataScript.characterFname, GameDataScript.characterIname, GameDataScript.characterKname,
			GameDataScript.characterNname, GameDataScript.characterOname, GameDataScript.characterQname };
		for (int i = 0; i < 6; i++) {
			Character character = cast[i].GetComponent<Character>();
			int portrait = Portrait(character);
			if (portrait >= 0 && customNames[portrait] != null && customNames[portrait] != string.Empty) {
				character.name = customNames[portrait];
			}
			// Splits the name and labels the portrait, so it must come before AssignPosition.
			character.SetCharacterName();
		}

		victim = cast[5].GetComponent<Character>();
		victim.SetVictimStatus(true);
		victimName = victim.name;
		victimPronoun = IsLady(victim) ? "she" : "he";
		spriteDictionaryScript.victim = victim.transform;

		suspects.Clear();
		suspects.AddRange(cast.GetRange(0, 5));
		for (int i = 0; i < suspects.Count; i++) {
			Character character = suspects[i].GetComponent<Character>();
			character.suspectPosition = i;
			character.AssignPosition();
			character.currentRoom = roomNames[Random.Range(0, roomNames.Count)];
		}
		if (GameDataScript.tutorial) {
			Character suspect0 = suspects[2].GetComponent<Character>();
			suspect0.currentRoom = "Front Hall";
			// The maid names and recognises suspect0 by its Character name, custom or not.
			tutorialScript.suspect0Name = suspect0.name;
		}

		// Each of the five map markers follows one suspect.
		foreach (GameObject markerObject in GameObject.FindGameObjectsWithTag("SuspectMarker")) {
			for (int i = 0; i < suspects.Count; i++) {
				if (markerObject.name == "suspect0" + (i + 1) + "Dot") {
					suspectMarker marker = markerObject.GetComponent<suspectMarker>();
					marker.name = suspects[i].GetComponent<Character>().name;
					marker.character = suspects[i];
					marker.setMarkers();
				}
			}
		}
	}

	/// <summary>
	/// Picks the murderer, the weapon among the nine on the checklist, the motive among the six on
	/// the checklist, and the crime scene. In the tutorial suspect0 is innocent and the cricket bat
	/// is not the weapon.
	/// </summary>
	void ChooseMurder () {
		int slot = Random.Range(0, 5);
		if (GameDataScript.tutorial) {
			slot = (2 + Random.Range(1, 5)) % 5;
		}
		murderer = suspects[slot].GetComponent<Character>();
		murderer.SetMurdererStatus(true);
		murdererName = murderer.name;
		murdererHanded = murderer.handed;

		foreach (Transform suspect in suspects) {
			if (suspect != suspects[slot]) {
				innocents.Add(suspect.GetComponent<Character>());
			}
		}
		Shuffle(innocents);
		if (GameDataScript.tutorial) {
			Character suspect0 = suspects[2].GetComponent<Character>();
			innocents.Remove(suspect0);
			innocents.Insert(0, suspect0);
		}

		List<Transform> weapons = new List<Transform>();
		foreach (Transform w in Weapons.GetRange(0, 9)) {
			if (FitsWeaponPuzzle(w.GetComponent<Weapon>()) && (!GameDataScript.tutorial || w.gameObject.name != "cricket bat")) { weapons.Add(w); }
		}
		Weapon weapon = weapons[Random.Range(0, weapons.Count)].GetComponent<Weapon>();
		weapon.SetMurderWeaponStatus(true);
		murderWeaponName = weapon.name;

		murderMotive = mysteryPackage.GetMotives()[Random.Range(0, 6)].GetComponent<Motive>().name;

		crimeSceneName = TakeRoom();
		Named(Rooms, crimeSceneName).GetComponent<Room>().SetMurderSceneStatus(true);
	}

	/// <summary>
	/// Where body 1 lies, by RoomPuzzle.
	/// </summary>
	void SetBody () {
		if (RoomPuzzle == 0) {
			// Killed where found: an empty bodyLocation means the crime scene.
			bodyLocation = string.Empty;
			corpse.GetComponent<BloodStains>().currentRoom = crimeSceneName;
		}
		if (RoomPuzzle == 1) {
			// Moved after the killing: the body lies in another room, which the intro names.
			bodyLocation = TakeRoom();
			corpse.GetComponent<BloodStains>().currentRoom = bodyLocation;
		}
	}

	/// <summary>
	/// The alibis and the clues that give the murderer away, by SuspectPuzzle.
	/// </summary>
	void SetSuspectClues () {
		if (SuspectPuzzle == 0) {
			// Two pairs of innocents spent the evening together and vouch for each other. The
			// murderer claims the evening with one of them, somewhere else, which that innocent's
			// own alibi contradicts (AccusationScript explains it this way).
			string pairRoom1 = TakeRoom();
			string pairRoom2 = TakeRoom();
			SetAlibi(innocents[0], innocents[1].name, pairRoom1);
			SetAlibi(innocents[1], innocents[0].name, pairRoom1);
			SetAlibi(innocents[2], innocents[3].name, pairRoom2);
			SetAlibi(innocents[3], innocents[2].name, pairRoom2);
			SetAlibi(murderer, innocents[0].name, TakeRoom());
			if (GameDataScript.tutorial) {
				tutorialScript.suspect0Alibi = innocents[1].name;
			}

			// Each innocent's personal item lies where they say they were; the murderer's is not
			// found anywhere.
			List<Transform> items = new List<Transform>(Evidence);
			Shuffle(items);
			foreach (Character owner in innocents) {
				Evidence item = Suiting(items, owner)[0].GetComponent<Evidence>();
				item.belongsTo = owner.name;
				item.currentRoom = owner.alibiLocation;
				items.Remove(item.transform);
			}
		}
		if (SuspectPuzzle == 1) {
			// The murderer claims to have been alone in a room where a pair of innocents spent the
			// evening together; their items lie there.
			string sharedRoom = TakeRoom();
			SetPair(innocents[0], innocents[1], sharedRoom);
			SetPair(innocents[2], innocents[3], TakeRoom());
			foreach (Character owner in innocents) {
				DropItem(owner, owner.alibiLocation);
			}
			SetAlone(murderer, sharedRoom, string.Empty);
		}
		if (SuspectPuzzle == 2) {
			SetParade();
		}
		if (SuspectPuzzle == 3) {
			// The victim was locked in the crime scene. Three guests were alone, so only the
			// passage, leading from the murderer's room, tells them apart.
			SetPair(innocents[0], innocents[1], TakeRoom());
			SetAlone(innocents[2], TakeRoom(), string.Empty);
			SetAlone(innocents[3], TakeRoom(), string.Empty);
			string passageRoom = TakeRoom();
			SetAlone(murderer, passageRoom, string.Empty);
			StartCoroutine(SetUpSecretPassage(passageRoom));
		}
		if (SuspectPuzzle == 4) {
			// Everyone was alone; each innocent's item lies where they say, the murderer's lies
			// in the crime scene.
			foreach (Character owner in innocents) {
				SetAlone(owner, TakeRoom(), string.Empty);
				DropItem(owner, owner.alibiLocation);
			}
			SetAlone(murderer, TakeRoom(), string.Empty);
			DropItem(murderer, crimeSceneName);
		}
		if (SuspectPuzzle == 5) {
			// No suspect-side clue: everyone was alone, and the weapon or motive puzzle decides.
			foreach (Character owner in innocents) {
				SetAlone(owner, TakeRoom(), string.Empty);
			}
			SetAlone(murderer, TakeRoom(), string.Empty);
		}
		if (SuspectPuzzle == 6) {
			// The murderer claims the evening with innocents[0], and someone else lies to back it:
			// 0, innocents[0] themselves; 1, an observer who heard the two next door.
			string claimedRoom = TakeRoom();
			SetAlibi(murderer, innocents[0].name, claimedRoom);
			SetAlone(innocents[3], TakeRoom(), string.Empty);
			if (puzzleOption == 0) {
				SetAlibi(innocents[0], murdererName, claimedRoom);
				SetPair(innocents[1], innocents[2], TakeRoom());
			}
			if (puzzleOption == 1) {
				SetPair(innocents[0], innocents[1], TakeRoom());
				Character observer = innocents[2];
				observer.alibi = "observer";
				observer.alibiLocation = TakeRoom();
				observer.alibiTestimony = "“I was in the " + observer.alibiLocation + " all evening. Through the wall I could hear " + murdererName + " and " + innocents[0].name + " talking in the " + claimedRoom + " next door.”";
				CarriageReturn(observer.alibiTestimony, observer.alibiTestimony.Length);
				observer.alibiTestimony = newLine;
				observer.alibiNotebookData = observer.name + " was in the " + observer.alibiLocation + " and heard " + murdererName + " with " + innocents[0].name + " in the " + claimedRoom + ".\n\n";
			}
			// Each innocent's item lies where they were; the lying accomplice's lies where they
			// really were instead.
			foreach (Character owner in innocents) {
				DropItem(owner, owner.alibiLocation == claimedRoom ? TakeRoom() : owner.alibiLocation);
			}
		}
		if (SuspectPuzzle == 7) {
			// The innocents vouch for each other in pairs; the murderer has no alibi and, when
			// asked, shows which hand they favour.
			SetPair(innocents[0], innocents[1], TakeRoom());
			SetPair(innocents[2], innocents[3], TakeRoom());
			foreach (Character owner in innocents) {
				DropItem(owner, owner.alibiLocation);
			}
			SetAlone(murderer, TakeRoom(), "The " + murderer.firstName + " waves the question away with the " + murdererHanded + " hand. ");
		}
	}

	/// <summary>
	/// The parade: the innocents called on the victim in the crime scene one after another, each
	/// going in as the one before came out, and the murderer came last. What each saw depends on
	/// paradeScenario (0 the brandy bottle taken away, 1 the smashed portrait taken from its frame,
	/// 2 the stained evening wear); the murderer tells the scene as only the last caller saw it.
	/// </summary>
	void SetParade () {
		string his = victimPronoun == "she" ? "her" : "his";
		string[] seen = new string[5];
		if (paradeScenario == 0) {
			seen[0] = "We shared a brandy from the bottle that is always kept there.";
			seen[1] = "I took the brandy bottle away with me when I left. " + victimName + " had had quite enough.";
			seen[2] = victimName + " was nursing a glass of brandy, but the bottle was gone.";
			seen[3] = seen[2];
			seen[4] = victimName + " was pouring a brandy from the bottle that is always kept there.";
		}
		if (paradeScenario == 1) {
			seen[0] = victimName + " sat beneath " + his + " own portrait over the mantel.";
			seen[1] = seen[0];
			seen[2] = seen[0];
			seen[3] = victimName + " asked me to take " + his + " smashed portrait out of its frame, so I carried it off when I left.";
			seen[4] = victimName + " sat beneath an empty picture frame over the mantel. Odd, I thought.";
		}
		if (paradeScenario == 2) {
			seen[0] = victimName + " looked immaculate in " + his + " evening wear.";
			seen[1] = seen[0];
			seen[2] = seen[0];
			seen[3] = "I’m afraid I spilled my claret down " + victimName + "’s evening wear just as I left. Dreadfully clumsy of me.";
			seen[4] = victimName + " was in a foul temper, with a great stain down the front of " + his + " evening wear.";
		}
		for (int i = 0; i < 5; i++) {
			Character guest = i < 4 ? innocents[i] : murderer;
			string when = "for a moment this evening";
			if (i == 0) {
				when = "before anyone else";
			}
			if (i > 0 && i < 4) {
				when = "just as " + innocents[i - 1].name + " came out";
			}
			guest.alibiLocation = crimeSceneName;
			guest.alibiTestimony = "“I called on " + victimName + " in the " + crimeSceneName + " " + when + ". " + seen[i] + "”";
			CarriageReturn(guest.alibiTestimony, guest.alibiTestimony.Length);
			guest.alibiTestimony = newLine;
			guest.alibiNotebookData = guest.name + " called on " + victimName + " " + when + ": “" + seen[i] + "”\n\n";
		}
	}

	/// <summary>
	/// Leads the secret passage from room to the crime scene and shows it in that room's art. The
	/// passage starts inactive and SecretPassageSetup needs its Start, so it is woken for a frame;
	/// Room.OnEnable shows it again when its room is entered.
	/// </summary>
	IEnumerator SetUpSecretPassage (string room) {
		Room passageRoom = Named(Rooms, room).GetComponent<Room>();
		passageRoom.SetSecretPassage();
		SecretPassageScript passage = passageRoom.secretPassageObject.GetComponent<SecretPassageScript>();
		passage.passageFrom = room;
		passage.gameObject.SetActive(true);
		yield return null;
		passage.SecretPassageSetup();
		passage.gameObject.SetActive(false);
	}

	void SetPair (Character first, Character second, string room) {
		SetAlibi(first, second.name, room);
		SetAlibi(second, first.name, room);
	}

	/// <summary>
	/// Gives a suspect the alibi of an evening alone in room, which nobody can confirm; before is
	/// what the suspect does while answering, if anything.
	/// </summary>
	void SetAlone (Character suspect, string room, string before) {
		suspect.alibiLocation = room;
		int r = Random.Range(0, 3);
		if (r == 0) { suspect.alibiTestimony = before + "“I spent the evening alone in the " + room + ". I’m afraid nobody can vouch for me, " + GameDataScript.playerFirstName + ".”"; }
		if (r == 1) { suspect.alibiTestimony = before + "“I was in the " + room + " all evening, on my own. I saw no one.”"; }
		if (r == 2) { suspect.alibiTestimony = before + "“I was quite alone in the " + room + " the whole evening. I never even saw " + victimName + ".”"; }
		CarriageReturn(suspect.alibiTestimony, suspect.alibiTestimony.Length);
		suspect.alibiTestimony = newLine;
		suspect.alibiNotebookData = suspect.name + " claims to have spent the evening alone in the " + room + ".\n\n";
	}

	/// <summary>
	/// Gives owner one of the unclaimed personal items that suit them, left in room.
	/// </summary>
	void DropItem (Character owner, string room) {
		List<Transform> items = Suiting(Evidence, owner);
		Evidence item = items[Random.Range(0, items.Count)].GetComponent<Evidence>();
		item.belongsTo = owner.name;
		item.currentRoom = room;
	}

	/// <summary>
	/// Weapon placement and testimony, by WeaponPuzzle. Testimony written here is left unwrapped:
	/// SetRedHerringDialogue wraps every suspect's weaponTestimony.
	/// </summary>
	void SetWeaponClues () {
		if (WeaponPuzzle == 0) {
			// Examining the murder weapon shows blood or a recent shot (ExaminationTextBox), so
			// the nine weapons simply lie one to a room, and two guests offer red herrings.
			List<string> rooms = new List<string>(roomNames);
			Shuffle(rooms);
			for (int i = 0; i < 9; i++) {
				Weapons[i].GetComponent<Weapon>().currentRoom = rooms[i % rooms.Count];
			}
			if (GameDataScript.tutorial) {
				// The maid's first lesson is the cricket bat in the Front Hall.
				Named(Weapons, "cricket bat").GetComponent<Weapon>().currentRoom = "Front Hall";
			}
			else {
				dialogueManager.SetRedHerringDialogue();
			}
		}
		if (WeaponPuzzle == 1) {
			// The murderer took the weapon away: every other weapon is found, this one nowhere.
			LayWeapons(string.Empty);
			dialogueManager.SetRedHerringDialogue();
		}
		if (WeaponPuzzle == 2) {
			// Examining a weapon shows only its qualities; the body tells those of the weapon used,
			// and two guests offer qualities of their own.
			Weapon murderWeapon = Named(Weapons, murderWeaponName).GetComponent<Weapon>();
			ExaminationTextBox bodyText = corpse.GetComponent<BloodStains>().TextBox.GetComponent<ExaminationTextBox>();
			bodyText.weaponQuality = murderWeapon.quality[0] + ", " + murderWeapon.quality[1] + " and " + murderWeapon.quality[2];
			string testimony = "You look closely at the wounds on " + victimName + "'s body. Whatever the weapon was, it must have been " + bodyText.weaponQuality + ".";
			CarriageReturn(testimony, testimony.Length);
			bodyText.weaponTestimony = newLine;
			LayWeapons(roomNames[Random.Range(0, roomNames.Count)]);
			dialogueManager.SetRedHerringDialogue();
		}
		if (WeaponPuzzle == 3) {
			// Found by the body (the intro says so). Each guest had it in turn, the murderer last;
			// the murderer claims to have had it first, which the first holder's story refutes.
			LayWeapons(corpse.GetComponent<BloodStains>().currentRoom);
			List<Character> holders = new List<Character>(innocents);
			holders.Add(murderer);
			for (int i = 0; i < holders.Count; i++) {
				Character holder = holders[i];
				string next = i < holders.Count - 1 ? holders[i + 1].name : string.Empty;
				if (i == 0) {
					holder.weaponTestimony = "“I found the " + murderWeaponName + " lying about early this evening, and handed it straight to " + next + ".”";
					holder.weaponNotebookData = holder.name + " found the " + murderWeaponName + " and passed it to " + next + ".\n\n";
				}
				else if (holder == murderer) {
					holder.weaponTestimony = "“Yes, I had the " + murderWeaponName + " -- but early on, before anyone else. I gave it to " + holders[0].name + ".”";
					holder.weaponNotebookData = holder.name + " claims to have had the " + murderWeaponName + " first and given it to " + holders[0].name + ".\n\n";
				}
				else {
					holder.weaponTestimony = "“" + holders[i - 1].name + " gave me the " + murderWeaponName + " this evening, and I passed it along to " + next + " soon after.”";
					holder.weaponNotebookData = holder.name + " got the " + murderWeaponName + " from " + holders[i - 1].name + " and passed it to " + next + ".\n\n";
				}
				CarriageReturn(holder.weaponTestimony, holder.weaponTestimony.Length);
				holder.weaponTestimony = newLine;
			}
		}
		if (WeaponPuzzle == 5) {
			// Dropped at the scene on the side of the killer's hand (ExaminationTextBox says which).
			LayWeapons(crimeSceneName);
			dialogueManager.SetRedHerringDialogue();
		}
	}

	/// <summary>
	/// Lays the nine weapons on the checklist about the house, the murder weapon in murderRoom and
	/// the others in the other rooms; an empty murderRoom leaves the murder weapon out of the house.
	/// </summary>
	void LayWeapons (string murderRoom) {
		List<string> rooms = new List<string>(roomNames);
		rooms.Remove(murderRoom);
		Shuffle(rooms);
		for (int i = 0; i < 9; i++) {
			Weapon weapon = Weapons[i].GetComponent<Weapon>();
			weapon.currentRoom = weapon.isMurderWeapon ? murderRoom : rooms[i % rooms.Count];
		}
	}

	/// <summary>
	/// Whether the weapon can carry its clue. Dropped by the body (WeaponPuzzle 5) it needs a
	/// blade, a blunt weapon or wire, the kinds ExaminationTextBox describes there; told by its
	/// qualities (WeaponPuzzle 2) no other weapon on the checklist may share them all.
	/// </summary>
	bool FitsWeaponPuzzle (Weapon weapon) {
		if (WeaponPuzzle == 5) {
			return new List<string> { "knife", "axe", "poker", "piano wire", "candlestick", "cricket bat", "oar", "hammer" }.Contains(weapon.name);
		}
		if (WeaponPuzzle == 2) {
			int sharing = 0;
			foreach (Transform w in Weapons.GetRange(0, 9)) {
				List<string> qualities = new List<string>(w.GetComponent<Weapon>().quality);
				if (qualities.Contains(weapon.quality[0]) && qualities.Contains(weapon.quality[1]) && qualities.Contains(weapon.quality[2])) { sharing++; }
			}
			return sharing == 1;
		}
		return true;
	}

	/// <summary>
	/// The clue to the motive, by MotivePuzzle.
	/// </summary>
	void SetMotiveClues () {
		if (MotivePuzzle == 0) {
			// One innocent knows why the murderer did it; in the tutorial it is suspect0.
			witness = innocents[0];
			if (!GameDataScript.tutorial) {
				witness = innocents[Random.Range(0, innocents.Count)];
			}
			string reason = string.Empty;
			if (murderMotive == "Insanity") { reason = murdererName + " has been raving like a lunatic all weekend. Sheer insanity, if you ask me."; }
			if (murderMotive == "Blackmail") { reason = victimName + " was blackmailing " + murdererName + ". I saw the letters myself."; }
			if (murderMotive == "Revenge") { reason = murdererName + " swore revenge on " + victimName + " over some old wrong."; }
			if (murderMotive == "Money") { reason = murdererName + " owed " + victimName + " a fortune. It’s always the money, isn’t it?"; }
			if (murderMotive == "Jealousy") { reason = murdererName + " was simply green with jealousy of " + victimName + "."; }
			if (murderMotive == "Hatred") { reason = murdererName + " hated " + victimName + ". Pure hatred, plain as day."; }

			int r = Random.Range(0, 3);
			if (r == 0) { witness.motiveTestimony = "“I oughtn’t to gossip, " + GameDataScript.playerFirstName + ", but since you ask -- " + reason + "”"; }
			if (r == 1) { witness.motiveTestimony = "The " + witness.firstName + " leans in close and drops to a whisper. “" + reason + "”"; }
			if (r == 2) { witness.motiveTestimony = "“A motive? Oh, there’s no mystery there. " + reason + "”"; }
			CarriageReturn(witness.motiveTestimony, witness.motiveTestimony.Length);
			witness.motiveTestimony = newLine;
			witness.motiveNotebookData = witness.name + " says " + murdererName + " had a motive: " + murderMotive + ".\n\n";
		}
		if (MotivePuzzle == 1) {
			// Nobody will say; the murderer's motive item is hidden somewhere in the house.
			LeaveMotiveItem(roomNames[Random.Range(0, roomNames.Count)]);
		}
		if (MotivePuzzle == 2) {
			// No motive in sight until the item by the body gives away murderer and motive.
			LeaveMotiveItem(corpse.GetComponent<BloodStains>().currentRoom);
		}
	}

	/// <summary>
	/// Leaves in room a motive item of the murderer's that tells the motive; the other motive items
	/// stay out of the house. Each motive gets an item like the one its text speaks of (a letter, a
	/// book, the pocket watch): ExaminationTextBox has Hatred text only for book2 and the letter.
	/// </summary>
	void LeaveMotiveItem (string room) {
		List<Transform> items = new List<Transform> { Named(MotiveEvidence, "letter") };
		if (murderMotive == "Revenge" || murderMotive == "Money") { items = new List<Transform> { Named(MotiveEvidence, "book1"), Named(MotiveEvidence, "book2") }; }
		if (murderMotive == "Jealousy") { items = new List<Transform> { Named(MotiveEvidence, "pocket watch") }; }
		if (murderMotive == "Hatred") { items = new List<Transform> { Named(MotiveEvidence, "book2"), Named(MotiveEvidence, "letter") }; }
		Evidence item = items[Random.Range(0, items.Count)].GetComponent<Evidence>();
		item.belongsTo = murdererName;
		item.motive = murderMotive;
		item.currentRoom = room;
	}

	/// <summary>
	/// In a multiple murder, the two innocents ClockTic kills later in the evening; the motive
	/// witness lives to tell the motive.
	/// </summary>
	void ChooseLaterVictims () {
		if (multipleMurder) {
			List<Character> doomed = new List<Character>(innocents);
			doomed.Remove(witness);
			int second = Random.Range(0, doomed.Count);
			secondVictim = doomed[second].name;
			thirdVictim = doomed[(second + Random.Range(1, doomed.Count)) % doomed.Count].name;
		}
	}

	/// <summary>
	/// Gives a suspect the alibi of an evening with partner in room, as testimony and notebook line.
	/// The murderer's lie is told the same way as the truth.
	/// </summary>
	void SetAlibi (Character suspect, string partner, string room) {
		suspect.alibi = partner;
		suspect.alibiLocation = room;
		int r = Random.Range(0, 3);
		if (r == 0) { suspect.alibiTestimony = "“I spent the whole evening in the " + room + " with " + partner + ". Ask " + partner + " yourself, " + GameDataScript.playerFirstName + ".”"; }
		if (r == 1) { suspect.alibiTestimony = "The " + suspect.firstName + " thinks for a moment. “" + partner + " and I were in the " + room + " all evening. Neither of us left it.”"; }
		if (r == 2) { suspect.alibiTestimony = "“Me? I was with " + partner + " in the " + room + " the entire evening. We never even saw " + victimName + ".”"; }
		CarriageReturn(suspect.alibiTestimony, suspect.alibiTestimony.Length);
		suspect.alibiTestimony = newLine;
		suspect.alibiNotebookData = suspect.name + " claims to have spent the evening with " + partner + " in the " + room + ".\n\n";
	}

	/// <summary>
	/// Takes a random room, not yet part of the story, for a new part.
	/// </summary>
	string TakeRoom () {
		string room = freeRooms[Random.Range(0, freeRooms.Count)];
		freeRooms.Remove(room);
		return room;
	}

	/// <summary>
	/// The index of the character's portrait among the dictionary's portraits: the ladies B C D H M
	/// P S T (0 to 7), then the gentlemen E F I K N O Q; -1 for a sprite the dictionary lacks.
	/// </summary>
	int Portrait (Character character) {
		SpriteDictionaryScript s = spriteDictionaryScript;
		Sprite[] portraits = { s.characterB, s.characterC, s.characterD, s.characterH, s.characterM, s.characterP, s.characterS, s.characterT,
			s.characterE, s.characterF, s.characterI, s.characterK, s.characterN, s.characterO, s.characterQ };
		for (int i = 0; i < portraits.Length; i++) {
			if (character.sprite.sprite == portraits[i]) {
				return i;
			}
		}
		return -1;
	}

	bool IsLady (Character character) {
		int portrait = Portrait(character);
		return portrait >= 0 && portrait < 8;
	}

	/// <summary>
	/// The unclaimed personal items in list that may belong to owner: items marked female or male
	/// go only to a lady or a gentleman.
	/// </summary>
	List<Transform> Suiting (List<Transform> list, Character owner) {
		List<Transform> items = new List<Transform>();
		foreach (Transform thing in list) {
			Evidence item = thing.GetComponent<Evidence>();
			if (item.belongsTo == string.Empty && (!item.female || IsLady(owner)) && (!item.male || !IsLady(owner))) { items.Add(thing); }
		}
		return items;
	}

	void Shuffle<T> (List<T> list) {
		for (int i = 0; i < list.Count; i++) {
			T tmp = list[i];
			int r = Random.Range(i, list.Count);
			list[i] = list[r];
			list[r] = tmp;
		}
	}

	/// <summary>
	/// Wraps testimony for the interrogation box as DialogueManager does: the first chunk is 30
	/// characters and later chunks 25, and the last space so far in each becomes "\n". The result
	/// is left in newLine.
	/// </summary>
	void CarriageReturn (string line, int length) {
		newLine = string.Empty;
		int chunk = 30;
		int start = 0;
		for (; start + chunk <= length; chunk = 25) {
			newLine += line.Substring(start, chunk);
			int space = newLine.LastIndexOf(" ");
			newLine = newLine.Remove(space, 1);
			newLine = newLine.Insert(space, "\n");
			start += chunk;
		}
		newLine += line.Substring(start);
	}
}
