/*
 * Drives the Effects scene with the mouse and keys and follows placed effects over time. Place
 * aims at the centre of the stub's 854 × 480 screen, optionally picks an effect with a key, holds
 * for one frame and returns the new object. Each test then checks motion, scale, the child flash
 * and removal at fixed waits.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests
{
	static GameObject Place(string key = null)
	{
		Play.Start("Effects");
		Play.Do("mouse 427 240", "wait 0.02");
		if (key != null)
			Play.Do("key " + key);
		Play.Do("hold", "wait 0.02", "release");
		// Engine.objects gets each GameObject as it is built, so the last root object other than
		// the ground is the effect just placed; its child parts fail the parent test.
		return Engine.objects.Last(g => g.transform.parent == null && g.name != "Ground");
	}

	[Fact]
	public void Explosion_scales_its_particles_moves_spins_grows_and_shrinks_activates_its_flash_and_is_removed()
	{
		var explosion = Place();
		Assert.Equal("Explosion", explosion.name);
		Play.Do("wait 0.02");
		Assert.Equal(2, explosion.GetComponent<ParticleEmitter>().minSize);
		var start = explosion.transform.position;
		Play.Do("wait 0.4");
		Assert.True(explosion.transform.localScale.x > 2);
		Assert.NotEqual(start.y, explosion.transform.position.y);
		Assert.NotEqual(0, explosion.transform.localRotation.x);
		Assert.False(explosion.transform.GetChild(0).gameObject.activeSelf);
		Play.Do("wait 0.4");
		// Precision 3 is decimal places: the scale is expected at 3 by 0.82 s and back to 1 by
		// 1.62 s.
		Assert.Equal(3, explosion.transform.localScale.x, 3);
		Assert.True(explosion.transform.GetChild(0).gameObject.activeSelf);
		Play.Do("wait 0.8");
		Assert.Equal(1, explosion.transform.localScale.x, 3);
		Play.Do("wait 0.5");
		// The held reference stays non-null, but the stub's bool conversion turns false once the
		// object is destroyed, so this checks removal by about 2.1 s.
		Assert.False(explosion);
	}

	[Fact]
	public void Fire_rises_and_is_removed_after_its_time()
	{
		var fire = Place("Space");
		Assert.Equal("Fire", fire.name);
		Play.Do("wait 1");
		Assert.Equal(1, fire.transform.position.y, 1);
		Play.Do("wait 2.1");
		Assert.False(fire);
	}

	[Fact]
	public void Marker_follows_the_cursor_holding_places_every_tenth_of_a_second_and_keys_cycle_the_choice()
	{
		Play.Start("Effects");
		Play.Do("mouse 0 240", "wait 0.02");
		Assert.True(Play.Find("Marker").transform.position.x < -5);
		Play.Do("mouse 427 240", "wait 0.02");
		Assert.Equal(0, Play.Find("Marker").transform.position.x, 1);
		Assert.Equal(0, Play.Find("Marker").transform.position.y, 1);
		// Holding for 0.3 s places one explosion per tenth of a second: 0.3 / 0.1 = 3.
		Play.Do("hold", "wait 0.3", "release");
		Assert.Equal(3, Play.Count("Explosion"));
		var text = Play.Find("Selected").GetComponent<GUIText>();
		Play.Do("key DownArrow");
		Assert.Equal("2", text.text);
		Play.Do("key UpArrow");
		// An UpArrow in the same frame as the DownArrow leaves 2, so keys closer than a tenth
		// apart are expected to be ignored; after the wait UpArrow takes 2 to 0 and Space takes 0
		// to 1.
		Assert.Equal("2", text.text);
		Play.Do("wait 0.1", "key UpArrow");
		Assert.Equal("0", text.text);
		Play.Do("wait 0.1", "key Space");
		Assert.Equal("1", text.text);
	}
}
