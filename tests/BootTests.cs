using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void Boot_opens_the_saved_levels_track_keeping_the_controller_and_showing_the_banner()
	{
		Play.Start("Boot", () => PlayerPrefs.SetInt("level", 6));
		Play.Do("wait 1.9");
		Assert.Equal(0, Application.loadedLevel);
		Play.Do("wait 0.2");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(6, Controller.level);
		Assert.True(GameObject.Find("Controller"));
		Assert.Contains("ads: banner shown", Play.Output);
	}
}
