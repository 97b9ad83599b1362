/*
 * Carries out one line of scripted player input: the first space-separated word picks the command,
 * and blank lines or lines starting with # are skipped. Only wait, click and key run frames.
 * Mouse, hold, release and steer just set Engine input fields, which later frames read.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's commands, one a line: wait, click, key, mouse, hold, release, steer, set, show.
/// </summary>
public static class Commands
{
	public static void Run(string line)
	{
		var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
			return;
		switch (words[0])
		{
			case "wait":
				// At 0.02 s a frame, wait 1 runs 50 frames, or fewer if quit gets set.
				for (int i = (int)Math.Round(Number(words[1]) / 0.02f); i > 0 && !Engine.quit; i--)
					Engine.Frame();
				break;
			case "click":
				var target = GameObject.Find(words[1]);
				if (target)
					target.SendMessage(words[2], SendMessageOptions.RequireReceiver);
				else
					Console.WriteLine("no active object " + words[1]);
				Engine.Frame();
				break;
			case "key":
				// keysDown is cleared at the end of Frame, so the key counts as pressed for
				// exactly the one frame run next.
				Engine.keysDown.Add(Input.KeyName(Enum.Parse<KeyCode>(words[1])));
				Engine.Frame();
				break;
			case "mouse":
				Engine.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
				break;
			case "hold":
			case "release":
				Engine.mouseHeld = words[0] == "hold";
				break;
			case "steer":
				Engine.mouseX = Number(words[1]);
				break;
			case "set":
				Set(words[1], words[2], words[3]);
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("unknown command " + words[0]);
				break;
		}
	}

	static float Number(string s)
	{
		// InvariantCulture makes 0.5 parse with a dot whatever the machine's locale.
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The inspector: sets a public bool, int or float field of a component on the active object.
	/// </summary>
	static void Set(string objectName, string fieldName, string value)
	{
		var target = GameObject.Find(objectName);
		// This takes the first component whose type has a public field of that name. With no
		// object found, found is the default pair, and its null field leads to the message.
		var found = target ? target.components.Select(c => (c, f: c.GetType().GetField(fieldName))).FirstOrDefault(p => p.f != null) : default;
		if (found.f == null)
			Console.WriteLine("no field " + fieldName + " on " + objectName);
		else
			found.f.SetValue(found.c, Convert.ChangeType(value, found.f.FieldType, CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// The scene, then each active object with a Text, GUIText, Image, CharacterController or Camera.
	/// </summary>
	static void Show()
	{
		Console.WriteLine("on screen: " + Engine.sceneName);
		foreach (var g in Engine.objects.Where(g => g.activeInHierarchy))
		{
			// Only the first kind in this order is reported, so an object with both a Text and a
			// Camera shows its text.
			var what = g.GetComponent<Text>() ? "text \"" + g.GetComponent<Text>().text + "\""
				: g.GetComponent<GUIText>() ? "text \"" + g.GetComponent<GUIText>().text + "\""
				: g.GetComponent<Image>() ? "sprite " + (g.GetComponent<Image>().sprite ? g.GetComponent<Image>().sprite.name : "none")
				: g.GetComponent<CharacterController>() ? "speed " + g.GetComponent<CharacterController>().velocity.magnitude.ToString("F1")
				: g.GetComponent<Camera>() ? "fieldOfView " + g.GetComponent<Camera>().fieldOfView.ToString("F1")
				: null;
			if (what != null)
				Console.WriteLine(g.name + " " + g.transform.position + " " + what);
		}
	}
}
