/*
 * Plays case files 1, 2, 4, 6, 7 and 9 and the random game with fixed seeds. Each test reads the
 * generated mystery from MysteryManager, checks the clue its puzzle depends on, then makes a
 * correct accusation and checks the solution speech. These helpers read text straight from the
 * live Text components, so they return what is showing at that moment. Click waits for a text
 * object to appear before it clicks, which paces the story, recap and interrogation boxes. Ask
 * looks up the suspect's current room on every try, because suspects can change rooms as turns
 * pass.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Case files with a weapon or motive puzzle, and a multiple murder in the random game.</summary>
public class WeaponMotivePuzzleTests
{
	/// <summary>The text the named text object shows, unwrapped; empty when it is not on screen.</summary>
	static string Shown(string name)
	{
		var o = GameObject.Find(name);
		// A failed lookup counts as "not on screen" and gives the empty string, the value Click
		// polls on.
		return o == null ? "" : o.GetComponent<Text>().text.Replace("\n", " ");
	}

	/// <summary>Waits until the text object shows, then clicks; returns what it showed.</summary>
	static string Click(Play play, string shown, string name)
	{
		// This allows up to 80 half-second waits. If the text never appears, the click still
		// happens and "" is returned.
		for (int i = 0; i < 80 && Shown(shown) == ""; i++) play.Do("wait 0.5");
		string text = Shown(shown);
		play.Do("click " + name);
		return text;
	}

	/// <summary>Opens the case from its button and reads the intro; returns the game's mystery.</summary>
	static MysteryManager Open(Play play, string button, out string intro)
	{
		play.ToMenu();
		play.Do("click Play", "click " + button);
		// The intro is both story pages joined together, each read before its box is clicked. Case
		// 6 looks for the weapon's name in it.
		intro = Click(play, "StoryText", "StoryBox") + Click(play, "StoryText", "StoryBox");
		play.Do("wait 5");
		return GameObject.Find("GameManager").GetComponent<MysteryManager>();
	}

	static void Go(Play play, string room) { play.Do("click EstateMap", "wait 2", "click " + room.Replace(" ", "") + "Button", "wait 3"); }

	/// <summary>Examines the object and closes the box; returns its text and the notebook's notes.</summary>
	static string Examine(Play play, string name)
	{
		// The examination text is read while its box is open. The notebook is then opened to read
		// the note the examination added and closed again. Both parts are joined by " | ", so
		// callers take Split('|')[0] to get the examination text alone.
		play.Do("click " + name, "wait 1");
		string text = Shown("ExaminationText");
		play.Do("click ExaminationBox", "click Notebook");
		text += " | " + Shown("NotebookText");
		play.Do("click Notebook");
		return text;
	}

	/// <summary>Puts the question to the suspect wherever it is until the answer says what is expected.</summary>
	static string Ask(Play play, Character suspect, string question, string expected)
	{
		string answer = "";
		// The i == 0 test forces at least one question. With expected "" the condition
		// answer.Contains("") is true at once, and the random-game test passes "" just to spend
		// turns. The loop stops after 10 tries.
		for (int i = 0; i < 10 && (i == 0 || !answer.Contains(expected)); i++) {
			// The room is read again on each try because the suspect may have moved since the last
			// question.
			Go(play, suspect.currentRoom);
			play.Do("click " + suspect.gameObject.name, "wait 1", "click " + question, "wait 1");
			answer = Shown("InterrogationText");
			play.Do("click InterrogationBox", "wait 2");
		}
		return answer;
	}

	static Character Murderer(MysteryManager mm) { return mm.suspects.Select(s => s.GetComponent<Character>()).First(c => c.isMurderer); }

	/// <summary>Accuses the murderer with the weapon and motive; returns the solution speech.</summary>
	static string Accuse(Play play, MysteryManager mm)
	{
		// Accusation buttons are found by the Text on their first child, not by their position.
		// For example, the weapon button whose label reads the murder weapon's name is the one
		// returned. First throws if no button carries the label.
		string Button(string prefix, string label) => Engine.Objects.First(o => o.name.StartsWith(prefix) && o.transform.childCount > 0 && o.transform.GetChild(0).GetComponent<Text>()?.text == label).name;
		play.Do("click Accuse", "click AccuseNow");
		// The Click calls follow the accusation screens in order: story, recap, weapon, recap,
		// motive, recap, suspect, interrogation box, then the final story page. Each one waits for
		// its text before clicking.
		Click(play, "StoryText", "StoryBox");
		Click(play, "RecapText", "RecapBox");
		string weapon = Button("WeaponButton", mm.murderWeaponName), motive = Button("MotiveButton", mm.murderMotive);
		Click(play, weapon + "Label", weapon);
		Click(play, "RecapText", "RecapBox");
		Click(play, motive + "Label", motive);
		Click(play, "RecapText", "RecapBox");
		Click(play, "StoryText", Murderer(mm).gameObject.name);
		Click(play, "InterrogationText", "InterrogationBox");
		// Returns the story text shown before the last click, which is the solution speech.
		string speech = Click(play, "StoryText", "StoryBox");
		Assert.True(GameObject.Find("Accusation").GetComponent<AccusationScript>().correctAccusation);
		return speech;
	}

	static string AlibiSpeech(MysteryManager mm)
	{
		Character m = Murderer(mm);
		// The solution for cases whose suspect puzzle is the false alibi. Here m.alibi is the
		// person the murderer claims to have spent the evening with.
		return "You explain how " + m.name + " lied about an alibi at the time of the murder by claiming to have spent the evening with " + m.alibi + ".";
	}

	[Fact]
	public void CaseFile1TheWeaponIsTheOneNowhereInTheHouse()
	{
		using var play = new Play("Lord Marple", 2);
		var mm = Open(play, "CaseFile1", out _);
		// With seed 2, case file 1 sets WeaponPuzzle to 1.
		Assert.Equal(1, mm.WeaponPuzzle);
		string seen = "";
		foreach (var room in mm.Rooms) {
			Go(play, room.GetComponent<Room>().name);
			// The trailing comma lets the last thing a room lists match ", name," as well.
			seen += play.Look() + ",";
		}
		foreach (var w in mm.Weapons.Take(9).Select(t => t.GetComponent<Weapon>().name))
			Assert.Equal(w != mm.murderWeaponName, seen.Contains(", " + w + ","));
		Assert.Contains(AlibiSpeech(mm), Accuse(play, mm));
	}

	[Fact]
	public void CaseFile2TheMotiveItemHiddenInTheHouseTellsTheMotive()
	{
		using var play = new Play("Lord Marple", 1);
		var mm = Open(play, "CaseFile2", out _);
		// Single also proves that exactly one motive item was placed in a room; the rest have an
		// empty currentRoom.
		var item = mm.MotiveEvidence.Select(t => t.GetComponent<Evidence>()).Single(e => e.currentRoom != "");
		// The Jealousy texts speak of the pocket watch.
		Assert.Equal(("Jealousy", "pocket watch"), (mm.murderMotive, item.name));
		Go(play, item.currentRoom);
		string found = Examine(play, item.name);
		Assert.Contains(mm.murdererName, found);
		Assert.Contains(mm.murderMotive, found);
		Assert.Contains(AlibiSpeech(mm), Accuse(play, mm));
	}

	[Fact]
	public void CaseFile4TheBodyTellsTheQualitiesOfTheOneWeaponThatHasThem()
	{
		using var play = new Play("Lord Marple", 13);
		var mm = Open(play, "CaseFile4", out _);
		Go(play, mm.crimeSceneName);
		Weapon weapon = mm.Weapons.Select(t => t.GetComponent<Weapon>()).First(w => w.isMurderWeapon);
		string[] qualities = weapon.quality;
		// For qualities a, b and c, this is "it must have been a, b and c.". The weapon is assumed
		// to have at least three qualities.
		string said = "it must have been " + qualities[0] + ", " + qualities[1] + " and " + qualities[2] + ".";
		Assert.Contains(said, Examine(play, "deadBody"));
		// Exactly one of the first nine weapons has all three qualities, so the body's clue points
		// to a single weapon.
		Assert.Single(mm.Weapons.Take(9), t => qualities.All(q => t.GetComponent<Weapon>().quality.Contains(q)));
		// The weapon's own examination text names the qualities the body tells.
		Go(play, weapon.currentRoom);
		string text = Examine(play, weapon.name).Split('|')[0];
		Assert.All(qualities, q => Assert.Contains(q, text));
		Assert.Contains(AlibiSpeech(mm), Accuse(play, mm));
	}

	[Fact]
	public void CaseFile6TheLastToHandleTheWeaponIsTheKiller()
	{
		using var play = new Play("Lord Marple", 6);
		var mm = Open(play, "CaseFile6", out string intro);
		Assert.Contains(mm.murderWeaponName, intro);
		// Exactly one suspect's weapon notes say they passed the weapon to the murderer.
		Character m = Murderer(mm), last = mm.suspects.Select(s => s.GetComponent<Character>()).Single(c => c.weaponNotebookData.Contains("passed it to " + m.name));
		Assert.Contains("I passed it along to " + m.name, Ask(play, last, "Weapon", "passed it along"));
		Assert.Contains("before anyone else", Ask(play, m, "Weapon", "anyone else"));
		Assert.Contains("the last person to handle the murder weapon must be the killer. And that person was " + m.name + ".", Accuse(play, mm));
	}

	[Fact]
	public void CaseFile7TheItemByTheBodyGivesMurdererAndMotive()
	{
		using var play = new Play("Lord Marple", 7);
		var mm = Open(play, "CaseFile7", out _);
		Go(play, mm.crimeSceneName);
		// The motive item that gives the case away is the one lying in the crime scene.
		var item = mm.MotiveEvidence.Select(t => t.GetComponent<Evidence>()).Single(e => e.currentRoom == mm.crimeSceneName);
		string found = Examine(play, item.name);
		Assert.Contains(mm.murdererName, found);
		Assert.Contains(mm.murderMotive, found);
		Assert.Contains("initially there appeared to be no motive for the crime. Then you reveal how you discovered that " + mm.murdererName + " did have a reason to kill " + mm.victimName + ".", Accuse(play, mm));
	}

	[Fact]
	public void CaseFile9TheWeaponLiesOnTheKillersHandSide()
	{
		using var play = new Play("Lord Marple", 11);
		var mm = Open(play, "CaseFile9", out _);
		Go(play, mm.crimeSceneName);
		// The body names the piano wire, not itself.
		Assert.Contains("garroted with the piano wire.", Examine(play, "deadBody"));
		// The side where the weapon lies matches the murderer's hand, and the accusation below
		// names that same hand.
		Assert.Contains("discarded to the " + mm.murdererHanded + " of the body", Examine(play, mm.murderWeaponName));
		Assert.Contains("the murderer must be " + mm.murdererHanded + " handed - just like " + mm.murdererName + ".", Accuse(play, mm));
	}

	[Fact]
	public void RandomGameLaterVictimsDieOnTheClockAndTheSolutionNamesThem()
	{
		using var play = new Play("Lord Marple", 2);
		var mm = Open(play, "RandomGame", out _);
		Assert.True(mm.multipleMurder);
		var clock = GameObject.Find("Clock").GetComponent<ClockTic>();
		Character m = Murderer(mm), second = mm.suspects.Select(s => s.GetComponent<Character>()).Single(c => c.name == mm.secondVictim);
		Character witness = mm.suspects.Select(s => s.GetComponent<Character>()).Single(c => c.motiveTestimony != "");
		// Alibi questions spend turns until the clock reaches 10, with at most 30 tries. By then
		// the second victim must be dead.
		for (int i = 0; i < 30 && clock.turnCount < 10; i++) Ask(play, m, "Alibi", "");
		play.Do("click EstateMap", "wait 2");
		Assert.True(second.isDead);
		// Every living suspect has gathered in mm.newRoom.
		Assert.All(mm.suspects.Select(s => s.GetComponent<Character>()).Where(c => !c.isDead), c => Assert.Equal(mm.newRoom, c.currentRoom));
		Go(play, mm.newRoom);
		Assert.Contains(mm.secondVictim, Examine(play, "deadBody2").Split('|')[0]);
		// The same loop runs the clock on to 16, when the third victim dies.
		for (int i = 0; i < 30 && clock.turnCount < 16; i++) Ask(play, m, "Alibi", "");
		play.Do("click EstateMap", "wait 2");
		Assert.Equal(2, mm.suspects.Count(s => s.GetComponent<Character>().isDead));
		// The third body's room is read from its BloodStains component rather than from a suspect.
		Go(play, Engine.Objects.First(o => o.name == "deadBody3").GetComponent<BloodStains>().currentRoom);
		Assert.Contains(mm.thirdVictim, Examine(play, "deadBody3").Split('|')[0]);
		// The motive witness outlives both and still tells the motive.
		Assert.False(witness.isDead);
		Assert.Contains(mm.murdererName, Ask(play, witness, "Motive", mm.murdererName));
		string speech = Accuse(play, mm);
		// The victims are named in the part of the speech that starts with this phrase and runs to
		// its end.
		string named = speech.Substring(speech.IndexOf("And then fearing exposure, "));
		Assert.EndsWith(" were also murdered.", named);
		Assert.Contains(mm.secondVictim, named);
		Assert.Contains(mm.thirdVictim, named);
		// The multiple-murder achievement is checked only after the box that follows the speech is
		// closed.
		Click(play, "InterrogationText", "InterrogationBox");
		Assert.Equal(1, PlayerPrefs.GetInt("MultipleMurderAchievement"));
	}
}
