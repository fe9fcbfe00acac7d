// Stand-in for the Menu scene file: its objects built in code, each button wired to the script
// method the Inspector names.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Build;

public static class MenuScene
{
	static readonly string[] Titles = { "Lord", "Lady", "Sir", "Dame", "Doctor", "Colonel", "Miss", "Inspector" };
	static readonly string[] Cases = { "Introductory Case:", "Case File #1:", "Case File #2:", "Case File #3:", "Case File #4:", "Case File #5:",
		"Case File #6:", "Case File #7:", "Case File #8:", "Case File #9:", "Case File #10:", "Case File #11:" };
	// Portrait letter and default name, as CustInputField's reset restores them.
	static readonly string[,] Suspects = { { "B", "Ambassador", "Woo" }, { "C", "Frau", "Spillz" }, { "D", "Heiress", "Von Pinch" },
		{ "E", "Master", "Percy" }, { "F", "Doctor", "Weiner" }, { "H", "Madame", "Dreary" }, { "I", "Don", "Amore" },
		{ "K", "Rector", "Qualms" }, { "M", "Princess", "Lam" }, { "N", "Major", "Thomas" }, { "O", "Lt.", "Stoutheart" },
		{ "P", "Airman", "Penelope" }, { "Q", "Lord", "Plaidington" }, { "S", "Ward", "Constance" }, { "T", "Diva", "LaVoix" } };

