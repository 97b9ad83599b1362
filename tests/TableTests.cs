/*
 * Exercises the end-of-race score tables and the pause menu. It covers the bonus and level advance
 * on a win or a loss, the Next, Restart, Shop and Main menu buttons with their delayed scene loads
 * and ad, and time stopping under pause. Loads counts the scene-load lines logged in Play.Output.
 */
using UnityEngine;
using Xunit;

public class TableTests
{
	static int Loads(string scene)
	{
		// With one "scene: Level_01" in the log the split gives two pieces, so one load.
		return Play.Output.Split("scene: " + scene).Length - 1;
	}

	[Fact]
	public void Winning_table_pays_the_bonus_saves_the_score_and_Next_opens_the_next_levels_track()
	{
		Play.Race();
		// After 32 s the finish has brought up ScoreTable_Next.
		Play.Do("wait 32");
		Assert.True(Play.Find("ScoreTable_Next"));
		// A win from level 1 pays 5000, saves the money and a score of 1, and raises
		// Controller.level to 2.
		Assert.Equal(5000, Controller.money);
		Assert.Equal(5000, PlayerPrefs.GetInt("money"));
		Assert.Equal(1, PlayerPrefs.GetInt("score"));
		Assert.Equal(2, Controller.level);
		// Next still shows scene 1 at 0.16 s and reaches scene 2 by 0.2 s. MoreGames logs a market
		// url, Ranking shows the leaderboard, and no ad is shown on this path.
		Play.Do("click ScoreTable_Next MoreGames", "click ScoreTable_Next Ranking", "click ScoreTable_Next Next", "wait 0.16");
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		Assert.Equal(1, Application.loadedLevel);
		Play.Do("wait 0.04");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Contains("url: market://", Play.Output);
		Assert.Contains("leaderboard shown", Play.Output);
		Assert.DoesNotContain("ads: ad shown", Play.Output);
	}

	[Fact]
	public void Only_a_win_advances_the_level_and_a_loss_pays_the_smaller_bonus()
	{
		Play.Track(() => PlayerPrefs.SetInt("level", 2));
		var checkpoint = Play.Find("CheckPoint_Final").GetComponent<CheckPoint_Final>();
		Object.Instantiate(checkpoint.scoretable_restart);
		Play.Do("wait 0.2");
		// From level 2 the losing table pays 1000 and keeps the level. The winning table then adds
		// 5000 for 6000 saved, saves a score of 2 and raises the level to 3.
		Assert.Equal(1000, Controller.money);
		Assert.Equal(2, Controller.level);
		Object.Instantiate(checkpoint.scoretable_next);
		Play.Do("wait 0.2");
		Assert.Equal(6000, PlayerPrefs.GetInt("money"));
		Assert.Equal(2, PlayerPrefs.GetInt("score"));
		Assert.Equal(3, Controller.level);
	}

	[Fact]
	public void Restart_shows_an_ad_then_reloads_the_track_and_the_Shop_button_opens_the_shop()
	{
		Play.Track();
		Object.Instantiate(Play.Find("Player").GetComponent<Player>().scoretable_restart);
		// The ad comes between 0.3 and 0.45 s after Restart, and the second load of Level_01 only
		// by 0.55 s, so the reload follows the ad.
		Play.Do("click ScoreTable_Restart Restart", "wait 0.3");
		Assert.DoesNotContain("ads: ad shown", Play.Output);
		Play.Do("wait 0.15");
		Assert.Contains("ads: ad shown", Play.Output);
		Assert.Equal(1, Loads("Level_01"));
		Play.Do("wait 0.1");
		Assert.Equal(2, Loads("Level_01"));
		Object.Instantiate(Play.Find("Player").GetComponent<Player>().scoretable_restart);
		// The restart table's Shop button opens scene 5 with no wait.
		Play.Do("click ScoreTable_Restart Shop");
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void Pause_stops_time_and_play_Play_resumes_and_Main_menu_reopens_the_tracks_menu()
	{
		Play.Race();
		Play.Do("wait 1", "click button_pause Pause");
		// The z position read right after Pause must stay unchanged through a second of waiting
		// while timeScale is 0.
		var z = Play.Find("Player").transform.position.z;
		Assert.Equal(0, Time.timeScale);
		Assert.False(Controller.can_play);
		Assert.True(Controller.paused);
		Play.Do("wait 1");
		Assert.Equal(z, Play.Find("Player").transform.position.z);
		Play.Do("click Canvas_Pause Play", "wait 0.5");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Controller.can_play);
		Assert.False(Controller.paused);
		Assert.False(Play.Find("Canvas_Pause"));
		// After Play, half a second moves the player more than 5 units forward, with no crash.
		Assert.True(Play.Find("Player").transform.position.z > z + 5);
		Assert.False(Player.crashed);
		// Main menu from the pause restores timeScale 1, clears paused, reloads Level_01 and shows
		// Canvas_MainMenu.
		Play.Do("click button_pause Pause", "click Canvas_Pause MainMenu", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Controller.paused);
		Assert.Equal(2, Loads("Level_01"));
		Assert.True(Play.Find("Canvas_MainMenu"));
	}
}
