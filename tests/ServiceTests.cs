/*
 * Checks the rewarded-video offer on the restart score table, the music track picked from the
 * saved sound setting, and the interface clips. Each test drives scenes with Play commands and
 * reads the text log in Play.Output and the static Controller.money.
 */
using UnityEngine;
using Xunit;

public class ServiceTests
{
	/// <summary>
	/// Starts a track, spawns the player's restart score table and waits 0.2 s for it to come up.
	/// </summary>
	static void Table()
	{
		Play.Track();
		Object.Instantiate(Play.Find("Player").GetComponent<Player>().scoretable_restart);
		Play.Do("wait 0.2");
	}

	[Fact]
	public void Rewarded_video_pays_5000_a_second_after_the_video()
	{
		Table();
		var money = Controller.money;
		Play.Do("click button_video Button_Video", "wait 0.9");
		Assert.Contains("ads: video shown", Play.Output);
		Assert.Equal(money, Controller.money);
		// Nothing is paid 0.9 s after the click but 5000 is paid by 1.1 s, so the reward follows
		// the video rather than the click.
		Play.Do("wait 0.2");
		Assert.Equal(money + 5000, Controller.money);
		Assert.Contains("sound: money", Play.Output);
	}

	[Fact]
	public void Rewarded_video_shows_three_times_a_run_then_its_panel_is_removed()
	{
		Table();
		var money = Controller.money;
		for (int i = 1; i <= 3; i++)
		{
			Play.Do("click button_video Button_Video", "wait 0.9");
			Assert.True(Play.Find("Video_Panel"));
			Play.Do("wait 0.2");
			Assert.Equal(money + 5000 * i, Controller.money);
		}
		// Splitting on the marker gives one more piece than there are matches, so three shows give
		// four pieces.
		Assert.Equal(3, Play.Output.Split("ads: video shown").Length - 1);
		Assert.False(Play.Find("Video_Panel"));
		// A new restart table in the same run still has no panel, so the three-show limit outlasts
		// a single table.
		Object.Instantiate(Play.Find("Player").GetComponent<Player>().scoretable_restart);
		Play.Do("wait 0.1");
		Assert.False(Play.Find("Video_Panel"));
	}

	[Fact]
	public void Music_plays_the_saved_track_or_the_first()
	{
		Play.Track(() => PlayerPrefs.SetInt("sound", 3));
		Assert.Contains("sound: music_03", Play.Output);
		Play.Track();
		Assert.Contains("sound: music_01", Play.Output);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
	}

	[Fact]
	public void Interface_sounds_play_their_clips()
	{
		Play.Track();
		Play.Do("click Audio_Controller Audio_Click", "click Audio_Controller Audio_Money", "click Audio_Controller Audio_Cant");
		Assert.EndsWith("sound: click\nsound: money\nsound: cant\n", Play.Output.Replace("\r", ""));
	}
}