	public static void Build()
	{
		var curtain = Sprite("curtain", art: "curtain");
		var canvas = Obj("canvas");
		var mobileCanvas = Obj("mobileCanvas");
		var intro = Add<MainMenuIntro>(canvas);
		var menu = Add<UIMenuScript>(Obj("UIMenu", canvas));

		intro.curtain = menu.curtain = curtain;
		intro.canvas = menu.canvas = canvas;
		intro.mobileCanvas = mobileCanvas;
		intro.knife = Sprite("knife", canvas, false, art: "knife");
		intro.mainTitle = Label("mainTitle", canvas, "Murder Mystery", false);
		intro.SubTitle = Label("SubTitle", canvas, "", false);

		// The invitation: title choice, surname, RSVP.
		intro.redPanel = Sprite("redPanel", canvas, false, art: "redPanel");
		var invitation = intro.invitationPanel = Obj("invitationPanel", canvas, false);
		Label("invitationText", invitation, "You are cordially invited to a dinner party. Kindly reply with your name.");
		intro.Title = Label("Title", invitation, "Your Title");
		Btn("titleButton", invitation, intro.titleToggle);
		intro.surnameField = Label("surnameField", invitation);
		Btn("RSVP", invitation, intro.pressRSVP, "RSVP");
		intro.TitleOptions = Obj("TitleOptions", invitation, false);
		foreach (var title in Titles)
		{
			var option = Btn(title, intro.TitleOptions, null, title);
			var select = Add<TitleSelectButton>(option, t => { t.MainMenu = canvas; t.Title = intro.Title; });
			option.GetComponent<Button>().onClick.AddListener(select.titleSelect);
		}
		Btn("OtherTitle", intro.TitleOptions, intro.inputOtherTitle, "Other");
		intro.titleField = Obj("titleField", invitation, false);
		intro.titleFieldText = Label("titleFieldText", intro.titleField).GetComponent<Text>();

		// The main menu and its panels.
		var main = menu.MainMenu = intro.mainMenu = Obj("mainMenu", canvas, false);
		Btn("Play", main, menu.CampaignMenuDisplay, "Play");
		Btn("Achievements", main, menu.AchievementsMenuDisplay, "Achievements");
		Btn("Customize", main, menu.CustomizeMenuDisplay, "Customize Suspects");
		Btn("Settings", main, menu.SettingsMenuDisplay, "Settings");
		Btn("About", main, menu.AboutMenuDisplay, "About");
		Btn("Quit", main, menu.QuitGame, "Quit");

		var campaign = menu.CampaignMenu = Obj("CampaignMenu", canvas, false);
		for (int i = 0; i < Cases.Length; i++)
		{
			var button = Btn(i == 0 ? "IntroductoryCase" : "CaseFile" + i, campaign, null, Cases[i]);
			var level = Add<LevelButtonScript>(button, l => l.uiMenu = menu.gameObject);
			button.GetComponent<Button>().onClick.AddListener(level.LoadCampgaignGame);
		}
		Btn("RandomGame", campaign, menu.LoadRandomGame, "Random Mystery");
		Btn("CampaignBack", campaign, menu.MainMenuDisplay, "Back");

		menu.AboutMenu = Obj("AboutMenu", canvas, false);
		Label("AboutText", menu.AboutMenu, "A murder mystery party game.");
		Btn("AboutBack", menu.AboutMenu, menu.MainMenuDisplay, "Back");

		var settings = menu.SettingsMenu = Obj("SettingsMenu", canvas, false);
		menu.MusSlider = Add<Slider>(Obj("MusSlider", settings), s => s.maxValue = 100);
		menu.SfxSlider = Add<Slider>(Obj("SfxSlider", settings), s => s.maxValue = 100);
		menu.difficulty = Add<Toggle>(Obj("difficulty", settings));
		Label("difficultyLabel", settings, "Master Detective");
		Btn("ChangeName", settings, menu.ResetPlayerName, "Change Name");
		Btn("ResetProgress", settings, menu.ResetPlayerPrefs, "Reset Progress");
		Btn("SettingsBack", settings, menu.MainMenuDisplay, "Back");
		menu.confirmationBox = Obj("confirmationBox", canvas, false);
		Label("confirmationText", menu.confirmationBox, "Delete all progress and achievements?");
		Btn("Confirm", menu.confirmationBox, menu.ResetPlayerPrefsConfirmed, "Confirm");
		Btn("Cancel", menu.confirmationBox, menu.ResetPlayerPrefsCancelled, "Cancel");

		menu.CustomizeMenu = Obj("CustomizeMenu", canvas, false);
		var screen = menu.CustomizeScreen = Obj("CustomizeScreen", canvas, false);
		for (int i = 0; i < Suspects.GetLength(0); i++)
		{
			string id = "Suspect" + Suspects[i, 0];
			var field = Obj(id, screen);
			var cust = Add<CustInputField>(field, c => {
				c.titleText = Label(id + "Title", field).GetComponent<Text>();
				c.surnameText = Label(id + "Surname", field).GetComponent<Text>();
				c.titlePlaceHolder = Label(id + "TitlePlaceholder", field, Suspects[i, 1]).GetComponent<Text>();
				c.surnamePlaceHolder = Label(id + "SurnamePlaceholder", field, Suspects[i, 2]).GetComponent<Text>();
			});
			typeof(UIMenuScript).GetField("suspect" + Suspects[i, 0]).SetValue(menu, field);
		}
		Btn("SaveSuspects", menu.CustomizeMenu, menu.SaveCustomSuspects, "Save");
		Btn("ResetSuspects", menu.CustomizeMenu, menu.ResetSuspectNames, "Reset");

		var wall = Obj("AchievementsMenu", canvas, false);
		menu.AchievementsMenu = wall;
		Add<AchievementsScript>(wall, a => {
			a.AchievementHeader = Label("AchievementHeader", wall, "", false);
			a.CompletedCases = Label("CompletedCases", wall).GetComponent<Text>();
			a.AttendedParties = Label("AttendedParties", wall).GetComponent<Text>();
			a.Achievements = Label("AchievementsCount", wall).GetComponent<Text>();
			a.TutorialAchievement = Label("TutorialAchievement", wall, "Tutorial Completed", false);
			a.FiveCaseAchievement = Label("FiveCaseAchievement", wall, "Five Cases Solved", false);
			a.TwentyFiveAchievement = Label("TwentyFiveAchievement", wall, "Twenty Five Cases Solved", false);
			a.SolveGeneratedAchievement = Label("SolveGeneratedAchievement", wall, "Dynamic Mystery Solved", false);
			a.MultipleMurderAchievement = Label("MultipleMurderAchievement", wall, "Multiple Murder Solved", false);
			a.KillerEscapesAchievement = Label("KillerEscapesAchievement", wall, "The Killer Escapes", false);
			a.PlayerKilledAchievement = Label("PlayerKilledAchievement", wall, "You've been Killed", false);
			a.HundredPartyAchievement = Label("HundredPartyAchievement", wall, "100 Parties Attended", false);
			a.VisitEveryRoomAchievement = Label("VisitEveryRoomAchievement", wall, "Searched Every Room", false);
			a.SecretPassageAchievement = Label("SecretPassageAchievement", wall, "Secret Passage Used", false);
			a.AllMansionsAchievement = Label("AllMansionsAchievement", wall, "All Estates Visited", false);
		});
		Btn("AchievementsBack", wall, menu.MainMenuDisplay, "Back");
	}
}
