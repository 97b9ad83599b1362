/*
 * A camera anchor that parents itself to the player 0.1 s after start, so it moves with the car.
 * After a crash it keeps gliding forward and slows to zero at 60 units/s².
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class camera_point : MonoBehaviour
{
	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(0.1f);
		transform.parent = GameObject.Find("Player").transform;
		speed = 0;
	}
	
	public virtual void Update()
	{
		// Player.Crash sets crashed before zeroing speed, so the anchor keeps the speed of the
		// last frame before the crash.
		if (!Player.crashed)
			speed = Player.speed;

		if (Player.crashed)
		{
			var position = transform.position;
			position.z = transform.position.z + speed * Time.deltaTime;
			transform.position = position;
			if (!(speed <= 0))
				speed -= 60 * Time.deltaTime;
			if (!(speed >= 0))
				speed = 0;
		}
	}
	
	public camera_point() : base()
	{
	}

	public float speed;
}
