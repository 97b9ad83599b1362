using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the example does, each test as a new run of the program: the engine, the game's
/// statics and the saved prefs start afresh, then the scene loads and the player's commands follow.
/// </summary>
public static class Play
{
	static bool registered;
	static StringWriter output;

	public static void Start(string scene = "Boot", Action saved = null)
	{
		if (!registered)
			Scenes.Register();
		registered = true;
		Engine.Reset();
		foreach (var type in typeof(Controller).Assembly.GetTypes())
			type.TypeInitializer?.Invoke(null, null);
		PlayerPrefs.DeleteAll();
		saved?.Invoke();
		Console.SetOut(output = new StringWriter());
		Engine.LoadScene(scene);
	}

	public static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Commands.Run(command);
	}

	/// <summary>What the run printed.</summary>
	public static string Output { get { return output.ToString(); } }
}
