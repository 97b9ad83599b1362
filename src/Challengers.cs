/*
 * Drives an opponent car forward with a CharacterController, accelerating toward a top speed that
 * grows with the level and braking to rest once CheckPoint_Final.finished is set. It feeds the
 * race standings through statics: each car raises Challenger_Creator's counts on Start and lowers
 * Position_Controller.position once it falls level with or behind the player. A car whose real
 * forward velocity drops to 0.2 or less after a short warm-up counts as crashed and gets explosion
 * and fire effects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Challengers : MonoBehaviour
{
	public virtual void Awake()
	{
		transform.name = "Challenger";
	}
	
	public virtual System.Collections.IEnumerator Start()
	{
		transform.name = "Challenger";
		Challenger_Creator.challengers_on_level++;
		Challenger_Creator.challengers_created++;
		speed = 0;
		crashed = false;
		turbo = false;
		turbo_speed = 1;
		move_horizontal = 0;
		move_direction = 0;
		ahead_player = true;
		position_updated = false;
		controller = GetComponent<CharacterController>();
		// Top speed replaces the constructor's 70; at level 5 it is 58 + 5 = 63.
		speed_variation = Controller.level;
		speed_max = 58 + speed_variation;
		yield return new WaitForSeconds(0.001f);
		player = GameObject.Find("Player");
	}
	
	public virtual void Update()
	{
		// At 7 units/s², a level-5 car needs 63 / 7 = 9 s from rest to top speed; the last step
		// may overshoot speed_max slightly.
		if (Controller.can_play && !(speed >= speed_max) && !crashed)
			speed += 7 * Time.deltaTime;
		// Finish clears can_play, so acceleration stops and the car brakes at 40 units/s² until it
		// is clamped at zero.
		if (CheckPoint_Final.finished)
		{
			if (!(speed <= 0.01f))
				speed -= 40 * Time.deltaTime;
			if (!(speed >= 0))
				speed = 0;
			move_horizontal = 0;
		}

		// turbo is static, so one Turbo call boosts every challenger. turbo_speed climbs to about
		// 1.2 within 0.02 s and falls back to 1, scaling forward speed by up to 20 %.
		if (turbo && !(turbo_speed >= 1.2f))
			turbo_speed += 10 * Time.deltaTime;
		if (!turbo && !(turbo_speed <= 1))
			turbo_speed -= 10 * Time.deltaTime;
		if (!(turbo_speed >= 1))
			turbo_speed = 1;
		if (!crashed)
		{
			// Sideways motion is move_direction × 20 and the car falls at a constant 6 units/s; a
			// crashed car does not move at all.
			var velocity = new Vector3(move_direction * 20, -gravity, speed * turbo_speed);
			controller.Move(velocity * Time.deltaTime);
		}

		// can_crash rises by 10 per second of play and resets when play stops, so the stall test
		// waits 0.1 s after play starts or resumes.
		if (Controller.can_play)
			can_crash += 10 * Time.deltaTime;
		if (!Controller.can_play)
			can_crash = 0;
		if (Controller.can_play)
		{
			// The first time this car is at or behind the player's z, the player's position number
			// and the on-level count each drop by one. position_updated keeps this to once per
			// car. It waits for Start to find the player, which a car spawned during play lacks on
			// its first frame.
			if (player != null && !(transform.position.z > player.transform.position.z) && !position_updated)
			{
				position_updated = true;
				Position_Controller.position--;
				Challenger_Creator.challengers_on_level--;
			}
			
			// A stall test on the controller's real velocity: being blocked drops it to 0.2 or
			// less. Setting crashed first keeps Crash to one call.
			if (GetComponent<CharacterController>().velocity.z <= 0.2f && !Controller.paused && can_crash > 1 && !crashed)
			{
				crashed = true;
				Crash();
			}
		}
	}
	
	/// <summary>
	/// Stops the car and parents explosion and fire clones to it at its position, so the effects
	/// follow the car.
	/// </summary>
	public virtual void Crash()
	{
		print("Challenger Crashed");
		crashed = true;
		speed = 0;
		var effect_explode_clone = Instantiate(effect_explode);
		effect_explode_clone.transform.position = transform.position;
		effect_explode_clone.transform.parent = transform;
		var effect_fire_clone = Instantiate(effect_fire);
		effect_fire_clone.transform.position = transform.position;
		effect_fire_clone.transform.parent = transform;
	}
	
	/// <summary>
	/// Sets the shared flag for 4 s; overlapping calls do not extend it, because the first to
	/// finish clears it.
	/// </summary>
	public virtual System.Collections.IEnumerator Turbo()
	{
		turbo = true;
		yield return new WaitForSeconds(4);
		turbo = false;
	}
	
	public Challengers() : base()
	{
		speed_max = 70f;
		turbo_speed = 1f;
		gravity = 6f;
		ahead_player = true;
	}
	
	static Challengers()
	{
		turbo = false;
	}

	public float speed;
	private float speed_max;
	public float speed_variation;
	[NonSerialized]
	public static bool turbo;
	public float turbo_speed;
	public bool crashed;
	public float move_horizontal;
	public int move_direction;
	private float gravity;
	public bool ahead_player;
	public bool position_updated;
	public GameObject player;
	public GameObject effect_explode;
	public GameObject effect_fire;
	public float can_crash;
	public CharacterController controller;
}
