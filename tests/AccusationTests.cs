/*
 * Plays whole cases through Play by scripted clicks, waits and looks, then checks the accusation
 * flow and the three endings where time runs out against the MysteryManager, GameEndScript,
 * PlayerPrefs and the screen text. Open brings a case to the Front Hall. Accuse walks the recap's
 * weapon, motive and suspect steps and returns every screen it saw. PassTime spends turns until an
 * ending flag is set, and Ending tries seeds until that ending is the wanted one. The helpers find
 * scene objects by name on each call, so they only work while a Play has a level loaded.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class AccusationTests
{
	/// <summary>
	/// Looked up again on every access, so it always reads the MysteryManager of the scene loaded
	/// at that moment, including after a reload.
	/// </summary>
	static MysteryManager Mystery => GameObject.Find("GameManager").GetComponent<MysteryManager>();
	/// <summary>
	/// First throws when no suspect carries the name, which fails the test at once.
	/// </summary>
	static Character Guest(string name) => Mystery.suspects.Select(s => s.GetComponent<Character>()).First(c => c.name == name);
	/// <summary>
	/// Takes the first engine object with that name; tests compare the result by reference with
	/// Assert.Same, so it must be the same Sprite object, not an equal one.
	/// </summary>
	static Sprite SpriteOf(string name) => Engine.Objects.First(o => o.name == name).GetComponent<SpriteRenderer>().sprite;
	/// <summary>The screen with its wrapped lines joined, to find a sentence.</summary>
	static string Flat(string screen) => Regex.Replace(screen, @"\s+", " ");

	/// <summary>Picks a case from the menu, goes through the intro and enters the Front Hall.</summary>
	static void Open(Play play, string caseButton)
	{
		// Always starts from the menu, so the case button is clickable whatever scene was showing.
		play.ToMenu();
		// The waits cover the intro's delays: two StoryBox clicks step through the story text,
		// then the map's FrontHallButton enters the first room. A shorter wait can click a box
		// before it is shown.
		play.Do("click Play", "click " + caseButton, "wait 8", "click StoryBox", "wait 2", "click StoryBox", "wait 4", "click FrontHallButton", "wait 2");
	}

	/// <summary>The accusation button whose label the screen shows.</summary>
	static string Button(string screen, string label) => Regex.Match(screen, @"^((?:Weapon|Motive)Button\d\d)Label: " + Regex.Escape(label) + "$", RegexOptions.Multiline).Groups[1].Value;

	/// <summary>Accuses from the room: the recap asks for the weapon, then the motive, then the suspect; ends at what the accused says.</summary>
	static string Accuse(Play play, string weapon, string motive, string suspect)
	{
		// Every look is kept in s, because Button later reads the weapon labels that this recap
		// screen lists.
		string s = play.Do("click Accuse", "click AccuseNow", "wait 3", "click StoryBox", "wait 5", "look", "click RecapBox", "wait 1", "look");
		// Button searches all of s, so it finds the weapon's button in the screens from the
		// previous Do; the motive buttons this step shows are appended to s for the next line.
		s += play.Do("click " + Button(s, weapon), "wait 6", "look", "click RecapBox", "wait 1", "look");
		// The suspect is clicked only after the recap ends, because guests cannot be clicked
		// before weapon and motive are chosen. The returned text joins every screen of the
		// accusation, ending with the accused's reply.
		return s + play.Do("click " + Button(s, motive), "wait 3", "look", "click RecapBox", "wait 15", "look", "click StoryBox", "click " + suspect, "wait 1", "look");
	}

	/// <summary>Questions whoever is in the room, moving on when it is empty, until an ending begins.</summary>
	static GameEndScript PassTime(Play play)
	{
		// The ending flags are read from this component after every turn.
		var end = GameObject.Find("GameEnd").GetComponent<GameEndScript>();
		// Rooms to move through when the current one is empty; r grows only on a move, so visits
		// go round this list in order.
		string[] rooms = { "Study", "Kitchen", "DiningRoom", "BilliardRoom", "TrophyRoom", "DrawingRoom", "FrontHall" };
		// At most 300 steps, so a run that never reaches an ending still stops; the loop ends as
		// soon as any of the three flags is true.
		for (int i = 0, r = 0; i < 300 && !end.playerIsKilled && !end.killerEscapes && !end.policeArrive; i++)
		{
			// The last "[click]" line lists what can be clicked now; Last throws if the screen has
			// no such line.
			string clickable = play.Look().Split('\n').Last(l => l.StartsWith("[click]"));
			// The first suspect whose name occurs anywhere in that line, or null when the room
			// holds no guest.
			string who = Mystery.suspects.Select(s => s.GetComponent<Character>().name).FirstOrDefault(clickable.Contains);
			// An empty room leads to the next room in the list. Otherwise the guest is asked for
			// an alibi, which advances the clock toward an ending.
			if (who == null) play.Do("click EstateMap", "click " + rooms[r++ % rooms.Length] + "Button", "wait 2");
			else play.Do("click " + who, "click Alibi", "click InterrogationBox");
		}
		// Returned even when the step cap ends the loop with no flag set; Ending's predicate then
		// rejects it.
		return end;
	}

	/// <summary>Plays cases, one seed after another, until time runs out into the wanted ending.</summary>
	static Play Ending(Func<GameEndScript, bool> wanted, string wonBefore = null)
	{
		// Seeds 1 to 39 are tried in order, and the first one whose ending matches is used.
		for (int seed = 1; seed < 40; seed++)
		{
			var play = new Play("Lord Marple", seed);
			// Set after Play is created but before the case opens, so the achievement already
			// counts as won when the ending arrives.
			if (wonBefore != null) PlayerPrefs.SetInt(wonBefore, 1);
			Open(play, "CaseFile1");
			var end = PassTime(play);
			// More than 20 turns must have passed, showing the ending came from time running out.
			Assert.True(GameObject.Find("Clock").GetComponent<ClockTic>().turnCount > 20);
			// The matching Play is returned still running and the caller disposes it; every other
			// Play is disposed here before the next seed.
			if (wanted(end)) return play;
			play.Dispose();
		}
		// Reached only when no seed in the range gives the wanted ending.
		throw new Exception("no such ending");
	}

	[Fact]
	public void AccuseOpensPromptWaitClosesPoliceLockTheRoomAndTheMysteryFillsTheButtons()
	{
		using var play = new Play("Lord Marple", 1);
		Open(play, "CaseFile1");
		// Accuse only opens a prompt with both choices, and AccuseWait closes it without starting
		// an accusation.
		Assert.Contains("AccuseNow, AccuseWait", play.Do("click Accuse", "look"));
		Assert.DoesNotContain("AccuseNow", play.Do("click AccuseWait", "look"));
		// AccuseNow puts the mystery into accusation state: the map offers only the Front Hall,
		// story text shows and a Police object appears.
		string s = play.Do("click Accuse", "click AccuseNow", "wait 3", "click EstateMap", "look");
		Assert.True(Mystery.accusationState);
		Assert.Contains("FrontHallName: Front Hall", s);
		Assert.DoesNotContain("StudyButton", s);
		Assert.Contains("StoryText: ", s);
		Assert.NotNull(GameObject.Find("Police"));
		// The guests gather, but are accused only once weapon and motive are chosen.
		string suspect = Mystery.suspects[0].GetComponent<Character>().name;
		Assert.Contains(suspect, Flat(play.Do("look")));
		// The guest is on screen but cannot be clicked yet.
		Assert.Contains("nothing to click named " + suspect, play.Do("click " + suspect));
		s = play.Do("click StoryBox", "wait 5", "click RecapBox", "wait 1", "look");
		// The first nine weapon buttons are numbered 01 to 09 in Mystery.Weapons order; the
		// trailing newline makes each label match whole.
		for (int i = 0; i < 9; i++) Assert.Contains("WeaponButton0" + (i + 1) + "Label: " + Mystery.Weapons[i].GetComponent<Weapon>().name + "\n", s);
		// WeaponButton02 stands for Weapons[1], which the final assertion expects as the accused
		// weapon.
		s = play.Do("click WeaponButton02", "wait 6", "click RecapBox", "wait 1", "look");
		Assert.Contains("MotiveButton06Label: Hatred", s);
		s = play.Do("click MotiveButton06", "wait 3", "click RecapBox", "wait 15", "look");
		Assert.Contains("StoryText: ", s);
		play.Do("click StoryBox", "click " + suspect);
		var accusation = GameObject.Find("Accusation").GetComponent<AccusationScript>();
		// The accusation keeps the three choices as names, compared here as one tuple.
		Assert.Equal((suspect, Mystery.Weapons[1].GetComponent<Weapon>().name, "Hatred"), (accusation.accusedSuspect, accusation.accusedWeapon, accusation.accusedMotive));
	}

	[Fact]
	public void RightAccusationExplainsConfessesRecapsCountsUnlocksAndReturnsToMenu()
	{
		// A random game whose puzzles are all 0: the alibi explanation.
		using var play = new Play("Lord Marple", 248);
		// Starting from 4 solved cases, this win makes 5 and should unlock the five-case
		// achievement.
		PlayerPrefs.SetInt("solvedCases", 4);
		Open(play, "RandomGame");
		var mm = Mystery;
		var murderer = Guest(mm.murdererName);
		// Weapon, motive and suspect are all right.
		string s = Accuse(play, mm.murderWeaponName, mm.murderMotive, mm.murdererName);
		Assert.Contains(mm.victimName, Flat(s));
		Assert.Contains(mm.crimeSceneName, Flat(s));
		// The weapon name must appear in the first recap text after the weapon buttons, that is,
		// in the weapon step's summary; the trailing space keeps it a whole word.
		Assert.Contains(mm.murderWeaponName + " ", Flat(s.Substring(s.IndexOf("RecapText", s.IndexOf("WeaponButton01")))));
		// The victim is the only Character flagged isVictim; its sprite must be the one reused in
		// the recap.
		var victim = Engine.Objects.Select(o => o.GetComponent<Character>()).First(c => c != null && c.isVictim);
		Assert.Same(victim.GetComponent<SpriteRenderer>().sprite, SpriteOf("RecapVictim"));
		Assert.Same(SpriteOf(mm.crimeSceneName), SpriteOf("RecapRoom"));
		Assert.Same(SpriteOf(mm.murderWeaponName), SpriteOf("WeaponCloseUp"));
		Assert.Same(SpriteOf("deadBody"), SpriteOf("VictimDead"));
		s = play.Do("click InterrogationBox", "wait 1", "look");
		// With every puzzle 0 the explanation is about the alibi, naming the guest the murderer
		// claimed to be with.
		Assert.Contains("StoryText: You explain how " + mm.murdererName + " lied about an alibi at the time of the murder by claiming to have spent the evening with " + murderer.alibi, Flat(s));
		s = play.Do("click StoryBox", "wait 1", "look");
		Assert.Contains("InterrogationText: " + Flat(murderer.confessionText), Flat(s));
		s = play.Do("click InterrogationBox", "wait 1", "look");
		// Win music and the generated-mystery banner both show in the same screens.
		Assert.Contains("[sound] Play_MUS_Win", s);
		Assert.Contains("AchievementBanner: Dynamic Mystery Solved", s);
		Assert.Equal(5, PlayerPrefs.GetInt("solvedCases"));
		// Both achievements are stored as 1.
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("FiveCaseAchievement"), PlayerPrefs.GetInt("SolveGeneratedAchievement")));
		play.Do("wait 3", "click StoryBox", "wait 1");
		// Clicking on after the win loads the Menu level.
		Assert.Equal("Menu", Engine.LoadedLevel);
	}

	[Fact]
	public void WrongSuspectDeniesTheConstableTakesOverWithTheSuspectHintAndTheCaseEnds()
	{
		using var play = new Play("Lord Marple", 3);
		Open(play, "CaseFile8");
		var mm = Mystery;
		// The first suspect who is not the murderer; weapon and motive stay right, so only the
		// suspect is wrong.
		var accused = mm.suspects.Select(g => g.GetComponent<Character>()).First(c => c.name != mm.murdererName);
		string s = Accuse(play, mm.murderWeaponName, mm.murderMotive, accused.name);
		Assert.Contains("InterrogationText: " + Flat(accused.denialText), Flat(s));
		s = play.Do("click InterrogationBox", "wait 3", "look");
		Assert.Contains("DetectiveText: ", s);
		// The last screen line names Police: the constable takes the case over.
		Assert.Contains("Police", s.Split('\n').Last());
		s = Flat(play.Do("click DetectiveBox", "wait 1", "look"));
		Assert.Contains("[sound] Play_MUS_Loss", s);
		// The hint for a wrong suspect.
		Assert.Contains("Keep an eye on the suspects' testimony. The answer is in the details of their story!", s);
		// A lost case adds nothing to solvedCases.
		Assert.Equal(0, PlayerPrefs.GetInt("solvedCases"));
		play.Do("wait 3", "click StoryBox", "wait 1");
		Assert.Equal("Menu", Engine.LoadedLevel);
	}

	[Theory]
	[InlineData("killed", "Holding your gaze", "You've been Killed")]
	[InlineData("escape", "the murderer has fled the estate.", "The Killer Escapes")]
	[InlineData("police", "the police insist that the crime-solving be done by the professionals.", null)]
	public void TimeRunsOutInARoomIntoAnEndingThatShowsItsTextUnlocksItsAchievementAndReturnsToMenu(string ending, string text, string achievement)
	{
		// The lambda maps the ending name to its GameEndScript flag; any other name selects
		// policeArrive.
		using var play = Ending(e => ending == "killed" ? e.playerIsKilled : ending == "escape" ? e.killerEscapes : e.policeArrive);
		var mm = Mystery;
		string s = play.Do("look", "click StoryBox", "wait 1", "look");
		if (ending == "killed")
		{
			// In the killed ending the murderer's door text shows first and the monologue after.
			Assert.Contains("StoryText: " + Flat(Guest(mm.murdererName).doorText), Flat(s));
			Assert.Contains("InterrogationText: " + Flat(Guest(mm.murdererName).monologueText), Flat(s));
			s = play.Do("click InterrogationBox", "wait 1");
			Assert.Contains("[sound] Play_murder_pistolShot", s);
		}
		// Eighteen commands alternating "wait 1" and "look" cover nine seconds with a screen after
		// each second, so the ending text is caught whenever it appears.
		s = Flat(play.Do(Enumerable.Range(0, 18).Select(i => i % 2 == 0 ? "wait 1" : "look").ToArray()));
		Assert.Contains(text, s);
		// The police ending has no banner, so its achievement is null.
		if (achievement != null) Assert.Contains("AchievementBanner: " + achievement, s);
		play.Do("click StoryBox", "wait 1");
		Assert.Equal("Menu", Engine.LoadedLevel);
		// The two stored achievements add up to 1 for the killed and escape endings and to 0 for
		// the police ending.
		Assert.Equal(achievement == null ? 0 : 1, PlayerPrefs.GetInt("PlayerKilledAchievement") + PlayerPrefs.GetInt("KillerEscapesAchievement"));
	}

	[Fact]
	public void ClickingTheBusyConstableShowsHisLine()
	{
		using var play = Ending(e => e.policeArrive);
		string s = play.Do("click StoryBox", "wait 4", "click Police", "look");
		// Not flattened, so the line break where the story text wraps is part of the expected
		// text.
		Assert.Contains("StoryText: Detective Plodder appears very\nbusy with his investigation.", s);
	}

	[Theory]
	[InlineData("CaseFile1", "weapon", "it's also about the clues you DON'T find.", true)]
	[InlineData("CaseFile1", "suspect", "it's also about the clues you DON'T find.", false)]
	[InlineData("CaseFile2", "motive", "Did you thoroughly search the house?", true)]
	public void TheHintIsForThePartThatWasWrong(string caseButton, string wrong, string hint, bool shown)
	{
		using var play = new Play("Lord Marple", 4);
		Open(play, caseButton);
		var mm = Mystery;
		// Only the part named by wrong is changed: another suspect, the first other weapon, or
		// Love and Money swapped so the motive differs.
		string suspect = wrong != "suspect" ? mm.murdererName : mm.suspects.Select(g => g.GetComponent<Character>().name).First(n => n != mm.murdererName);
		string weapon = wrong != "weapon" ? mm.murderWeaponName : mm.Weapons.Select(w => w.GetComponent<Weapon>().name).First(n => n != mm.murderWeaponName);
		string motive = wrong != "motive" ? mm.murderMotive : mm.murderMotive == "Money" ? "Love" : "Money";
		Accuse(play, weapon, motive, suspect);
		string s = Flat(play.Do("click InterrogationBox", "wait 3", "click DetectiveBox", "wait 1", "look"));
		Assert.Contains("[sound] Play_MUS_Loss", s);
		// MenuTests gives Case File #1 a weapon puzzle and Case File #2 a motive puzzle; the
		// case's hint must show exactly when that part of the accusation is the wrong one.
		Assert.Equal(shown, s.Contains(hint));
	}

	[Fact]
	public void TheTwentyFifthCaseUnlocksAndAchievementsWonBeforeAreNotUnlockedAgain()
	{
		using (var play = new Play("Lord Marple", 5))
		{
			// At 24 solved cases, this win is the 25th.
			PlayerPrefs.SetInt("solvedCases", 24);
			// Marked as won beforehand, so this win only adds the twenty-five achievement.
			PlayerPrefs.SetInt("SolveGeneratedAchievement", 1);
			Open(play, "RandomGame");
			var mm = Mystery;
			Accuse(play, mm.murderWeaponName, mm.murderMotive, mm.murdererName);
			// Clicks through explanation and confession to the result screen.
			string s = play.Do("click InterrogationBox", "wait 1", "click StoryBox", "wait 1", "click InterrogationBox", "wait 1", "look");
			Assert.Contains("[sound] Play_MUS_Win", s);
			Assert.Contains("AchievementBanner: Twenty Five Cases Solved", s);
			play.Restart();
			// After a restart, 19 seconds bring back the menu, as MenuTests times the splash; the
			// wall then lists the new achievement.
			Assert.Contains("TwentyFiveAchievement: Twenty Five Cases Solved", play.Do("wait 19", "click Achievements", "look"));
		}
		// PlayerKilledAchievement is set to 1 before the case opens.
		using (var play = Ending(e => e.playerIsKilled, "PlayerKilledAchievement"))
		{
			string s = play.Do("click StoryBox", "wait 1", "click InterrogationBox", "wait 1", "wait 4", "look");
			Assert.Contains("Holding your gaze", s);
			// The ending text shows without a banner because that achievement was already won.
			Assert.DoesNotContain("AchievementBanner", s);
		}
	}
}
