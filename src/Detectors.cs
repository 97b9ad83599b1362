using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Detectors : MonoBehaviour
{
	/// <summary>
	/// While touching a level-tagged collider, rotates the parent at turn_speed (600 degrees per
	/// second). FR lowers its Y angle and FL raises it, so both set cancel out.
	/// </summary>
	public virtual void OnTriggerStay(Collider other)
	{
		if (other.transform.tag == "level")
		{
			float newPos;
			Vector3 posAux;
			float newNeg;
			Vector3 posAux2;
			if (FR)
			{
				newPos = transform.parent.eulerAngles.y - turn_speed * Time.deltaTime;
				posAux = transform.parent.eulerAngles;
				posAux.y = newPos;
				transform.parent.eulerAngles = posAux;
			}

			if (FL)
			{
				newNeg = transform.parent.eulerAngles.y + turn_speed * Time.deltaTime;
				posAux2 = transform.parent.eulerAngles;
				posAux2.y = newNeg;
				transform.parent.eulerAngles = posAux2;
			}
		}
	}
	
	public virtual void Main()
	{
	}
	
	public Detectors() : base()
	{
		turn_speed = 600;
	}

	public bool FR;
	public bool FL;
	private float turn_speed;
}
