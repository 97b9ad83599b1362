using System;
using UnityEngine;

/// <summary>
/// The start: plays the part of Unity's player. Loads Boot, or the scene named on the command line,
/// then carries out the player's commands read from standard input.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		Engine.LoadScene(args.Length > 0 ? args[0] : "Boot");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Commands.Run(line);
	}
}
