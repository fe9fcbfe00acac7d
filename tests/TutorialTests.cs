/*
 * Plays the introductory case from the menu to the tutorial achievement, checking each line the
 * maid speaks as the player follows her. Once the case has opened, the test reads the mystery, the
 * tutorial script and the clock from the scene to learn the generated names, then matches them
 * against screen text. Every maid click moves her script forward, so the steps must keep this
 * order. Local helpers end each run with "look" and join wrapped lines, so a phrase split across
 * lines in a text box still matches.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class TutorialTests
{
	[Fact]
	public void TheMaidLeadsTheIntroductoryCaseToTheTutorialAchievement()
	{
		using var play = new Play("Lord Marple");
		// The screen after the commands, with the text boxes' line breaks undone.
		string Do(params string[] commands) { return play.Do(commands.Append("look").ToArray()).Replace("\n", " "); }
		// Repeats the commands until the screen shows what, as a player clicks on through the story.
		string Until(string what, params string[] commands)
		{
			string screen = "";
			// Gives up after 20 rounds and returns the last screen, so a missing text fails at the
			// caller's assertion instead of looping forever; if the text shows on the third round,
			// the loop runs three times.
			for (int i = 0; i < 20 && !screen.Contains(what); i++) screen = Do(commands);
			return screen;
		}
		// For example, "Front Hall" becomes "FrontHallButton", the button clicked below.
		string Room(string room) { return room.Replace(" ", "") + "Button"; }
		string Ask(string suspect, string question) { return Do("click " + suspect, "click " + question, "wait 2", "click InterrogationBox", "wait 2"); }
		string Examine(string thing) { return Do("click " + thing, "wait 2", "click ExaminationBox", "wait 2"); }

		play.ToMenu();
		play.Do("click Play", "click IntroductoryCase");
		Assert.Contains("MaidText: Good evening, Lord Marple.", Do("wait 8"));
		// These objects are looked up only after the case has opened, because the mystery, its
		// murderer and weapon are chosen then.
		var mm = GameObject.Find("GameManager").GetComponent<MysteryManager>();
		var tutorial = GameObject.Find("Maid").GetComponent<TutorialScript>();
		var clock = GameObject.Find("Clock").GetComponent<ClockTic>();
		string suspect0 = tutorial.suspect0Name;
		var murderer = mm.suspects.Select(s => s.GetComponent<Character>()).First(c => c.name == mm.murdererName);
		var murderWeapon = mm.Weapons.Select(w => w.GetComponent<Weapon>()).First(w => w.name == mm.murderWeaponName);
		// A snapshot of every suspect's room before any turn passes, compared after the clock
		// stops.
		var rooms = mm.suspects.Select(s => s.GetComponent<Character>().currentRoom).ToList();
		Assert.Equal(0, GameDataScript.EstateMap);
		Assert.NotEqual(suspect0, mm.murdererName);

		Assert.Contains("My name is Frau Spillz.", Do("click Maid"));
		Assert.Contains("It's too bad about " + mm.victimName + " being murdered.", Do("click Maid"));
		Assert.Contains("Let's begin our investigation in the Front Hall.", Do("click Maid"));
		// Until the Front Hall is reached, it is the only room the map offers.
		Assert.DoesNotContain("StudyButton", Do("click Maid"));
		string hall = Do("click FrontHallButton", "wait 3");
		Assert.Contains(suspect0 + " is here!", hall);
		Assert.Contains("cricket bat", hall);
		Assert.Contains("Let's ask " + suspect0 + " for an alibi.", Do("click Maid"));

		Assert.Contains("ask about the weapon.", Ask(suspect0, "Alibi"));
		Assert.Contains("Not all suspects will have information", Ask(suspect0, "Weapon"));
		Assert.Contains("You have fully interrogated your first suspect.", Ask(suspect0, "Motive"));
		Assert.Contains("clues strewn about the estate", Do("click Maid"));
		Assert.Contains("taking a closer look at that cricket bat", Do("click Maid"));
		Assert.Contains("you'll figure out which weapon the killer used.", Examine("cricket bat"));
		Assert.Contains("pressing the Estate Map button", Do("click Maid"));
		Assert.Contains("I have to go finish some dusting.", Do("click Maid"));
		// Once the maid is done, the map offers rooms beyond the Front Hall, such as the Study
		// that was hidden earlier.
		Assert.Contains("StudyButton", Do("click Maid", "wait 2", "click EstateMap", "wait 2"));

		// The murder weapon is the fifth turn. The maid, left on the map while she still speaks,
		// finishes and goes before she comes back about the clock.
		Do("click " + Room(murderWeapon.currentRoom), "wait 3");
		Assert.Contains("you've discovered the murder weapon!", Examine(murderWeapon.name));
		Assert.DoesNotContain("Did you notice the clock", Do("click EstateMap", "wait 3"));
		Assert.Contains("Did you notice the clock", Do("click Maid", "wait 4"));
		Assert.Contains("interrogating suspects and examining objects will.", Do("click Maid"));
		Assert.Contains("If an hour passes and the clock runs out, it will turn red", Do("click Maid"));
		Do("click Maid", "wait 2");

		Do("click " + Room(murderer.currentRoom), "wait 3");
		// An accusation made before the deductions brings a rebuke from the maid, and no AccuseNow
		// button appears.
		string early = Do("click Accuse", "wait 2");
		Assert.Contains("Gracious, you're anxious to point your finger at the killer", early);
		Assert.Contains("You haven't deduced the murderer or the motive for the crime.", early);
		Assert.DoesNotContain("AccuseNow", early);
		Do("click Maid", "wait 2");
		// Asking the murderer for an alibi makes the maid point back to what the first suspect
		// said, and that contradiction is the lie the tutorial teaches.
		Assert.Contains("Do you recall what " + suspect0 + " told you earlier", Ask(murderer.gameObject.name, "Alibi"));
		Assert.Contains("click on the Notebook button", Do("click Maid"));
		Assert.Contains(suspect0 + " claims to have spent the evening with " + tutorial.suspect0Alibi, Do("click Notebook"));
		Assert.Contains(suspect0 + " claimed to have been with " + tutorial.suspect0Alibi + " tonight.", Do("click Maid"));
		Assert.Contains("That must mean that " + mm.murdererName + " is lying!", Do("click Maid"));
		string motive = Do("click Maid");
		Assert.Contains("we also know the motive for the crime.", motive);
		Assert.Contains(mm.murdererName + " had a motive: " + mm.murderMotive, motive);
		Assert.Contains("You have deduced the murderer and the motive", Do("click Maid"));
		Assert.Contains("You now have enough information to make an accusation!", Do("click Notebook", "click Maid"));
		Assert.Contains("gather the suspects together", Do("click Maid"));
		Assert.Contains("you cannot accuse while referencing the estate floorplan.", Do("click Maid"));
		Assert.Contains("click the Accuse button on the menu at the top of the panel to the right. Good luck, Lord!", Do("click Maid"));
		Do("click Maid", "wait 2");

		// Questions run the clock to 19, where the maid stops it.
		string stopped = Until("MaidText", "click " + murderer.gameObject.name, "click Alibi", "wait 2", "click InterrogationBox", "wait 2");
		// The stop message appears within the same run of questions that brings the clock to 19.
		Assert.Contains("Just this once I'll tinker with the gears and stop the clock for you.", stopped);
		Assert.Equal(19, clock.turnCount);
		Do("click Maid", "wait 2");
		// One more question after the stop leaves turnCount at 19, which shows the clock really is
		// stopped.
		Ask(murderer.gameObject.name, "Alibi");
		Assert.Equal(19, clock.turnCount);
		// Nobody moved in all those turns.
		Assert.Equal(rooms, mm.suspects.Select(s => s.GetComponent<Character>().currentRoom));

		Assert.Contains("StoryText", Do("click Accuse", "click AccuseNow", "wait 5"));
		// Labels show up as "WeaponButton0NLabel: name", and with line breaks joined the name is
		// followed by a space. The capture takes the single digit N, so "WeaponButton03Label: "
		// followed by the murder weapon gives "3", and the next step clicks "WeaponButton03".
		string weaponButton = Regex.Match(Until("WeaponButton01", "click StoryBox", "click RecapBox", "wait 3"), @"WeaponButton0(\d)Label: " + mm.murderWeaponName).Groups[1].Value;
		string motiveButton = Regex.Match(Until("MotiveButton01", "click WeaponButton0" + weaponButton, "wait 4", "click RecapBox", "wait 3"), @"MotiveButton0(\d)Label: " + mm.murderMotive).Groups[1].Value;
		// "that person is" marks the screen that asks for the murderer, so the motive recap must
		// be read through before a suspect can be clicked.
		Until("that person is", "click MotiveButton0" + motiveButton, "wait 4", "click RecapBox", "wait 3");
		Assert.Contains("You explain how " + mm.murdererName + " lied about an alibi", Until("You explain how", "click StoryBox", "wait 2", "click " + murderer.gameObject.name, "wait 4", "click InterrogationBox", "wait 3"));
		Assert.Contains("Great job! You've got a knack for solving mysteries", Until("MaidText", "click StoryBox", "wait 3", "click InterrogationBox", "wait 3"));
		Assert.Contains("In each case file the nature of the mystery puzzle changes", Do("click Maid"));
		// The closing quote and the achievement banner show on the same screen, after the maid's
		// last line.
		string end = Do("click Maid", "wait 1");
		Assert.Contains("“To every problem, there is a most simple solution.”", end);
		Assert.Contains("AchievementBanner: Tutorial Completed", end);
		Assert.Equal(1, PlayerPrefs.GetInt("TutorialAchievement"));
		// The run also checks that the engine logged no errors across the whole tutorial.
		Assert.Empty(Engine.Errors);
	}
}
