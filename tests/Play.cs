using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the player's own commands, with its own saved-prefs file.</summary>
public class Play : IDisposable
{
	public readonly List<string> Screen = new List<string>();
	readonly string prefs = Path.GetTempFileName();

	/// <summary>A new player; with a name, one who has answered the invitation before.</summary>
	public Play(string playerName = null, int seed = 1)
	{
		File.Delete(prefs);
		PlayerPrefs.FilePath = prefs;
		if (playerName != null)
		{
			PlayerPrefs.SetString("playerName", playerName);
			PlayerPrefs.SetString("playerFirstName", playerName.Split(' ')[0]);
		}
		UnityEngine.Random.InitState(seed);
		Engine.Screen = Screen.Add;
		Driver.Boot();
	}

	/// <summary>Runs the commands and returns what they put on the screen.</summary>
	public string Do(params string[] commands)
	{
		int from = Screen.Count;
		foreach (var c in commands) Driver.Command(c);
		return string.Join("\n", Screen.Skip(from));
	}

	/// <summary>Waits through the splash and the menu's opening.</summary>
	public string ToMenu() { return Do("wait 19"); }

	public string Look() { return Do("look"); }

	/// <summary>A restart of the player on the same saved prefs.</summary>
	public void Restart() { Driver.Boot(); }

	public void Dispose() { File.Delete(prefs); }
}
