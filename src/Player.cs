/*
 * Drives the player's car. Speed heads toward speed_max, or toward speed_max_turbo while turbo
 * fuel lasts, steering comes from mouse drags or touch, and the model tilts into turns. speed,
 * turbo_qty and crashed are static, so camera_point and TurboEffectEmitter read them without a
 * reference. A stall starts Crash, which ends play; reaching the finish makes the car brake to
 * rest instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Player : MonoBehaviour
{
	public virtual void Awake()
	{
		transform.name = "Player";
	}
	
	public virtual void Start()
	{
		// Resets the statics, which keep their values from any earlier Player.
		speed = 0;
		crashed = false;
		turbo_qty = 0;
		move_horizontal = 0;
		jumping = false;
		mouse = true;
	}
	
	public virtual void Update()
	{
		var controller = GetComponent<CharacterController>();
		float mouse_turn;
		var fingers = new Vector2();
		if (Controller.can_play && !CheckPoint_Final.finished && !crashed)
		{
			// With fuel, speed climbs at 40 units/s² toward speed_max_turbo while fuel drains at 2
			// per second of motion. Turbo sets 10, so a boost lasts 5 s.
			if (!(turbo_qty <= 0) && !(speed >= speed_max_turbo) && !crashed)
				speed += 40 * Time.deltaTime;
			if (!(turbo_qty <= 0) && speed != 0 && !crashed)
				turbo_qty -= 2 * Time.deltaTime;
			// Without fuel, speed closes on speed_max at 20 units/s² from either side, so after a
			// boost a car at 100 drops to 80 in about 1 s.
			if (!(turbo_qty > 0) && !(speed >= speed_max) && !crashed)
				speed += 20 * Time.deltaTime;
			if (!(turbo_qty > 0) && !(speed <= speed_max) && !crashed)
				speed -= 20 * Time.deltaTime;
			// Both caps creep up 0.04 per second of play, 2.4 over a minute.
			speed_max += 0.04f * Time.deltaTime;
			speed_max_turbo += 0.04f * Time.deltaTime;
			if (!crashed)
			{
				if (mouse)
				{
					// The mouse steers only once the left button has been held past 0.1 s, since
					// mouse_count gains 10 per second. turn then eases toward three times the
					// horizontal mouse delta.
					if (!(mouse_count <= 1f))
					{
						mouse_turn = Input.GetAxis("Mouse X") * 3;
						turn = Mathf.Lerp(turn, mouse_turn, Time.deltaTime * 5);
					}

					if (Input.GetMouseButton(0))
						mouse_count += 10 * Time.deltaTime;
					else
						mouse_count = 0;
				}
				else
				{
					if (Input.touchCount > 2)
						if (Input.GetTouch(0).phase == TouchPhase.Moved)
							fingers = Input.GetTouch(0).deltaPosition;
					turn = Mathf.Lerp(turn, fingers.x, Time.deltaTime * 5);
				}
			}
			else
				turn = 0;
		}

		// At the finish, speed falls at 40 units/s² and is clamped at zero, so a car at 80 rolls
		// for 2 s.
		if (CheckPoint_Final.finished)
		{
			if (!(speed <= 0.01f))
				speed -= 40 * Time.deltaTime;
			if (!(speed >= 0))
				speed = 0;
			move_horizontal = 0;
		}

		// Lateral speed is turn × 10. The tilt writes -turn / 20 straight into the z component of
		// the model's local rotation quaternion, keeping its x, y and w.
		var velocity = new Vector3(turn * 10, -gravity, speed);
		controller.Move(velocity * Time.deltaTime);
		var change = -turn / 20;
		Quaternion r = player_object.transform.localRotation;
		r.z = change;
		player_object.transform.localRotation = r;
		if (Controller.can_play)
			can_crash += 10 * Time.deltaTime;
		if (!Controller.can_play)
			can_crash = 0;
		// Forward velocity at or below 0.2 after the 0.1 s can_crash warm-up counts as a crash.
		// crashed is set first so Crash starts once.
		if (!(GetComponent<CharacterController>().velocity.z > 0.2f) && !Controller.paused && !CheckPoint_Final.finished && !(can_crash <= 1) && !crashed)
		{
			crashed = true;
			StartCoroutine(Crash());
		}

		// Rising above y = 1 counts as a jump: it plays the jump sound and blocks another for 1 s.
		if (!(transform.position.y <= 1) && Controller.can_play && !CheckPoint_Final.finished && !crashed && !jumping)
		{
			jumping = true;
			StartCoroutine(Jump());
		}
	}
	
	public virtual System.Collections.IEnumerator Jump()
	{
		if (Controller.can_play)
		{
			Instantiate(audio_jump);
			yield return new WaitForSeconds(1);
			jumping = false;
		}
	}
	
	/// <summary>
	/// Overwrites the remaining fuel with 10 rather than adding to it.
	/// </summary>
	public virtual void Turbo()
	{
		turbo_qty = 10f;
		GetComponent<AudioSource>().PlayOneShot(audio_turbo);
	}
	
	/// <summary>
	/// Stops play, as the finish does, and shows the restart table 1 s after the crash.
	/// </summary>
	public virtual System.Collections.IEnumerator Crash()
	{
		crashed = true;
		speed = 0;
		// Clearing can_play also stops challengers accelerating and resets can_crash.
		Controller.can_play = false;
		Instantiate(audio_crash);
		var effect_explode_clone = Instantiate(effect_explode);
		effect_explode_clone.transform.position = transform.position;
		yield return new WaitForSeconds(1);
		Instantiate(scoretable_restart);
	}
	
	public Player() : base()
	{
		speed_max = 80f;
		speed_max_turbo = 100f;
		gravity = 10;
	}
	
	static Player()
	{
		turbo_qty = 0;
		crashed = false;
	}

	[NonSerialized]
	public static float speed;
	public float speed_max;
	public float speed_max_turbo;
	[NonSerialized]
	public static float turbo_qty;
	[NonSerialized]
	public static bool crashed;
	public float move_horizontal;
	private float gravity;
	public float turn;
	public bool turn_right;
	public bool turn_left;
	private bool mouse;
	/// <summary>
	/// Time the left button has been held, in tenths of a second; reset on release.
	/// </summary>
	public float mouse_count;
	public GameObject player_object;
	public GameObject scoretable_restart;
	public float can_crash;
	public GameObject audio_crash;
	public GameObject audio_jump;
	public GameObject effect_explode;
	public bool jumping;
	public AudioClip audio_turbo;
}
