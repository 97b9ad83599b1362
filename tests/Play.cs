using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the example does, each test as a new run of the program: the engine, the game's
/// statics (as they stood before the first run) and the saved prefs start afresh, then the scene loads and the player's commands follow.
/// </summary>
public static class Play
{
	static List<(FieldInfo field, object value)> fresh;
	static StringWriter output;

	public static void Start(string scene = "Boot", Action saved = null)
	{
		if (fresh == null)
		{
			Scenes.Register();
			fresh = new List<(FieldInfo, object)>();
			foreach (var type in typeof(Controller).Assembly.GetTypes())
			{
				RuntimeHelpers.RunClassConstructor(type.TypeHandle);
				foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!field.IsLiteral && !field.IsInitOnly)
						fresh.Add((field, field.GetValue(null)));
			}
		}
		foreach (var (field, value) in fresh)
			field.SetValue(null, value);
		Engine.Reset();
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

	/// <summary>Boot, then the saved level's track once Controller opens it.</summary>
	public static void Track(Action saved = null)
	{
		Start("Boot", saved);
		Do("wait 2.1");
	}

	/// <summary>The track, Play on the main menu, and the countdown to the start of play.</summary>
	public static void Race(Action saved = null)
	{
		Track(saved);
		Do("click Canvas_MainMenu Play", "wait 4.1");
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	/// <summary>How many active objects have the name.</summary>
	public static int Count(string name)
	{
		return Engine.objects.Count(g => g.name == name && g.activeInHierarchy);
	}

	/// <summary>Puts a stopped car of the track's traffic in lane x, dz ahead of the object.</summary>
	public static void Block(GameObject ahead_of, float x, float dz)
	{
		var car = Find("Traffic");
		car.SendMessage("Crash", SendMessageOptions.RequireReceiver);
		car.transform.position = new Vector3(x, 0.5f, ahead_of.transform.position.z + dz);
	}

	/// <summary>What the run printed.</summary>
	public static string Output { get { return output.ToString(); } }
}
