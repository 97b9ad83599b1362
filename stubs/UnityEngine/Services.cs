// Stand-in for the Unity engine's services: Time, Input, Application, Screen, SleepTimeout,
// PlayerPrefs and WaitForSeconds, with only what the game's scripts and the example use. What a player
// would see is printed: `url: ...` on OpenURL, `quit` on Quit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>0.02 s × timeScale, fixed for the frame.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum KeyCode { Escape, Space, UpArrow, DownArrow }

	public enum TouchPhase { Moved }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	/// <summary>
	/// Fed by the example through Engine: no touches.
	/// </summary>
	public static class Input
	{
		static readonly Dictionary<KeyCode, string> names = new Dictionary<KeyCode, string> {
			{ KeyCode.Escape, "escape" }, { KeyCode.Space, "space" }, { KeyCode.UpArrow, "up" }, { KeyCode.DownArrow, "down" } };

		public static Vector3 mousePosition { get { return Engine.mousePosition; } }

		public static int touchCount { get { return 0; } }

		public static Touch GetTouch(int index) { return new Touch(); }

		public static float GetAxis(string axisName) { return axisName == "Mouse X" ? Engine.mouseX : 0; }

		public static bool GetKeyDown(string name) { return Engine.keysDown.Contains(name); }

		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(KeyName(key)); }

		public static bool GetMouseButton(int button) { return button == 0 && Engine.mouseHeld; }

		internal static string KeyName(KeyCode key) { return names[key]; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Carried out at the end of the frame; the last request of a frame wins.</summary>
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }

		public static void OpenURL(string url) { Console.WriteLine("url: " + url); }

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		internal static int width = 854, height = 480;

		public static int sleepTimeout;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	/// <summary>
	/// Int values, kept with their type as Unity keeps each type apart, in PlayerPrefs.txt beside the running program, rewritten on
	/// each change.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, (string type, string value)> values;

		static Dictionary<string, (string type, string value)> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, (string, string)>();
				if (File.Exists(file))
					foreach (var line in File.ReadAllLines(file))
					{
						var parts = line.Split('\t');
						values[parts[1]] = (parts[0], parts[2]);
					}
			}
			return values;
		}

		static void Save()
		{
			File.WriteAllLines(file, values.Select(v => v.Value.type + "\t" + v.Key + "\t" + v.Value.value));
		}

		public static int GetInt(string key)
		{
			return Values().TryGetValue(key, out var v) && v.type == "int" ? int.Parse(v.value) : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = ("int", value.ToString());
			Save();
		}

		public static void DeleteAll()
		{
			Values().Clear();
			Save();
		}
	}
}
