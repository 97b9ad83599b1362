/*
 * Builds each scene's objects in code: Register gives Engine one builder per scene name, and
 * Engine.LoadScene runs it and then wakes the new root objects. Builders make objects through Make
 * and wire them together by setting the scripts' public fields, so references are in place before
 * any Awake runs. Objects that scripts copy at run time sit under an inactive Prefabs holder.
 * Helpers build the effect, loading, sound and score-table prefabs that Level, Shop and Effects
 * reuse.
 */
using UnityEngine;
using UnityEngine.UI;
using VacuumShaders.CurvedWorld;

/// <summary>
/// The scenes in build order, as Unity's scene files would hold them: the objects that the scripts look
/// up by name or reference, with the scripts on them and their inspector values. No art: clips and
/// sprites are blank placeholders named for what they are. Prefabs are children of an inactive holder.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Registration order sets the build index: Boot is 0, Level_01 to Level_04 are 1 to 4,
		// Shop is 5 and Effects is 6. All four levels share one builder, so they hold the same
		// objects.
		Engine.AddScene("Boot", Boot);
		for (int i = 1; i <= 4; i++)
			Engine.AddScene("Level_0" + i, Level);
		Engine.AddScene("Shop", Shop);
		Engine.AddScene("Effects", Effects);
	}

	/// <summary>
	/// The parent is set before localPosition, so x, y and z are relative to the parent. With no
	/// parent the object is a root, and they are world coordinates.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		var g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// Puts a Text and then the script T on one new object, so T can reach the Text on its own
	/// object, and returns T so its fields can be set.
	/// </summary>
	static T Text<T>(string name, string text, Transform parent = null) where T : MonoBehaviour, new()
	{
		var g = Make(name, parent);
		g.AddComponent<Text>().text = text;
		return g.AddComponent<T>();
	}

	/// <summary>
	/// The holder is inactive, so LoadScene's wake pass skips it and everything under it: nothing
	/// here gets Awake, Start or Update, while Engine.Clone makes active copies.
	/// </summary>
	static Transform Holder()
	{
		var holder = Make("Prefabs");
		holder.SetActive(false);
		return holder.transform;
	}

	static void Boot()
	{
		Make("Controller").AddComponent<Controller>();
		Make("Ads").AddComponent<Ads>();
		Make("GPGS").AddComponent<GPGS>();
		Make("ChartBoost").AddComponent<ChartBoost_Load>();
		Make("Tester").AddComponent<Tester>();
	}

	static GameObject Loading(Transform prefabs, string name, bool start, bool restart, bool mainmenu)
	{
		var loading = Make(name, prefabs).AddComponent<Loading>();
		loading.start = start;
		loading.restart = restart;
		loading.mainmenu = mainmenu;
		return loading.gameObject;
	}

	static GameObject Sound(Transform prefabs, string name, string clip)
	{
		var sound = Make(name, prefabs);
		// playOnAwake stays at its default of true, so this engine plays the clip whenever such an
		// object is woken.
		sound.AddComponent<AudioSource>().clip = new AudioClip(clip);
		return sound;
	}

	static void AudioController()
	{
		// This object is not under the holder and is found by this exact name: Button_Pause looks
		// up Audio_Controller with GameObject.Find, and the script plays through the AudioSource
		// added beside it.
		var audio = Make("Audio_Controller");
		audio.AddComponent<AudioSource>();
		var controller = audio.AddComponent<Audio_Controller>();
		controller.audio_click = new AudioClip("click");
		controller.audio_money = new AudioClip("money");
		controller.audio_cant = new AudioClip("cant");
	}

	/// <summary>
	/// The effect prefabs: explosion, fire and smoke.
	/// </summary>
	static GameObject[] EffectPrefabs(Transform prefabs)
	{
		var explosion = Make("Explosion", prefabs);
		var emitter = explosion.AddComponent<ParticleEmitter>();
		emitter.minSize = 1;
		emitter.maxSize = 2;
		emitter.rndVelocity = new Vector3(1, 1, 1);
		explosion.AddComponent<ParticleScale>().particleScale = 2;
		var move = explosion.AddComponent<moveThisAdvanced>();
		move.translationSpeedY = 4;
		move.forceXRnd = 2;
		explosion.AddComponent<rotateThis>();
		var scale = explosion.AddComponent<scaleThisTimed>();
		scale.scale = 3;
		scale.delayBeforeBegin = 0.1f;
		scale.scaleUpTime = 0.4f;
		// The four timing values add up to 0.1 + 0.4 + 0.5 + 0.4 = 1.4, under the destroyTime of 2
		// set below.
		scale.remainScaled = 0.5f;
		scale.scaleDownTime = 0.4f;
		explosion.AddComponent<destroyThisTimed>().destroyTime = 2;
		var flash = Make("Flash", explosion.transform);
		// Flash is made inactive, so it is not woken with the explosion; activateWithDelay holds
		// the reference to it.
		flash.SetActive(false);
		var activate = explosion.AddComponent<activateWithDelay>();
		activate.activateThis = flash;
		activate.delay = 0.5f;
		var fire = Make("Fire", prefabs);
		fire.AddComponent<moveThis>();
		fire.AddComponent<destroyThisTimed>().destroyTime = 3;
		var smoke = Make("Smoke", prefabs);
		smoke.AddComponent<moveThis>().translationSpeedY = 2;
		smoke.AddComponent<destroyThisTimed>().destroyTime = 1;
		// Callers rely on this order: index 0 is the explosion and index 1 is the fire.
		return new[] { explosion, fire, smoke };
	}

	static GameObject Table(Transform prefabs, string name, bool win, GameObject loading_next, GameObject loading_mainmenu)
	{
		// The table and its children are built under the holder, so each stays a dormant prefab
		// until a script copies it.
		var table = Make(name, prefabs).AddComponent<ScoreTable>();
		table.win = win;
		table.loading_next = loading_next;
		table.loading_mainmenu = loading_mainmenu;
		table.gameObject.AddComponent<ChartBoost_Show>();
		Text<Level_Bonus>("Level_Bonus", "", table.transform).win = win;
		Text<Position>("Position_Text", "", table.transform);
		Text<Money>("Money_Table", "", table.transform);
		var panel = Make("Video_Panel", table.transform);
		Make("button_video", panel.transform).AddComponent<AdRewardButton>();
		return table.gameObject;
	}

	/// <summary>
	/// Level_01 to Level_04: the road, the menu, the four vehicles, the rivals, the traffic, the finish
	/// and the HUD. Vehicle 1 drives in lane x = 0; the rival and the traffic start in other lanes.
	/// </summary>
	static void Level()
	{
		var prefabs = Holder();
		var effects = EffectPrefabs(prefabs);
		var loading_start = Loading(prefabs, "Loading_Start", true, false, false);
		var loading_restart = Loading(prefabs, "Loading_Restart", false, true, false);
		var loading_mainmenu = Loading(prefabs, "Loading_MainMenu", false, false, true);
		var pause = Make("Canvas_Pause", prefabs).AddComponent<Canvas_Pause>();
		pause.loading_mainmenu = loading_mainmenu;
		var buttons = Make("Race_Buttons", prefabs);
		Make("button_turbo", buttons.transform).AddComponent<Button_Turbo>();
		// The button holds the prefab itself. Button_Pause.Pause instantiates it, so each pause
		// makes a new copy of the canvas.
		Make("button_pause", buttons.transform).AddComponent<Button_Pause>().canvas_pause = pause.gameObject;
		var countdown_object = Sound(prefabs, "CountDown", "countdown");
		// CountDown sits on the object built by Sound, so it shares that object's AudioSource and
		// its countdown clip.
		var countdown = countdown_object.AddComponent<CountDown>();
		countdown.three = Make("Count_3", prefabs);
		countdown.three.AddComponent<Text>().text = "3";
		countdown.two = Make("Count_2", prefabs);
		countdown.two.AddComponent<Text>().text = "2";
		countdown.one = Make("Count_1", prefabs);
		countdown.one.AddComponent<Text>().text = "1";
		countdown.go = Make("Count_GO", prefabs);
		countdown.go.AddComponent<Text>().text = "GO";
		countdown.buttons = buttons;
		var position = Make("Position", prefabs);
		position.AddComponent<Image>();
		var position_controller = position.AddComponent<Position_Controller>();
		position_controller.position_01 = new Sprite("position_01");
		position_controller.position_02 = new Sprite("position_02");
		// The win table moves on through Loading_Start and the other restarts through
		// Loading_Restart; both also offer Loading_MainMenu.
		var scoretable_next = Table(prefabs, "ScoreTable_Next", true, loading_start, loading_mainmenu);
		var scoretable_restart = Table(prefabs, "ScoreTable_Restart", false, loading_restart, loading_mainmenu);
		var flame = Make("Turbo_Flame", prefabs);
		flame.AddComponent<moveThis>().translationSpeedY = 0.5f;
		flame.AddComponent<destroyThisTimed>().destroyTime = 0.3f;

		// The rival is in lane x = -4.83, 20 units ahead of the vehicles at z 0, with the same 2
		// by 1 by 4 size.
		var rival = Make("Rival", prefabs, -4.83f, 0.5f, 20);
		rival.AddComponent<CharacterController>().size = new Vector3(2, 1, 4);
		var challengers = rival.AddComponent<Challengers>();
		challengers.effect_explode = effects[0];
		challengers.effect_fire = effects[1];
		Make("Wheel", rival.transform, 0, -0.3f, 1.5f).AddComponent<Challenger_Wheels>();
		var traffic = Make("Traffic", prefabs, 0, 0.5f, 0);
		traffic.AddComponent<CharacterController>().size = new Vector3(2, 1, 4);
		traffic.AddComponent<Vehicles>();

		// Centred at z 4950 and 10100 long, the road spans z from -100 to 10000; being 30 wide, it
		// spans x from -15 to 15.
		Make("Road", null, 0, -0.5f, 4950).AddComponent<Collider>().size = new Vector3(30, 1, 10100);
		// The barriers stand at x = -12.5 and 12.5, inside the road's edges; they are tagged level
		// and are as long as the road.
		foreach (var side in new[] { -12.5f, 12.5f })
		{
			var barrier = Make("Barrier", null, side, 1, 4950);
			barrier.tag = "level";
			barrier.AddComponent<Collider>().size = new Vector3(1, 4, 10100);
		}
		Text<Level>("Level", "");
		var menu = Make("Canvas_MainMenu").AddComponent<Canvas_MainMenu>();
		menu.countdown = countdown_object;
		menu.position = position;

		var audio_crash = Sound(prefabs, "Audio_Crash", "crash");
		var audio_jump = Sound(prefabs, "Audio_Jump", "jump");
		var switcher = Make("Player_Switcher").AddComponent<PlayerSwitcher>();
		var vehicles = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Every vehicle is a child of the switcher and starts at the same spot: x 0, y 0.5, z
			// 0.
			var vehicle = vehicles[i] = Make("Vehicle_0" + (i + 1), switcher.transform, 0, 0.5f, 0);
			vehicle.tag = "Player";
			vehicle.AddComponent<CharacterController>().size = new Vector3(2, 1, 4);
			vehicle.AddComponent<Rigidbody>();
			vehicle.AddComponent<AudioSource>();
			var player = vehicle.AddComponent<Player>();
			player.player_object = Make("Model", vehicle.transform);
			// The crash and jump sounds, the restart table and the explosion are shared prefabs:
			// every vehicle points at the same ones.
			player.scoretable_restart = scoretable_restart;
			player.audio_crash = audio_crash;
			player.audio_jump = audio_jump;
			player.effect_explode = effects[0];
			player.audio_turbo = new AudioClip("turbo");
			foreach (var side in new[] { 1.5f, -1.5f })
			{
				// With side 1.5 the detector is Detector_FR with FR true; with -1.5 it is
				// Detector_FL with FL true. Both sit at z 2, the front end of a body 4 long.
				var detector = Make(side > 0 ? "Detector_FR" : "Detector_FL", vehicle.transform, side, 0, 2);
				detector.AddComponent<Collider>().isTrigger = true;
				var detectors = detector.AddComponent<Detectors>();
				detectors.FR = side > 0;
				detectors.FL = side < 0;
			}
			// z -2.5 puts the emitter half a unit behind the rear end, which is at z -2.
			Make("TurboEffectEmitter", vehicle.transform, 0, 0, -2.5f).AddComponent<TurboEffectEmitter>().effect = flame;
		}
		switcher.player_01 = vehicles[0];
		switcher.player_02 = vehicles[1];
		switcher.player_03 = vehicles[2];
		switcher.player_04 = vehicles[3];

		// The camera rig sits 3 up and 8 behind the start. The camera child is tagged MainCamera
		// so that Camera.main finds it.
		var rig = Make("camera_point", null, 0, 3, -8);
		rig.AddComponent<camera_point>();
		var camera = Make("Main Camera", rig.transform);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<MainCamera>();
		var curved = Make("CurvedWorld");
		curved.AddComponent<CurvedWorld_Controller>();
		curved.AddComponent<CurvedWorld>();

		var finish = Make("CheckPoint_Final");
		var trigger = finish.AddComponent<Collider>();
		trigger.isTrigger = true;
		trigger.size = new Vector3(30, 10, 2);
		var finish_sound = finish.AddComponent<AudioSource>();
		// playOnAwake is off so that the finish clip is not played when the scene wakes.
		finish_sound.playOnAwake = false;
		finish_sound.clip = new AudioClip("finish");
		var checkpoint = finish.AddComponent<CheckPoint_Final>();
		checkpoint.scoretable_next = scoretable_next;
		checkpoint.scoretable_restart = scoretable_restart;

		var update = Make("Challenger_Update").AddComponent<Challenger_Update>();
		update.challenger_01 = update.challenger_02 = update.challenger_03 = update.challenger_04 = update.challenger_05 = rival;
		update.challenger_06 = update.challenger_07 = update.challenger_08 = update.challenger_09 = update.challenger_10 = rival;
		var creator = Make("Challenger_Creator").AddComponent<Challenger_Creator>();
		creator.challenger = new[] { rival };
		creator.challenger_qty = 1;
		creator.player = vehicles[0];
		// These are the traffic spawners: one at x 5.03 beside the start, and one at x -9.94 and z
		// 60.
		var set = Make("Vehicle_Creator_Set", null, 5.03f, 0.5f, 0).AddComponent<Vehicle_Creator_Set>();
		set.@object = new[] { traffic };
		var single = Make("Vehicle_Creator_Single", null, -9.94f, 0.5f, 60).AddComponent<Vehicle_Creator_Single>();
		single.@object = new[] { traffic };
		// Scenery at x 16 lies beyond the road edge at 15, placed at z 30, 90 and 150.
		foreach (var z in new[] { 30, 90, 150 })
			Make("Scenery", null, 16, 0, z).AddComponent<Destroy_After_Surpass>().distance = 20;

		Text<Money>("Money", "");
		Text<Level_Controller>("Level_Number", "", Make("Level_Display").transform);
		Make("Progress_Bar", null, 0, 400, 0).AddComponent<Progress_Bar>();
		var checker = Make("AnimationChecker");
		checker.AddComponent<AnimationChecker>();
		Make("Speed_Lines", checker.transform).AddComponent<Animation>();
		Make("Tutorial").AddComponent<Tutorial>();
		var music = Make("Music");
		music.AddComponent<AudioSource>();
		var sound = music.AddComponent<Sound_Controller>();
		sound.audio_01 = new AudioClip("music_01");
		sound.audio_02 = new AudioClip("music_02");
		sound.audio_03 = new AudioClip("music_03");
		sound.audio_04 = new AudioClip("music_04");
		AudioController();
	}

	/// <summary>
	/// The shop: vehicle choice, price, lockers, stat bars.
	/// </summary>
	static void Shop()
	{
		var prefabs = Holder();
		var shop = Make("Shop").AddComponent<Shop>();
		shop.player_object_qty = 4;
		shop.loading_mainmenu = Loading(prefabs, "Loading_MainMenu", false, false, true);
		shop.button_buy = Make("button_buy");
		Make("Price").AddComponent<Text>();
		Make("button_right");
		Make("button_left");
		var item_b = Make("Canvas_item_b");
		for (int i = 1; i <= 8; i++)
			Make("locker_0" + i, item_b.transform).AddComponent<Button_Locker_item_b>();
		Make("Canvas_item_c");
		var switcher = Make("Player_Object_Update").AddComponent<PlayerSwitcher>();
		switcher.player_01 = Make("Model_01", switcher.transform);
		switcher.player_02 = Make("Model_02", switcher.transform);
		switcher.player_03 = Make("Model_03", switcher.transform);
		switcher.player_04 = Make("Model_04", switcher.transform);
		switcher.player_02.SetActive(false);
		switcher.player_03.SetActive(false);
		switcher.player_04.SetActive(false);
		var statistic = Make("Statistic").AddComponent<Statistic>();
		statistic.speed = Make("Speed_Bar", statistic.transform);
		statistic.power = Make("Power_Bar", statistic.transform);
		Text<Money>("Money", "");
		AudioController();
	}

	/// <summary>
	/// The effects demo: a camera looking down on the ground, the marker and the effects to place.
	/// </summary>
	static void Effects()
	{
		var effects = EffectPrefabs(Holder());
		// The camera is 20 up and rotated 90 degrees about x, which turns its forward (0, 0, 1) to
		// (0, -1, 0), so it looks straight down at the ground.
		var camera = Make("Main Camera", null, 0, 20, 0);
		camera.tag = "MainCamera";
		camera.transform.rotation = Quaternion.Euler(90, 0, 0);
		camera.AddComponent<Camera>();
		Make("Ground", null, 0, -0.5f, 0).AddComponent<Collider>().size = new Vector3(100, 1, 100);
		var raycast = Make("Raycast").AddComponent<Raycast>();
		raycast.moveThis = Make("Marker");
		raycast.writeThis = Make("Selected").AddComponent<GUIText>();
		raycast.createThis = effects;
	}
}
