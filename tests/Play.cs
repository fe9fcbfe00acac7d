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

	public Play(int seed = 1)
	{
		File.Delete(prefs);
		PlayerPrefs.FilePath = prefs;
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

	/// <summary>A restart of the player on the same saved prefs.</summary>
	public void Restart() { Driver.Boot(); }

	public void Dispose() { File.Delete(prefs); }
}
