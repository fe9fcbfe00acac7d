using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// The case files whose suspect puzzle gives the murderer away: each opens from its case button,
/// shows its clue where a player finds it, and a right accusation is explained by that puzzle.
/// </summary>
public class SuspectPuzzleTests
{
	static MysteryManager Mystery => GameObject.Find("GameManager").GetComponent<MysteryManager>();

	static Character Suspect(System.Func<Character, bool> which) { return Mystery.suspects.Select(t => t.GetComponent<Character>()).First(which); }

	static Character Suspect(string name) { return Suspect(c => c.name == name); }

	static Evidence ItemOf(string owner) { return Mystery.Evidence.Select(t => t.GetComponent<Evidence>()).First(e => e.belongsTo == owner); }

	/// <summary>Examines an object in a room and returns its text.</summary>
	static string Examine(Play play, string room, string thing)
	{
		return Shown(Enter(play, room, "click " + thing, "wait 1", "look", "click ExaminationBox"), "ExaminationText");
	}

	/// <summary>The last text the named object showed in this output, unwrapped.</summary>
	static string Shown(string output, string name)
	{
		var all = Regex.Matches(output, "^" + name + ": (.*(?:\n(?!\\S+[:\\]] ).*)*)", RegexOptions.Multiline);
		return all.Count == 0 ? "" : all[all.Count - 1].Groups[1].Value.Replace("\n", " ");
	}

	/// <summary>Starts the case from its button and reads the intro through.</summary>
	static Play Open(string caseFile, int seed)
	{
		var play = new Play("Lord Marple", seed);
		play.ToMenu();
		play.Do("click Play", "click CaseFile" + caseFile, "wait 7", "click StoryBox", "wait 1", "click StoryBox", "wait 1");
		return play;
	}

	/// <summary>Goes from wherever the player is into the room, then runs the commands there.</summary>
	static string Enter(Play play, string room, params string[] then)
	{
		return play.Do(new[] { "click EstateMap", "click " + room.Replace(" ", "") + "Button", "wait 2" }.Concat(then).ToArray());
	}

	/// <summary>Asks a suspect where they were, following them to their new room if they storm off.</summary>
	static string Alibi(Play play, Character suspect)
	{
		string room, shown;
		do {
			room = suspect.currentRoom;
			shown = Enter(play, room, "click " + suspect.gameObject.name, "click Alibi", "look", "click InterrogationBox", "wait 2");
		} while (suspect.currentRoom != room);
		return Shown(shown, "InterrogationText");
	}

	/// <summary>
	/// Accuses the murderer with the mystery's weapon and motive, picking the buttons by the labels
	/// the game shows, and returns the explanation that follows.
	/// </summary>
	static string Accuse(Play play)
	{
		MysteryManager mm = Mystery;
		string shown = play.Do("click Accuse", "click AccuseNow", "wait 3", "click StoryBox", "wait 5", "click RecapBox", "wait 2", "look");
		shown += play.Do("click " + Button(shown, "Weapon", mm.murderWeaponName), "wait 3", "click RecapBox", "wait 2", "click RecapBox", "wait 3", "look");
		shown += play.Do("click " + Button(shown, "Motive", mm.murderMotive), "wait 3", "click RecapBox", "wait 3", "click RecapBox", "wait 3",
			"click RecapBox", "wait 3", "click RecapBox", "wait 3", "click " + Suspect(mm.murdererName).gameObject.name, "wait 2", "click InterrogationBox", "wait 2", "look");
		return Shown(shown, "StoryText");
	}

	static string Button(string screen, string kind, string label)
	{
		return Regex.Match(screen, "(" + kind + "Button\\d+)Label: " + Regex.Escape(label) + "\n").Groups[1].Value;
	}

	[Fact]
	public void Case8MurdererClaimsToBeAloneWhereAPairSpentTheEvening()
	{
		using var play = Open("8", 1);
		MysteryManager mm = Mystery;
		Character murderer = Suspect(mm.murdererName);
		string room = murderer.alibiLocation;
		Character witness = Suspect(c => c != murderer && c.alibiLocation == room);
		Assert.Contains("in the " + room, Alibi(play, murderer));
		string pair = Alibi(play, witness);
		Assert.Contains(witness.alibi, pair);
		Assert.Contains("in the " + room, pair);
		Assert.Contains("by claiming to have been alone in the " + room + " during the murder, a location occupied by two of the other guests.", Accuse(play));
	}

