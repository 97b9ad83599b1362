/*
 * Boots the game. Start sets an 854x480 fullscreen resolution, keeps this object across scenes,
 * stops the screen from sleeping and reads the saved level and money. It then waits 2 s, asks the
 * object named "Ads" to show a banner, and loads a scene chosen from the level. The static fields
 * hold global state that other scripts read.
 */
using System.Collections;
using UnityEngine;
using System;
[System.Serializable]
public class Controller : MonoBehaviour
{
	public static bool can_play;
	public static int level = 1;
	public static float money = 8000000.0f;
	public static bool paused;

	public Controller()
	{
	}
	public virtual IEnumerator Start()
	{
		Screen.SetResolution(854, 480, true);
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		GetInt();
		yield return new WaitForSeconds(2);
		GameObject.Find("Ads").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);
		Application.LoadLevel("Level_01");
		// Levels 1 to 20 cycle through four scenes: level n loads Level_0((n - 1) mod 4 + 1). For
		// example, level 7 gives (6 mod 4) + 1 = 3, so it loads Level_03. A level outside 1 to 20
		// matches no branch.
		if (level == 1)
		{
			Application.LoadLevel("Level_01");
		}
		if (level == 2)
		{
			Application.LoadLevel("Level_02");
		}
		if (level == 3)
		{
			Application.LoadLevel("Level_03");
		}
		if (level == 4)
		{
			Application.LoadLevel("Level_04");
		}
		if (level == 5)
		{
			Application.LoadLevel("Level_01");
		}
		if (level == 6)
		{
			Application.LoadLevel("Level_02");
		}
		if (level == 7)
		{
			Application.LoadLevel("Level_03");
		}
		if (level == 8)
		{
			Application.LoadLevel("Level_04");
		}
		if (level == 9)
		{
			Application.LoadLevel("Level_01");
		}
		if (level == 10)
		{
			Application.LoadLevel("Level_02");
		}
		if (level == 11)
		{
			Application.LoadLevel("Level_03");
		}
		if (level == 12)
		{
			Application.LoadLevel("Level_04");
		}
		if (level == 13)
		{
			Application.LoadLevel("Level_01");
		}
		if (level == 14)
		{
			Application.LoadLevel("Level_02");
		}
		if (level == 15)
		{
			Application.LoadLevel("Level_03");
		}
		if (level == 16)
		{
			Application.LoadLevel("Level_04");
		}
		if (level == 17)
		{
			Application.LoadLevel("Level_01");
		}
		if (level == 18)
		{
			Application.LoadLevel("Level_02");
		}
		if (level == 19)
		{
			Application.LoadLevel("Level_03");
		}
		if (level == 20)
		{
			Application.LoadLevel("Level_04");
		}
		yield break;
	}

	public virtual void GetInt()
	{
		// PlayerPrefs.GetInt returns 0 when the key is missing, so a fresh install is mapped to
		// level 1 below.
		level = PlayerPrefs.GetInt("level");
		if (level == 0)
		{
			level = 1;
		}
		// Money is saved as an int. When nothing is saved, this load replaces the float default
		// with 0.
		money = PlayerPrefs.GetInt("money");
	}

}
