// Stand-in for the Unity player: starts the game at the Splash scene and plays it from standard
// input, one command a line (see Driver).
using System;

public static class Program
{
	public static void Main()
	{
		Driver.Boot();
		string line;
		while ((line = Console.ReadLine()) != null && Driver.Command(line)) { }
	}
}
