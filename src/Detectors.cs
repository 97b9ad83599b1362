/*
 * While this trigger overlaps a collider tagged "level", turns its parent's yaw at 600 degrees per
 * second. FR turns it negative and FL positive, so with both set the turns cancel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Detectors : MonoBehaviour
{
	public virtual void OnTriggerStay(Collider other)
	{
		if (other.transform.tag == "level")
		{
			if (FR)
			{
				var angles = transform.parent.eulerAngles;
				angles.y = transform.parent.eulerAngles.y - turn_speed * Time.deltaTime;
				transform.parent.eulerAngles = angles;
			}

			if (FL)
			{
				var angles = transform.parent.eulerAngles;
				angles.y = transform.parent.eulerAngles.y + turn_speed * Time.deltaTime;
				transform.parent.eulerAngles = angles;
			}
		}
	}
	
	public Detectors() : base()
	{
		turn_speed = 600;
	}

	public bool FR;
	public bool FL;
	private float turn_speed;
}
