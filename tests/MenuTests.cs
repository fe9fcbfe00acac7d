/*
 * Checks the Menu scene: the splash and the first-start invitation, settings reaching the sound
 * engine and PlayerPrefs, custom suspect names, the achievements wall, resetting progress, the
 * About screen and Quit, and what each case button writes into GameDataScript before the Map
 * loads. Each test starts a Play with or without a saved player name and often sets PlayerPrefs,
 * then restarts so the game reads them while starting. Sound checks use the "[sound] " lines that
 * posted events write to the screen and the RTPC values the sound engine keeps by name.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartShowsSplashThenMenuWithSubtitleAndSavedSettings()
	{
		using var play = new Play("Lord Marple");
		PlayerPrefs.SetFloat("PlayerMUSVolume", 30);
		PlayerPrefs.SetFloat("PlayerSFXVolume", 70);
		PlayerPrefs.SetInt("solvedCases", 3);
		// Prefs are set after Play is created, so the restart is needed for the game to read them
		// at start.
		play.Restart();
		// At 3 seconds the splash shows the headphones notice.
		Assert.Contains("headphonesTextBox:", play.Do("wait 3", "look"));
		Assert.Contains("[sound] Play_MUS_RalreTor", play.Do("wait 6"));
		// By 19 seconds in all, the menu is up with its music.
		string menu = play.Do("wait 10", "look");
		Assert.Contains("[sound] Play_MUS_Menu", menu);
		Assert.Matches("SubTitle: \\w+ \\w+", menu);
		Assert.Contains("Play", menu);
		Assert.DoesNotContain("invitationText", menu);
		// The saved music volume reaches the sound engine at start.
		Assert.Equal(30, AkSoundEngine.GetRTPCValue("MUS_Volume"));
		Assert.Equal(3, GameDataScript.solvedCases);
	}

	[Fact]
	public void FirstStartInvitationSavesTitleAndSurname()
	{
		using var play = new Play();
		// Without a saved name the menu opens the invitation, within 17 seconds.
		Assert.Contains("invitationText", play.Do("wait 17", "look"));
		// The placeholder title and an empty surname are refused.
		play.Do("type surnameField Marple", "click RSVP");
		Assert.Equal("", PlayerPrefs.GetString("playerName"));
		play.Do("click titleButton", "click Lord", "type surnameField ", "click RSVP");
		Assert.Equal("", PlayerPrefs.GetString("playerName"));
		play.Do("type surnameField Marple", "click RSVP");
		// The chosen title and the surname are joined with one space.
		Assert.Equal("Lord Marple", PlayerPrefs.GetString("playerName"));
		play.Restart();
		string menu = play.ToMenu() + play.Look();
		Assert.DoesNotContain("invitationText", menu);
		Assert.Contains("PlayLabel", menu);
	}

	[Fact]
	public void TypedTitleReplacesTheChosenOne()
	{
		using var play = new Play();
		// OtherTitle lets a typed title replace the title buttons' choice.
		play.Do("wait 17", "click titleButton", "click OtherTitle", "type titleField Countess", "type surnameField Plum", "click RSVP");
		Assert.Equal("Countess Plum", PlayerPrefs.GetString("playerName"));
	}

	[Fact]
	public void SettingsReachTheSoundEngineAndAreSaved()
	{
		using var play = new Play("Lord Marple");
		play.ToMenu();
		play.Do("click Settings", "slide MusSlider 20", "slide SfxSlider 90");
		Assert.Equal(20, AkSoundEngine.GetRTPCValue("MUS_Volume"));
		Assert.Equal(90, AkSoundEngine.GetRTPCValue("SFX_Volume"));
		// Sliders change the engine at once, but PlayerPrefs still shows 0 until SettingsBack
		// saves.
		Assert.Equal(0, PlayerPrefs.GetFloat("PlayerMUSVolume"));
		play.Do("toggle difficulty", "click SettingsBack");
		Assert.Equal(20, PlayerPrefs.GetFloat("PlayerMUSVolume"));
		Assert.Equal(90, PlayerPrefs.GetFloat("PlayerSFXVolume"));
		play.Restart();
		play.ToMenu();
		// The difficulty toggle was saved with the volumes and is read again after the restart.
		Assert.True(GameDataScript.masterDetDifficulty);
		// Both saved volumes reach the sliders and the sound engine at the menu's and the map's start.
		var menu = GameObject.Find("UIMenu").GetComponent<UIMenuScript>();
		// 20 and 90 are the values set above and saved on SettingsBack.
		Assert.Equal((20f, 90f), (menu.MusSlider.value, menu.SfxSlider.value));
		Assert.Equal((20f, 90f), (AkSoundEngine.GetRTPCValue("MUS_Volume"), AkSoundEngine.GetRTPCValue("SFX_Volume")));
		string screen = play.Do("click Settings", "click ChangeName", "look");
		// ChangeName reopens the invitation even though a name is saved.
		Assert.Contains("invitationText", screen);
		play.Do("click titleButton", "click Dame", "type surnameField Christie", "click RSVP");
		Assert.Equal("Dame Christie", PlayerPrefs.GetString("playerName"));
		Assert.Contains("PlayLabel", play.Look());
		play.Do("click Play", "click CaseFile1", "wait 3");
		var map = GameObject.Find("HUD").GetComponent<UIManagerScript>();
		// The Map's HUD sliders and the engine get the saved volumes when the level starts.
		Assert.Equal((20f, 90f), (map.MusSlider.value, map.SfxSlider.value));
		Assert.Equal((20f, 90f), (AkSoundEngine.GetRTPCValue("MUS_Volume"), AkSoundEngine.GetRTPCValue("SFX_Volume")));
	}

	[Fact]
	public void CustomSuspectNamesAreSavedShownAndReset()
	{
		using var play = new Play("Lord Marple");
		play.ToMenu();
		// Suspect B gets title and surname and is saved; C has only a title, which leaves its
		// saved name empty.
		play.Do("click Customize", "type SuspectBTitle Count", "type SuspectBSurname Dracula", "type SuspectCTitle Herr", "click SaveSuspects");
		Assert.Equal("Count Dracula", PlayerPrefs.GetString("SuspectBname"));
		Assert.Equal("", PlayerPrefs.GetString("SuspectCname"));
		play.Restart();
		play.ToMenu();
		string screen = play.Do("click Customize", "look");
		Assert.Contains("SuspectBTitlePlaceholder: Count", screen);
		// A saved name comes back as placeholders, split into title and surname.
		Assert.Contains("SuspectBSurnamePlaceholder: Dracula", screen);
		screen = play.Do("type SuspectBSurname Dracula", "click ResetSuspects", "look");
		Assert.Contains("SuspectBSurnamePlaceholder: Woo", screen);
		// Reset restores the default placeholder and clears the typed surname.
		Assert.DoesNotContain("SuspectBSurname: Dracula", screen);
		play.Do("type SuspectBTitle Count", "click SaveSuspects");
		// Reset also cleared B's saved name, and saving a title alone stores an empty name.
		Assert.Equal("", PlayerPrefs.GetString("SuspectBname"));
	}

	[Fact]
	public void AchievementsShowSavedProgress()
	{
		using var play = new Play("Lord Marple");
		PlayerPrefs.SetInt("solvedCases", 7);
		PlayerPrefs.SetInt("partiesAttended", 12);
		PlayerPrefs.SetInt("FiveCaseAchievement", 1);
		PlayerPrefs.SetInt("VisitEveryRoomAchievement", 1);
		PlayerPrefs.SetInt("BoxingDayPartyAchievement", 1);
		play.ToMenu();
		string wall = play.Do("click Achievements", "look");
		Assert.Contains("AchievementHeader: Lord Marple's Wall of Fame:", wall);
		Assert.Contains("CompletedCases: 7", wall);
		Assert.Contains("AttendedParties: 12", wall);
		// The count is the achievements stored as 1 out of all 12 on the wall.
		Assert.Contains("AchievementsCount: 3 of 12", wall);
		Assert.Contains("Five Cases Solved", wall);
		Assert.Contains("Searched Every Room", wall);
		Assert.DoesNotContain("Tutorial Completed", wall);
		// Leaving the wall hides its entries.
		Assert.DoesNotContain("Five Cases Solved", play.Do("click AchievementsBack", "look"));
	}

	[Fact]
	public void ResetProgressOnlyOnConfirm()
	{
		using var play = new Play("Lord Marple");
		PlayerPrefs.SetInt("solvedCases", 7);
		PlayerPrefs.SetInt("TutorialAchievement", 1);
		PlayerPrefs.SetInt("Estate1", 1);
		play.ToMenu();
		play.Do("click Settings", "click ResetProgress", "click Cancel");
		// Cancel leaves progress as it was.
		Assert.Equal(7, PlayerPrefs.GetInt("solvedCases"));
		play.Do("click ResetProgress", "click Confirm");
		Assert.Equal(0, PlayerPrefs.GetInt("solvedCases"));
		Assert.Equal(0, PlayerPrefs.GetInt("TutorialAchievement"));
		Assert.Equal(0, PlayerPrefs.GetInt("Estate1"));
		// Confirm clears counts, achievements and estate flags but keeps the player's name.
		Assert.Equal("Lord Marple", PlayerPrefs.GetString("playerName"));
		Assert.Equal(0, GameDataScript.solvedCases);
		// The static copies in GameDataScript are cleared too, not only PlayerPrefs.
		Assert.Equal(0, GameDataScript.AchievementsUnlocked);
	}

	[Fact]
	public void AboutPlaysThemeBackRestoresMenuMusicQuitEnds()
	{
		using var play = new Play("Lord Marple");
		play.ToMenu();
		Assert.Contains("[sound] Play_MUS_ThemeSong", play.Do("click About"));
		string back = play.Do("click AboutBack");
		Assert.Contains("[sound] Play_MUS_Menu", back);
		// Back starts the menu music and stops the theme.
		Assert.Contains("[sound] Stop_MUS_ThemeSong", back);
		// After Quit, Driver.Command returns false.
		Assert.False(Driver.Command("click Quit"));
	}

	[Fact]
	public void EachCaseButtonSetsItsPuzzleAndAsksForTheMap()
	{
		// Case label: suspect, weapon, room and motive puzzle.
		var cases = new (string button, int s, int w, int r, int m)[] {
			("IntroductoryCase", 0, 0, 0, 0), ("CaseFile1", 0, 1, 0, 0), ("CaseFile2", 0, 0, 0, 1), ("CaseFile3", 2, 0, 0, 0),
			("CaseFile4", 0, 2, 0, 0), ("CaseFile5", 3, 0, 0, 0), ("CaseFile6", 5, 3, 0, 0), ("CaseFile7", 5, 0, 0, 2),
			("CaseFile8", 1, 0, 0, 0), ("CaseFile9", 7, 5, 0, 0), ("CaseFile10", 4, 0, 1, 0), ("CaseFile11", 6, 0, 0, 0),
			("RandomGame", 666, 666, 666, 666) };
		// One Play for all cases; the restart before each case keeps one case's state out of the
		// next.
		using var play = new Play("Lord Marple");
		foreach (var c in cases)
		{
			play.Restart();
			play.ToMenu();
			play.Do("click Play", "click " + c.button);
			// Each button writes its four puzzle numbers from the table into GameDataScript.
			Assert.Equal((c.s, c.w, c.r, c.m), (GameDataScript.suspectLogicPuzzle, GameDataScript.weaponLogicPuzzle, GameDataScript.roomLogicPuzzle, GameDataScript.motiveLogicPuzzle));
			Assert.Equal(c.button == "IntroductoryCase", GameDataScript.tutorial);
			// Only IntroductoryCase sets tutorial, and only RandomGame sets generatedMystery.
			Assert.Equal(c.button == "RandomGame", GameDataScript.generatedMystery);
			play.Do("wait 2");
			// Two seconds after the click the Map level is loaded.
			Assert.Equal("Map", Engine.LoadedLevel);
		}
	}
}
