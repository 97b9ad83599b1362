/*
 * Boots fresh runs through Play and checks what the boot scene hands on: when it jumps to a track,
 * which track a saved level gives, the money and tester flags carried into Controller, and the ad
 * calls read back from the printed output.
 */
using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void Boot_opens_the_saved_levels_track_with_the_saved_money_keeping_the_controller()
	{
		Play.Start("Boot", () => { PlayerPrefs.SetInt("level", 6); PlayerPrefs.SetInt("money", 1234); });
		// The track opens between 1.9 and 2.1 s: level 0 is still loaded at 1.9 s and the saved
		// level's track at 2.1 s.
		Play.Do("wait 1.9");
		Assert.Equal(0, Application.loadedLevel);
		Play.Do("wait 0.2");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(6, Controller.level);
		Assert.Equal(1234, Controller.money);
		Assert.True(Play.Find("Controller"));
		Assert.Contains("ads: banner shown", Play.Output);
	}

	[Fact]
	public void Levels_cycle_through_the_four_tracks()
	{
		// The pairs fit track = (level − 1) mod 4 + 1: level 5 gives 4 mod 4 + 1 = 1, and level 20
		// gives 19 mod 4 + 1 = 4.
		foreach (var (level, track) in new[] { (1, 1), (4, 4), (5, 1), (20, 4) })
		{
			Play.Track(() => PlayerPrefs.SetInt("level", level));
			Assert.Equal(track, Application.loadedLevel);
		}
	}

	[Fact]
	public void Tester_flags_reset_the_prefs_and_add_money_one_second_after_start()
	{
		Play.Start("Boot", () => PlayerPrefs.SetInt("level", 3));
		Play.Do("set Tester resert_vars true", "set Tester add_money_small true", "set Tester add_money_big true", "wait 0.9");
		// With all three flags set, money is still 0 at 0.9 s and 8860000 by 1.1 s, when the saved
		// level has also been cleared.
		Assert.Equal(0, Controller.money);
		Play.Do("wait 0.2");
		Assert.Equal(8860000, Controller.money);
		Assert.Equal(0, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void Interstitial_is_loaded_shown_after_three_seconds_and_the_next_loaded()
	{
		Play.Start();
		Play.Do("wait 3");
		Assert.Equal("ads: interstitial loaded", Play.Output.Trim().Split('\n')[1].Trim());
		Play.Do("wait 2");
		// Replace drops the \r that Console.WriteLine adds where the newline is \r\n, so the
		// \n-joined sequence matches on any platform.
		Assert.Contains("ads: interstitial loaded\nads: banner shown\nscene: Level_01\nads: banner shown\nsound: music_01\nads: interstitial shown\nads: interstitial loaded", Play.Output.Replace("\r", ""));
		// Opening the restart table by hand is expected to show the loaded interstitial and load
		// the next within 1.3 s, as the last lines printed.
		Object.Instantiate(Play.Find("Player").GetComponent<Player>().scoretable_restart);
		Play.Do("wait 1.3");
		Assert.EndsWith("ads: interstitial shown\nads: interstitial loaded\n", Play.Output.Replace("\r", ""));
	}
}
