/*
 * Checks the HUD and view on a track: the money and level texts, a tutorial that a low tap leaves
 * and a high tap ends, the progress bar sliding from y 400 to 348 when play starts, the
 * curved-world bend and the barrier detector.
 */
using UnityEngine;
using UnityEngine.UI;
using VacuumShaders.CurvedWorld;
using Xunit;

public class HudTests
{
	static string Text(string name)
	{
		return Play.Find(name).GetComponent<Text>().text;
	}

	[Fact]
	public void Hud_shows_money_and_level_until_play_then_slides_the_bar_animates_and_a_high_tap_ends_the_tutorial()
	{
		Play.Track(() => { PlayerPrefs.SetInt("money", 777); PlayerPrefs.SetInt("level", 2); });
		Assert.Equal("777", Text("Money"));
		Assert.Equal("Level: 2", Text("Level"));
		Assert.Equal("2", Text("Level_Number"));
		// A tap at y 100 leaves the tutorial up; the tap at y 300 later removes it within two
		// frames.
		Play.Do("mouse 300 100", "hold", "wait 0.1", "release");
		Assert.True(Play.Find("Tutorial"));
		Play.Do("click Canvas_MainMenu Play", "wait 3.9");
		Assert.True(Play.Find("Level_Number"));
		Assert.Equal(400, Play.Find("Progress_Bar").transform.localPosition.y);
		Assert.DoesNotContain("animation: Speed_Lines playing", Play.Output);
		// At 3.9 s after Play play has not begun; by 4.3 s the level number is gone, the bar has
		// slid and the speed lines play.
		Play.Do("wait 0.4");
		Assert.False(Play.Find("Level_Number"));
		Assert.Equal(348, Play.Find("Progress_Bar").transform.localPosition.y);
		Assert.Contains("animation: Speed_Lines playing", Play.Output);
		Play.Do("mouse 300 300", "hold", "wait 0.04");
		Assert.False(Play.Find("Tutorial"));
	}

	[Fact]
	public void Curved_world_bends_above_speed_40_around_the_player()
	{
		Play.Race();
		var curved = Play.Find("CurvedWorld").GetComponent<CurvedWorld_Controller>();
		Assert.Equal(Play.Find("Player").transform, curved.pivotPoint);
		Play.Do("wait 1.5");
		// No bend 1.5 s into the race; by 4.5 s both bend values are set, with Y between 0.1 and
		// 0.3 in size.
		Assert.Equal(0, curved._V_CW_Bend_Y);
		Play.Do("wait 3");
		Assert.NotEqual(0, curved._V_CW_Bend_X);
		Assert.InRange(Mathf.Abs(curved._V_CW_Bend_Y), 0.1f, 0.3f);
	}

	[Fact]
	public void Barrier_detector_turns_the_car_away()
	{
		Play.Race();
		// Mouse at x 400 steers toward positive x; with steer 5 the car is expected to end between
		// x 10 and 11 with a yaw in 180..359.
		Play.Do("mouse 400 100", "hold", "steer 5", "wait 0.5");
		var car = Play.Find("Player").transform;
		Assert.InRange(car.position.x, 10, 11);
		Assert.InRange(car.eulerAngles.y, 180, 359);
	}
}