	[Fact]
	public void Case3TheParadeBetraysTheLastToCallOnTheVictim()
	{
		// Per paradeScenario: the clue on the body, the murderer's telltale words, the explanation,
		// what the innocent who changed the scene says of it.
		string[][] clues = {
			new[] { "There are traces of brandy in the glass.", "pouring a brandy from the bottle", "everyone knew that the bottle of brandy was kept in the", "took the brandy bottle away" },
			new[] { "shards of broken glass", "an empty picture frame", "described the smashed portrait in the", "smashed portrait" },
			new[] { "stain on", "a great stain down the front", "clothing as being stained", "spilled my claret" } };
		for (int scenario = 0, seed = 1; scenario < 3; seed++) {
			using var play = Open("3", seed);
			MysteryManager mm = Mystery;
			if (mm.paradeScenario != scenario) continue;
			Assert.Contains(clues[scenario][0], Examine(play, mm.crimeSceneName, "deadBody"));
			// The innocents called one after another; the murderer names no time.
			Assert.Matches("just as .+ came out.*" + clues[scenario][3], Alibi(play, Suspect(c => !c.isMurderer && c.alibiNotebookData.Contains(clues[scenario][3]))));
			Assert.Contains(clues[scenario][1], Alibi(play, Suspect(mm.murdererName)));
			Assert.Contains(clues[scenario][2], Accuse(play));
			scenario++;
		}
	}

	[Fact]
	public void Case5TheSecretPassageLeadsFromTheMurderersRoomIntoTheLockedCrimeScene()
	{
		using var play = Open("5", 1);
		MysteryManager mm = Mystery;
		Character murderer = Suspect(mm.murdererName);
		string from = murderer.alibiLocation;
		Assert.Contains("in the " + from, Alibi(play, murderer));
		Assert.DoesNotContain("SecretPassage", Enter(play, mm.crimeSceneName, "look"));
		string found = Enter(play, from, "look", "click SecretPassage", "wait 2", "look", "click SecretPassageBox");
		Assert.Equal("You have discovered a secret passage to the " + mm.crimeSceneName + "!", Shown(found, "SecretPassageText"));
		string through = play.Do("click SecretPassage", "wait 3", "look");
		Assert.Contains(mm.crimeSceneName.Replace(" ", "") + "Name: " + mm.crimeSceneName, through);
		Assert.Contains("deadBody", through);
		Assert.Equal("Secret Passage Used", Shown(through, "AchievementBanner"));
		Assert.Equal(1, PlayerPrefs.GetInt("SecretPassageAchievement"));
		Assert.Contains("only the murderer, " + mm.murdererName + ", had access to the secret passage.", Accuse(play));
	}

	[Fact]
	public void Case10TheMurderersItemLiesInTheCrimeSceneAndTheBodyWasMoved()
	{
		using var play = Open("10", 1);
		MysteryManager mm = Mystery;
		Evidence item = ItemOf(mm.murdererName);
		Assert.NotEqual(mm.crimeSceneName, mm.bodyLocation);
		string notes = Enter(play, mm.bodyLocation, "click deadBody", "wait 1", "click ExaminationBox", "click Notebook", "look", "click Notebook");
		Assert.Contains("body was found in the " + mm.bodyLocation + ", but was killed elsewhere.", Shown(notes, "NotebookText"));
		Assert.Contains(mm.murdererName, Examine(play, mm.crimeSceneName, item.name));
		Assert.DoesNotContain(mm.crimeSceneName, Alibi(play, Suspect(mm.murdererName)));
		Assert.Contains("proven by the " + item.name + " left behind in the " + mm.crimeSceneName + ".", Accuse(play));
	}

	[Fact]
	public void Case11SomeoneElseLiesForTheMurderer()
	{
		for (int option = 0, seed = 1; option < 2; seed++) {
			using var play = Open("11", seed);
			MysteryManager mm = Mystery;
			if (mm.puzzleOption != option) continue;
			Character partner = Suspect(Suspect(mm.murdererName).alibi);
			if (option == 0) {
				// The accomplice backs the murderer's story, but dropped an item somewhere else.
				Evidence item = ItemOf(partner.name);
				Assert.Contains(mm.murdererName, Alibi(play, partner));
				Assert.NotEqual(partner.alibiLocation, item.currentRoom);
				Assert.Contains(partner.name, Examine(play, item.currentRoom, item.name));
				Assert.Contains(partner.name + " accidentally dropped their " + item.name + " behind", Accuse(play));
			}
			else {
				// The named partner was with someone else; an observer claims to have heard the two.
				Character observer = Suspect(c => c.alibi == "observer");
				Assert.DoesNotContain(mm.murdererName, Alibi(play, partner));
				Assert.Contains("hear " + mm.murdererName + " and " + partner.name, Alibi(play, observer));
				Assert.Contains("convinced " + observer.name + " to lie", Accuse(play));
			}
			option++;
		}
	}
}
