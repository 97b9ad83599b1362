/*
 * Plays a track from the main menu through the countdown, driving, turbo, crashes, rivals, traffic
 * and the finish. Each test is a fresh run from Play.Track or Play.Race, checked through statics,
 * found objects and printed lines. Waits add up within a test, and Race has already waited 4.1 s
 * after Play.
 */
using UnityEngine;
using Xunit;

public class RaceTests
{
	[Fact]
	public void Main_menu_links_out_quits_on_Escape_and_Play_starts_the_run_in_place()
	{
		Play.Track();
		// MoreGames, Ranking and Escape only print here; the run goes on, so Play can still be
		// clicked after the quit line.
		Play.Do("click Canvas_MainMenu MoreGames", "click Canvas_MainMenu Ranking", "key Escape");
		Assert.Contains("url: market://", Play.Output);
		Assert.Contains("leaderboard shown", Play.Output);
		Assert.Contains("quit", Play.Output);
		Play.Do("click Canvas_MainMenu Play");
		Assert.Contains("ads: banner hidden", Play.Output);
		Assert.True(Play.Find("CountDown"));
		Assert.True(Play.Find("Position"));
		Assert.False(Play.Find("Level"));
		Assert.False(Play.Find("Canvas_MainMenu"));
		// Play keeps the loaded scene: the level index stays 1.
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Countdown_steps_each_second_then_shows_the_buttons_starts_play_and_fades_its_sound()
	{
		Play.Track();
		Play.Do("click Canvas_MainMenu Play", "wait 0.5");
		// From 0.5 s after Play each second shows the next step while play is still off; after the
		// fourth wait, 4.5 s in, the pause button and play are on.
		foreach (var step in new[] { "Count_3", "Count_2", "Count_1", "Count_GO" })
		{
			Assert.True(Play.Find(step));
			Assert.False(Controller.can_play);
			Play.Do("wait 1");
		}
		Assert.True(Play.Find("button_pause"));
		Assert.True(Controller.can_play);
		Play.Do("wait 1.2");
		Assert.Equal(0, Play.Find("CountDown").GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void Car_speeds_up_steers_with_the_held_mouse_and_the_camera_rides_along()
	{
		Play.Race();
		var car = Play.Find("Player");
		Play.Do("wait 1");
		// Speed is expected at 21–22.5 after 1 s and just over 80 by 4 s.
		Assert.InRange(Player.speed, 21, 22.5f);
		Play.Do("wait 3");
		Assert.InRange(Player.speed, 80, 80.5f);
		Play.Do("mouse 400 100", "hold", "steer 1", "wait 0.5");
		Assert.True(car.transform.position.x > 1);
		Assert.True(car.GetComponent<Player>().player_object.transform.localRotation.z < 0);
		// The camera rig stays 8 behind the car in z, to one decimal place.
		Assert.Equal(car.transform.position.z - 8, Play.Find("camera_point").transform.position.z, 1);
		// Lifting the car 3 up is expected to print the jump sound within 0.1 s.
		car.transform.position = new Vector3(0, 3, car.transform.position.z);
		Play.Do("wait 0.1");
		Assert.Contains("sound: jump", Play.Output);
	}

	[Fact]
	public void Turbo_boosts_speed_and_view_spawns_flames_and_boosts_the_rivals()
	{
		Play.Race();
		Play.Do("wait 4", "click Player Turbo", "click Challenger Turbo");
		Assert.Contains("sound: turbo", Play.Output);
		Play.Do("wait 1");
		Assert.InRange(Player.turbo_qty, 7.5f, 8.5f);
		Assert.True(Player.speed > 95);
		Assert.True(Camera.main.fieldOfView > 69);
		Assert.Equal("TurboEffectEmitter", Play.Find("Turbo_Flame").transform.parent.name);
		Assert.True(Challengers.turbo);
		// Rival turbo is on 1 s after the clicks and off by 4.1 s; by 8.1 s the player's turbo is
		// spent and the view is back to 60.
		Play.Do("wait 3.1");
		Assert.False(Challengers.turbo);
		Play.Do("wait 4");
		Assert.Equal(0, Player.turbo_qty, 1);
		Assert.Equal(60, Camera.main.fieldOfView, 0);
	}

	[Fact]
	public void Crash_stops_the_car_and_play_and_the_restart_opens_the_track_with_play_off()
	{
		Play.Race();
		Play.Do("wait 3");
		// A stopped traffic car 6 ahead in lane 0 crashes the player within 0.1 s.
		Play.Block(Play.Find("Player"), 0, 6);
		Play.Do("wait 0.1");
		Assert.True(Player.crashed);
		Assert.False(Controller.can_play);
		Assert.Contains("sound: crash", Play.Output);
		Assert.True(Play.Find("Explosion"));
		var rig = Play.Find("camera_point").transform.position.z;
		Play.Do("wait 0.5");
		Assert.True(Play.Find("camera_point").transform.position.z > rig);
		Assert.False(Play.Find("ScoreTable_Restart"));
		Play.Do("wait 0.5");
		// The restart table appears between 0.6 and 1.1 s after the crash.
		Assert.True(Play.Find("ScoreTable_Restart"));
		Play.Do("click ScoreTable_Restart Restart", "wait 0.6");
		// Slicing from the last ad line checks that the reload comes after it; with no ad line
		// LastIndexOf gives -1 and the slice throws.
		Assert.Contains("scene: Level_01", Play.Output[Play.Output.LastIndexOf("ads: ad shown")..]);
		Play.Do("wait 5");
		// Five seconds after the restart the car is still at z 0 with the level number up, so play
		// has not started by itself.
		Assert.Equal(0, Play.Find("Player").transform.position.z, 1);
		Assert.True(Play.Find("Level_Number"));
	}

	[Fact]
	public void Rival_races_to_its_level_top_speed_spins_its_wheels_and_crashes_when_blocked()
	{
		Play.Race(() => PlayerPrefs.SetInt("level", 3));
		var rival = Play.Find("Challenger");
		Assert.Equal(1, Play.Count("Challenger"));
		Play.Do("wait 10");
		Assert.InRange(rival.GetComponent<Challengers>().speed, 60.9f, 61.2f);
		Assert.NotEqual(0, rival.transform.GetChild(0).localRotation.x);
		// A second Race is a fresh run without the saved level, so the rival found next is new.
		Play.Race();
		Play.Do("wait 1");
		Play.Block(Play.Find("Challenger"), -4.83f, 6);
		Play.Do("wait 0.3");
		Assert.Contains("Challenger Crashed", Play.Output);
		Assert.Equal("Challenger", Play.Find("Fire").transform.parent.name);
	}

	[Fact]
	public void More_rivals_come_160_ahead_every_5_seconds_up_to_the_racers_read_at_start()
	{
		Play.Start();
		// Set after Start resets the statics, so the value stands when play starts.
		Position_Controller.position = 4;
		Play.Do("wait 2.1", "click Canvas_MainMenu Play", "wait 4.1");
		Assert.Equal(1, Challenger_Creator.challengers_created);
		// Waits frame by frame, at most 300 × 0.02 = 6 s, for the second rival.
		for (int frames = 0; Challenger_Creator.challengers_created < 2 && frames < 300; frames++)
			Play.Do("wait 0.02");
		var newest = Engine.objects.FindLast(g => g.name == "Challenger").transform.position;
		Assert.InRange(newest.z - Play.Find("Player").transform.position.z, 158, 161);
		Assert.Contains(newest.x, new[] { -9.94f, -4.83f, 0, 5.03f, 9.78f });
		Assert.DoesNotContain("NullReferenceException", Play.Output);
		Play.Do("wait 15");
		// Fifteen seconds would allow three more at one per 5 s, yet with position 4 the count
		// stays at 3.
		Assert.Equal(3, Challenger_Creator.challengers_created);
	}

	[Fact]
	public void Position_shows_second_behind_the_rival_and_first_once_passed()
	{
		Play.Track();
		Play.Do("click Canvas_MainMenu Play", "wait 2.2");
		Assert.Equal("position_02", Play.Find("Position").GetComponent<UnityEngine.UI.Image>().sprite.name);
		Play.Do("wait 6");
		Assert.Equal("position_01", Play.Find("Position").GetComponent<UnityEngine.UI.Image>().sprite.name);
	}

	[Fact]
	public void Position_text_has_its_ordinal_suffix()
	{
		Play.Track();
		var table = Play.Find("Player").GetComponent<Player>().scoretable_restart;
		foreach (var (position, text) in new[] { (1, "1st"), (2, "2nd"), (3, "3rd"), (4, "4th") })
		{
			Position_Controller.position = position;
			var clone = Object.Instantiate(table);
			Play.Do("wait 0.02");
			Assert.Equal(text, Play.Find("Position_Text").GetComponent<UnityEngine.UI.Text>().text);
			// Destroy only queues; the frame's wait lets it land, so the next Find skips the old
			// clone, as Find returns only active, undestroyed objects.
			Object.Destroy(clone);
			Play.Do("wait 0.02");
		}
	}

	[Fact]
	public void Traffic_comes_ahead_at_20_is_removed_behind_and_a_crashed_car_stops()
	{
		Play.Race();
		Assert.Equal(3, Play.Count("Scenery"));
		Play.Do("wait 6");
		var player = Play.Find("Player").transform.position.z;
		var ahead = Engine.objects.FindLast(g => g.name == "Traffic");
		Assert.Equal(5.03f, ahead.transform.position.x, 2);
		Assert.InRange(ahead.transform.position.z - player, 100, 210);
		// The stub controller's velocity is the step over deltaTime, so about 20 here means 0.4
		// per 0.02 s frame.
		Assert.InRange(ahead.GetComponent<CharacterController>().velocity.z, 19, 21);
		Assert.Equal(0, Play.Count("Scenery"));
		var car = Play.Find("Traffic");
		Play.Do("click Traffic Crash");
		Assert.Equal(0, car.GetComponent<CharacterController>().velocity.z);
		Play.Do("wait 10");
		// After 10 s no active traffic remains more than 40 behind the player.
		Assert.DoesNotContain(Engine.objects, g => g.name == "Traffic" && g.activeInHierarchy && g.transform.position.z < Play.Find("Player").transform.position.z - 40);
	}

	[Fact]
	public void Finish_stops_play_brakes_the_cars_and_shows_the_next_table_when_first()
	{
		Play.Race();
		Assert.Equal(2300, Play.Find("CheckPoint_Final").transform.position.z);
		// The finish at z 2300 is reached within 36.1 s of Play.
		Play.Do("wait 32");
		Assert.Contains("sound: finish", Play.Output);
		Assert.True(CheckPoint_Final.finished);
		Assert.False(Controller.can_play);
		Play.Do("wait 3");
		Assert.Equal(0, Player.speed);
		Assert.Equal(0, Play.Find("Challenger").GetComponent<Challengers>().speed);
		Assert.True(Play.Find("ScoreTable_Next"));
		Assert.False(Player.crashed);
		Assert.DoesNotContain("Challenger Crashed", Play.Output);
	}
}
