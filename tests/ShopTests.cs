/*
 * Drives the shop scene, level 5, reached from the main menu. It covers browsing vehicles with
 * Left and Right, the price and stat bars, buying with coins or falling through to billing, the
 * vehicle carried into the race, and the 5000-coin lockers. Saved values are seeded through the
 * action given to OpenShop.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// Seeds PlayerPrefs through the action, clicks Shop on the main menu and checks that scene 5
	/// is loaded 0.04 s later.
	/// </summary>
	static void OpenShop(System.Action saved)
	{
		Play.Track(saved);
		Play.Do("click Canvas_MainMenu Shop", "wait 0.04");
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void Shop_browses_shows_the_price_buys_with_coins_and_Close_falls_back_from_a_locked_choice()
	{
		OpenShop(() => PlayerPrefs.SetInt("money", 100000));
		// Three Right clicks from vehicle 1 land on vehicle 4, which is the only one shown by the
		// switcher.
		Play.Do("click Shop Right", "click Shop Right", "click Shop Right");
		Assert.Equal(4, PlayerPrefs.GetInt("player_object"));
		var switcher = Play.Find("Player_Object_Update").GetComponent<PlayerSwitcher>();
		Assert.True(switcher.player_04.activeSelf);
		Assert.False(switcher.player_01.activeSelf);
		Assert.Equal("90000", Play.Find("Price").GetComponent<Text>().text);
		Assert.Equal(0.64f, Play.Find("Speed_Bar").transform.localScale.x);
		Assert.Equal(0.7f, Play.Find("Power_Bar").transform.localScale.x);
		Assert.False(Play.Find("Canvas_item_b"));
		// Two Left clicks return to vehicle 2. Buying it from 100000 leaves 40000, so its price is
		// 60000, and it is then marked owned and Canvas_item_b appears.
		Play.Do("click Shop Left", "click Shop Left", "click Shop Buy", "wait 0.02");
		Assert.Equal(40000, Controller.money);
		Assert.Equal(1, PlayerPrefs.GetInt("player_object_02"));
		Assert.Contains("sound: money", Play.Output);
		Assert.True(Play.Find("Canvas_item_b"));
		// Escape while the unowned vehicle 3 is chosen falls back to vehicle 1 rather than 2, and
		// scene 1 loads.
		Play.Do("click Shop Right", "key Escape", "wait 0.6");
		Assert.Equal(1, Shop.player_object);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Choice_stays_within_the_vehicles_and_too_little_money_goes_to_billing_which_grants_nothing()
	{
		OpenShop(() => PlayerPrefs.SetInt("money", 70000));
		// Left from vehicle 1 stays at 1, and later Right past 4 stays at 4, so the choice is
		// clamped to the four vehicles.
		Play.Do("click Shop Left");
		Assert.Equal(1, Shop.player_object);
		// 70000 is too little for vehicle 3, so Buy goes to billing for item03, which reports not
		// paid and changes neither ownership nor saved money.
		Play.Do("click Shop Right", "click Shop Right", "click Shop Buy");
		Assert.Contains("billing: item03 not paid", Play.Output);
		Assert.Equal(0, Shop.player_object_03);
		Assert.Equal(70000, PlayerPrefs.GetInt("money"));
		Play.Do("click Shop Right", "click Shop Right", "click Shop Right");
		Assert.Equal(4, Shop.player_object);
	}

	[Fact]
	public void Chosen_vehicle_is_the_only_one_racing()
	{
		// Owning vehicle 2 and choosing it before leaving makes it the object found as Player in
		// the race, with the other three inactive.
		OpenShop(() => PlayerPrefs.SetInt("player_object_02", 1));
		Play.Do("click Shop Right", "key Escape", "wait 0.6");
		var switcher = Play.Find("Player_Switcher").GetComponent<PlayerSwitcher>();
		Assert.Equal(switcher.player_02, Play.Find("Player"));
		Assert.False(switcher.player_01.activeSelf);
		Assert.False(switcher.player_03.activeSelf);
		Assert.False(switcher.player_04.activeSelf);
	}

	[Fact]
	public void Locker_sells_its_item_for_exactly_5000_saved_for_later_starts_and_refuses_short_money()
	{
		OpenShop(() => PlayerPrefs.SetInt("money", 5000));
		// Exactly 5000 is enough. Money drops to 0 in memory and in the save, the item flag is
		// saved and the locker is removed. With 0 left, locker_04 plays the cant sound and stays.
		Play.Do("click locker_03 Unlock", "wait 0.02");
		Assert.Equal(0, Controller.money);
		Assert.Equal(0, PlayerPrefs.GetInt("money"));
		Assert.Equal(1, PlayerPrefs.GetInt("locker_item_b_03"));
		Assert.False(Play.Find("locker_03"));
		Play.Do("click locker_04 Unlock", "wait 0.02");
		Assert.Contains("sound: cant", Play.Output);
		Assert.True(Play.Find("locker_04"));
		// After leaving and reopening the shop, locker_03 is still gone while locker_02 remains,
		// so the unlock persists.
		Play.Do("key Escape", "wait 0.6", "click Canvas_MainMenu Shop", "wait 0.04");
		Assert.False(Play.Find("locker_03"));
		Assert.True(Play.Find("locker_02"));
	}
}
