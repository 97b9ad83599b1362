/*
 * Moves a traffic vehicle forward with a CharacterController and destroys it once it is more than
 * 240 units ahead of the player or 40 behind. Crash only stops it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Vehicles : MonoBehaviour
{
	public virtual void Start()
	{
		player = GameObject.Find("Player");
		speed = 0;
		crashed = false;
		controller = GetComponent<CharacterController>();
		// Replaces the constructor's 70 with 20; at 40 units/s² the vehicle reaches it in half a
		// second.
		speed_max = 20;
	}
	
	public virtual void Update()
	{
		if (!(speed >= speed_max) && !crashed)
			speed += 40 * Time.deltaTime;
		// turbo_speed starts at 1 and move_direction at 0, so the vehicle runs straight; it falls
		// at a constant 6 units/s.
		var velocity = new Vector3(move_direction * 20, -gravity, speed * turbo_speed);
		controller.Move(velocity * Time.deltaTime);
		// With the player at z = 1000, a vehicle survives only between z = 960 and z = 1240.
		if (!(transform.position.z <= player.transform.position.z + 240))
			Destroy(gameObject);
		if (!(transform.position.z >= player.transform.position.z - 40))
			Destroy(gameObject);
	}
	
	public virtual void Crash()
	{
		crashed = true;
		speed = 0;
	}
	
	public Vehicles() : base()
	{
		speed_max = 70f;
		turbo_speed = 1f;
		gravity = 6;
		ahead_player = true;
	}
	
	static Vehicles()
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
	public int lane;
	public bool ahead_player;
	public bool position_updated;
	public GameObject player;
	public GameObject effect_explode;
	public GameObject effect_fire;
	public float can_crash;
	public CharacterController controller;
}
