/*
 * Checks the Map scene's work as played from the menu: the opening, moving between rooms,
 * questioning, examining, the notebook and options, achievements for progress, and that generated
 * mysteries hold together. Open and Begin take a case to the estate map, Enter clicks a room's
 * button and returns the screen, and Clickable splits the last "[click]" line into names. Expected
 * values come from the live MysteryManager and ClockTic, so each assertion follows whatever
 * mystery its seed produced. The clock's turn count rises by one for each question or examination,
 * and several tests check it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The Map scene's jobs, played from the menu's Random Mystery or, for the puzzle-0 clues, Case File #8.</summary>
public class MapTests
{
	/// <summary>
	/// Both properties look the object up again on each access, so they follow scene reloads.
	/// </summary>
	static MysteryManager MM => GameObject.Find("GameManager").GetComponent<MysteryManager>();
	static ClockTic Clock => GameObject.Find("Clock").GetComponent<ClockTic>();
	/// <summary>
	/// Throws when no suspect has the name.
	/// </summary>
	static Character Who(string name) => MM.suspects.Select(s => s.GetComponent<Character>()).First(c => c.name == name);
	/// <summary>
	/// Only joins wrapped lines; other whitespace stays as it is.
	/// </summary>
	static string Flat(string s) => s.Replace("\n", " ");
	/// <summary>
	/// Substring(8) drops the eight characters of "[click] " and the rest splits on ", ". Throws if
	/// the screen has no "[click]" line.
	/// </summary>
	static string[] Clickable(string screen) => screen.Split('\n').Last(l => l.StartsWith("[click]")).Substring(8).Split(", ");

	/// <summary>From the menu into a Random Mystery: the screen soon after it loads, then at the first story text.</summary>
	static string Open(Play play, bool menu = true, string caseButton = "RandomGame")
	{
		// With menu false the caller is already at the menu, as after Options then MainMenu.
		if (menu) play.ToMenu();
		// Two looks, at 3 and at 7 seconds; the first holds the scream and the second the story
		// text, and the result joins both.
		return play.Do("click Play", "click " + caseButton, "wait 3", "look", "wait 4", "look");
	}

	/// <summary>Clicks through the story text to the estate map.</summary>
	static string Begin(Play play) => play.Do("click StoryBox", "wait 3", "look", "click StoryBox", "wait 5", "look");

	/// <summary>
	/// Room names lose their spaces to form the button name, so "Front Hall" becomes
	/// FrontHallButton.
	/// </summary>
	static string Enter(Play play, string room) => play.Do("click " + room.Replace(" ", "") + "Button", "wait 2", "look");

	/// <summary>
	/// Opens the notebook, reads it and closes it, so the next command starts from the room again.
	/// </summary>
	static string Notebook(Play play) => play.Do("click Notebook", "look", "click Notebook");

	[Fact]
	public void ACaseOpensWithTheScreamTheStoryAndTheBody()
	{
		using var play = new Play("Lord Marple", 3);
		string intro = Flat(Open(play));
		var mm = MM;
		Assert.Contains("[sound] Play_VO_Scream", intro);
		// Searching only from StoryText on makes sure the names come from the story, not from
		// other screen lines.
		Assert.Contains(mm.victimName, intro.Substring(intro.IndexOf("StoryText")));
		Assert.Contains(mm.crimeSceneName, intro.Substring(intro.IndexOf("StoryText")));
		var victim = GameObject.Find("SpriteDictionary").GetComponent<SpriteDictionaryScript>().victim;
		string corpse = GameObject.Find("VictimDead").GetComponent<SpriteRenderer>().sprite.name;
		// The dead body's sprite name is the victim's sprite name with "character" turned into
		// "corpse".
		Assert.Equal(victim.GetComponent<SpriteRenderer>().sprite.name.Replace("character", "corpse"), corpse);
		// Opening the case counts as the first party attended.
		Assert.Equal(1, PlayerPrefs.GetInt("partiesAttended"));

		Begin(play);
		Assert.DoesNotContain("StoryText", play.Look());
		string room = Enter(play, mm.crimeSceneName);
		Assert.Contains(mm.crimeSceneName.Replace(" ", "") + "Name: " + mm.crimeSceneName, room);
		// Only the crime scene offers the body to click.
		Assert.Contains("deadBody", Clickable(room));
	}

	[Fact]
	public void MovingShowsWhoAndWhatIsInEachRoomWhileTheClockTurns()
	{
		using var play = new Play("Lord Marple", 5);
		Open(play);
		Begin(play);
		var mm = MM;
		// Five suspect markers, one per guest.
		var markers = GameObject.FindGameObjectsWithTag("SuspectMarker").Select(m => m.GetComponent<suspectMarker>()).ToList();
		Assert.Equal(5, markers.Count);
		// The map offers the estate's nine rooms, no others.
		var doors = Clickable(play.Look()).Where(c => c.EndsWith("Button")).ToList();
		// The room buttons must appear in the same order as mm.Rooms.
		Assert.Equal(mm.Rooms.Select(r => r.name.Replace(" ", "") + "Button"), doors);
		// A marker's box shows the guest's name; the last click closes it again.
		Assert.Contains("MarkerBox: " + markers[0].name, play.Do("click " + markers[0].gameObject.name, "look", "click MarkerBox"));
		// Each guest's room before any turn, compared after the loop.
		var where = mm.suspects.ToDictionary(s => s, s => s.GetComponent<Character>().currentRoom);
		// Weapon and evidence rooms are taken once; the loop checks them every turn, so they must
		// not move.
		var things = mm.Weapons.Select(w => (w.GetComponent<Weapon>().name, w.GetComponent<Weapon>().currentRoom))
			.Concat(mm.Evidence.Select(e => (e.GetComponent<Evidence>().name, e.GetComponent<Evidence>().currentRoom))).ToList();
		for (int turn = 1; turn <= 3; turn++)
		{
			// Rooms 1 to 3 of mm.Rooms, one per turn.
			string room = mm.Rooms[turn].GetComponent<Room>().name;
			var here = Clickable(Enter(play, room));
			foreach (var s in mm.suspects.Select(s => s.GetComponent<Character>()))
				Assert.Equal(s.currentRoom == room, here.Contains(s.name));
			foreach (var (name, at) in things)
				Assert.Equal(at == room, here.Contains(name));
			// Examining the first weapon or evidence here spends the turn; First throws when the
			// room holds neither.
			play.Do("click " + things.First(t => t.currentRoom == room).name, "click ExaminationBox");
			Assert.Equal(turn, Clock.turnCount);
			// The clock's sprite name ends in the turn count, "Clock01" after one turn.
			Assert.Equal("Clock0" + turn, Clock.GetComponent<Image>().sprite.name);
			// Leaving for the map drops the room from the screen.
			Assert.DoesNotContain(room, play.Do("click EstateMap", "look"));
		}
		// The third turn moves one suspect elsewhere, and its marker follows.
		var moved = mm.suspects.Where(s => s.GetComponent<Character>().currentRoom != where[s]).ToList();
		// Exactly one guest has moved after the three turns.
		Assert.Single(moved);
		foreach (var marker in markers)
			Assert.Equal(Who(marker.name).currentRoom, marker.currentRoom);
	}

	[Fact]
	public void QuestioningGivesTheMysterysAnswersAndNotesThem()
	{
		using var play = new Play("Lord Marple", 7);
		Open(play, caseButton: "CaseFile8");
		Begin(play);
		// Case File #8 gives at least one guest motive testimony; the first such guest is
		// questioned.
		var witness = MM.suspects.Select(s => s.GetComponent<Character>()).First(c => c.motiveTestimony != "");
		Enter(play, witness.currentRoom);
		// Click the guest, pick the question, read the answer, then close the box.
		string alibi = play.Do("click " + witness.name, "click Alibi", "look", "click InterrogationBox");
		Assert.Contains("InterrogationText: " + witness.alibiTestimony, alibi);
		string weapon = play.Do("click " + witness.name, "click Weapon", "look", "click InterrogationBox");
		var weaponAnswers = new[] { witness.weaponTestimony, witness.weaponDialogue0, witness.weaponDialogue1, witness.weaponDialogue2 };
		// The weapon answer is the testimony or one of three dialogue lines, and never an empty
		// one.
		Assert.Contains(weaponAnswers, a => a != "" && weapon.Contains("InterrogationText: " + a));
		string motive = play.Do("click " + witness.name, "click Motive", "look", "click InterrogationBox");
		Assert.Contains("InterrogationText: " + witness.motiveTestimony, motive);
		string notes = Notebook(play);
		Assert.Contains(witness.alibiNotebookData, notes);
		// A guest without weapon testimony is logged with a no-information line instead.
		Assert.Contains(witness.weaponTestimony == "" ? witness.name + " has no information on the weapon." : witness.weaponNotebookData, notes);
		Assert.Contains(witness.motiveNotebookData, notes);
		// Three questions, three turns.
		Assert.Equal(3, Clock.turnCount);

		// Asked often enough, a suspect storms off to another room.
		string room = witness.currentRoom, answer = "";
		// Up to 20 alibi questions until the guest leaves; answer keeps the screen from the last
		// one.
		for (int i = 0; i < 20 && witness.currentRoom == room; i++)
			answer = play.Do("click " + witness.name, "click Alibi", "look", "click InterrogationBox", "wait 1");
		Assert.NotEqual(room, witness.currentRoom);
		// The last answer is one of the three storm-off lines.
		Assert.Contains(new[] { witness.stormOffText0, witness.stormOffText1, witness.stormOffText2 }, t => answer.Contains("InterrogationText: " + t));
		Assert.DoesNotContain(witness.name, Clickable(play.Look()));

		// Whichever question it is, a storm-off shows the storm line and the suspect leaves, also when the line drawn is the third.
		int stormSeed = Enumerable.Range(0, 1000).First(seed => { Random.InitState(seed); return Random.Range(0, 9) <= 1 && Random.Range(0, 3) == 2; });
		foreach (string question in new[] { "Alibi", "Weapon", "Motive" })
		{
			room = witness.currentRoom;
			play.Do("click EstateMap");
			// The guest left after the last storm-off, so the map leads to their new room.
			Enter(play, room);
			play.Do("click " + witness.name);
			// Seeded after the guest is clicked, so only the question's own draws use this
			// sequence.
			Random.InitState(stormSeed);
			Assert.Contains("InterrogationText: " + witness.stormOffText2, play.Do("click " + question, "look", "click InterrogationBox", "wait 1"));
			Assert.NotEqual(room, witness.currentRoom);
		}
	}

	[Fact]
	public void ExaminingGivesTheMysterysFindingsAndNotesThem()
	{
		using var play = new Play("Lord Marple", 13);
		Open(play, caseButton: "CaseFile8");
		Begin(play);
		var mm = MM;
		Enter(play, mm.crimeSceneName);
		// Examining the body shows examination text.
		Assert.Contains("ExaminationText:", play.Do("click deadBody", "look", "click ExaminationBox"));
		var murderWeapon = mm.Weapons.Select(w => w.GetComponent<Weapon>()).First(w => w.name == mm.murderWeaponName);
		play.Do("click EstateMap");
		Enter(play, murderWeapon.currentRoom);
		string found = Flat(play.Do("click " + murderWeapon.name, "look", "click ExaminationBox"));
		// The murder weapon's finding mentions blood.
		Assert.Contains("blood", found);
		// The first evidence item placed in a room; an empty currentRoom counts as not placed.
		var item = mm.Evidence.Select(e => e.GetComponent<Evidence>()).First(e => e.currentRoom != "");
		play.Do("click EstateMap");
		Enter(play, item.currentRoom);
		// The finding names whom the item belongs to.
		Assert.Contains(item.belongsTo, Flat(play.Do("click " + item.name, "look", "click ExaminationBox")));
		string notes = Flat(Notebook(play));
		Assert.Contains("The " + mm.crimeSceneName + " appears to be the scene of the murder!", notes);
		Assert.Contains("The " + mm.murderWeaponName + " exhibits evidence of being used to commit the murder!", notes);
		Assert.Contains(item.belongsTo, notes);
		// Three examinations, three turns.
		Assert.Equal(3, Clock.turnCount);
	}

	[Fact]
	public void NotebookChecklistOptionsAndBackToTheMenu()
	{
		using var play = new Play("Lord Marple", 13);
		// Preset values that Back, MainMenu and the restart must leave unchanged.
		PlayerPrefs.SetInt("solvedCases", 4);
		PlayerPrefs.SetInt("TutorialAchievement", 1);
		Open(play);
		Begin(play);
		Enter(play, MM.crimeSceneName);
		play.Do("click deadBody", "click ExaminationBox");
		// The first click shows the notes, with a Checklist label for switching views and no
		// suspect list.
		string notes = play.Do("click Notebook", "look");
		Assert.Contains("NotebookLabel: Checklist", notes);
		Assert.Contains("NotebookText: SUSPECT NOTES:", notes);
		Assert.DoesNotContain("suspect01Label", notes);
		// The second click shows the checklist: suspect labels and no notes text.
		string list = play.Do("click Notebook", "look");
		Assert.Contains("NotebookLabel: Notebook", list);
		Assert.DoesNotContain("NotebookText", list);
		string name = MM.suspects[0].GetComponent<Character>().name;
		Assert.Contains("suspect01Label: " + name, list);
		string struck = play.Do("click suspect01", "look");
		// Clicking a suspect swaps the label for a struck-through name, and the next click swaps
		// it back.
		Assert.Contains("suspect01StrikeThrough: " + name, struck);
		Assert.DoesNotContain("suspect01Label", struck);
		Assert.Contains("suspect01Label: " + name, play.Do("click suspect01", "look"));

		play.Do("click Options", "slide MusSlider 20", "slide SfxSlider 70");
		// The sliders reach the sound engine at once; GetRTPCValue returns the value last set for
		// the name.
		Assert.Equal(20, AkSoundEngine.GetRTPCValue("MUS_Volume"));
		Assert.Equal(70, AkSoundEngine.GetRTPCValue("SFX_Volume"));
		string back = play.Do("click Back", "look");
		Assert.DoesNotContain("MusSlider", back);
		// Back closes the options and leaves the checklist open.
		Assert.Contains("suspect01Label", back);
		// Back keeps the saved name, counts and achievements, also after a restart.
		Assert.Equal(("Lord Marple", 4, 1, 1), (PlayerPrefs.GetString("playerName"), PlayerPrefs.GetInt("solvedCases"), PlayerPrefs.GetInt("partiesAttended"), PlayerPrefs.GetInt("TutorialAchievement")));
		// MainMenu stops the in-game music; 12 seconds cover the switch to the Menu level.
		string menu = play.Do("click Options", "click MainMenu", "wait 12", "look");
		Assert.Contains("[sound] Stop_MUS_InGame", menu);
		Assert.Equal("Menu", Engine.LoadedLevel);
		Assert.Contains("PlayLabel", menu);
		play.Restart();
		// A saved name skips the invitation.
		Assert.DoesNotContain("invitationText", play.ToMenu() + play.Look());
		// On restart the saved counts are loaded into GameDataScript's static fields.
		Assert.Equal((4, 1, 1), (GameDataScript.solvedCases, GameDataScript.partiesAttended, GameDataScript.TutorialAchievement));
	}

	[Fact]
	public void ProgressUnlocksEachAchievementOnce()
	{
		using var play = new Play("Lord Marple", 17);
		PlayerPrefs.SetInt("partiesAttended", 98);
		// The restart makes the game read the preset count; opening a case then counts party 99
		// with no banner.
		play.Restart();
		// Party 99: the ninth room searched.
		Assert.DoesNotContain("AchievementBanner", Open(play));
		Begin(play);
		var rooms = MM.Rooms.Select(r => r.GetComponent<Room>().name).ToList();
		// Estates seen so far, starting with this party's map.
		var estates = new HashSet<int> { GameDataScript.EstateMap };
		for (int i = 0; i < rooms.Count; i++)
		{
			string screen = Enter(play, rooms[i]) + play.Do("click EstateMap");
			// The banner shows only for the ninth room, index 8, on the room screen or the map
			// after it.
			Assert.Equal(i == 8, screen.Contains("AchievementBanner: Searched Every Room"));
		}
		Assert.Equal(1, PlayerPrefs.GetInt("VisitEveryRoomAchievement"));
		// No banner shows again later in the same party.
		Assert.DoesNotContain("AchievementBanner", play.Do("wait 5", "look"));
		// Party 100, then more until every estate was visited, then one more party.
		for (int party = 100, last = 119; party <= last; party++)
		{
			play.Do("click Options", "click MainMenu", "wait 12");
			string screen = Open(play, false);
			// Add is true only for a new estate, so allSeen is true only at the party that brings
			// the third.
			bool allSeen = estates.Add(GameDataScript.EstateMap) && estates.Count == 3;
			if (allSeen) last = System.Math.Max(101, party + 1);
			// The hundred-parties banner shows only at party 100.
			Assert.Equal(party == 100, screen.Contains("AchievementBanner: 100 Parties Attended"));
			Assert.Equal(allSeen, screen.Contains("AchievementBanner: All Estates Visited"));
			// Each opened case adds one party.
			Assert.Equal(party, PlayerPrefs.GetInt("partiesAttended"));
			if (party == 100) {
				// Every room is entered again at party 100; the search-every-room achievement must
				// not fire a second time.
				Begin(play);
				foreach (string room in MM.Rooms.Select(r => r.GetComponent<Room>().name))
					Assert.DoesNotContain("AchievementBanner", Enter(play, room) + play.Do("click EstateMap"));
			}
		}
		// All three estates were seen within the loop.
		Assert.Equal(3, estates.Count);
	}

	[Fact]
	public void EachGeneratedMysteryHoldsTogether()
	{
		// Seeds 1 to 8, each a fresh Play disposed at the end of its iteration.
		for (int seed = 1; seed <= 8; seed++)
		{
			using var play = new Play("Lord Marple", seed);
			Open(play);
			var mm = MM;
			var guests = mm.suspects.Select(s => s.GetComponent<Character>()).ToList();
			var rooms = mm.Rooms.Select(r => r.GetComponent<Room>().name).ToList();
			// Five guests with distinct names.
			Assert.Equal(5, guests.Select(c => c.name).Distinct().Count());
			Assert.DoesNotContain(mm.victimName, guests.Select(c => c.name));
			// Nine rooms.
			Assert.Equal(9, rooms.Count);
			// Exactly one guest is the murderer.
			Assert.Single(guests, c => c.isMurderer);
			// The crime scene is the room holding the body's BloodStains exactly when the room
			// puzzle is 0.
			Assert.Equal(mm.RoomPuzzle == 0, mm.crimeSceneName == mm.corpse.GetComponent<BloodStains>().currentRoom);
			// Among the first nine weapons exactly one has the murder weapon's name, and it
			// reports murderer status; Single throws on none or several.
			Assert.True(mm.Weapons.Take(9).Single(w => w.GetComponent<Weapon>().name == mm.murderWeaponName).GetComponent<Weapon>().GetMurdererWeaponStatus());
		}
	}
}
