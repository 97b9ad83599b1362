/*
 * A spawner that moves itself to stay about 200 units ahead of the player. Every 100 units the
 * player travels, it drops a random traffic prefab at its own x and z, but only while the player
 * is faster than 40.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Vehicle_Creator_Set : MonoBehaviour
{
	public virtual void Start()
	{
		distance_actual = 250;
	}
	
	public virtual void Update()
	{
		if (player == null)
			player = GameObject.Find("Player");
		// Reads the player's Rigidbody, so the Player object needs one.
		player_speed = player.GetComponent<Rigidbody>().velocity.magnitude;
		// Short of player z + 200 it moves forward at 200 units/s; past that mark it stops, so it
		// settles just ahead of it.
		if (!(transform.position.z >= player.transform.position.z + 200))
			speed = 200;
		if (!(transform.position.z <= player.transform.position.z + 200))
			speed = 0;
		transform.Translate(0, 0, speed * Time.deltaTime);
		distance_actual = player.transform.position.z;
		if (!(distance_actual <= distance_to_create))
		{
			// Range(100f, 100f) always returns 100. With the first threshold at 80, spawns come at
			// player z of about 80, 180, 280 and so on.
			distance_to_create = distance_actual + UnityEngine.Random.Range(100f, 100f);
			Create();
		}
	}
	
	public virtual void Create()
	{
		// A skipped spawn has already moved the threshold on, so that 100-unit stretch gets no
		// vehicle.
		if (!(player_speed <= 40))
		{
			// The int overload of Random.Range excludes its upper bound, so indexes run from 0 to
			// object_qty − 1, and object_qty must not exceed the array length.
			var cloned = Instantiate(@object[UnityEngine.Random.Range(0, object_qty)]);
			var position = cloned.transform.position;
			position.x = transform.position.x;
			position.z = transform.position.z;
			cloned.transform.position = position;
		}
	}
	
	public Vehicle_Creator_Set() : base()
	{
		player_speed = 0.1f;
		object_qty = 1;
		distance_to_create = 80;
	}

	public GameObject player;
	public float player_speed;
	public GameObject[] @object;
	public int object_qty;
	public bool created;
	public float distance_actual;
	private float distance_to_create;
	public float speed;
}
