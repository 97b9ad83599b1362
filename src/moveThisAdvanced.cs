/*
 * Drives simple drifting motion. Start shifts each force and speed by a random amount up to half
 * its Rnd range either way. Each frame, Update snaps speeds below speedTreshold to zero, adds
 * force to speed, applies dampening and moves in local space. It then adds a separate world-space
 * fall from accumulated gravity.
 */
using System;
using UnityEngine;
[System.Serializable]
public class moveThisAdvanced : MonoBehaviour
{
	public float translationSpeedX;
	public float translationSpeedY;
	public float translationSpeedZ;
	public float translationSpeedXRnd;
	public float translationSpeedYRnd;
	public float translationSpeedZRnd;
	public float forceX;
	public float forceY;
	public float forceZ;
	public float forceXRnd;
	public float forceYRnd;
	public float forceZRnd;
	public float gravity;
	public float dampening;
	private float dampeningTargetAtNextSecond;
	private float dampeningTime;

	public moveThisAdvanced()
	{
		translationSpeedY = 1;
		gravity = -10;
		dampening = 1;
		speedTreshold = 0.001f;
	}
	public float speedTreshold;
	private float gravityAdd;

	public virtual void Start()
	{
		// Random.value lies in [0, 1], so with forceXRnd 4 the offset ranges from -2 to +2.
		forceX += UnityEngine.Random.value * forceXRnd - forceXRnd / 2;
		forceY += UnityEngine.Random.value * forceYRnd - forceYRnd / 2;
		forceZ += UnityEngine.Random.value * forceZRnd - forceZRnd / 2;
		translationSpeedX += translationSpeedXRnd * UnityEngine.Random.value - translationSpeedXRnd / 2;
		translationSpeedY += translationSpeedYRnd * UnityEngine.Random.value - translationSpeedYRnd / 2;
		translationSpeedZ += translationSpeedZRnd * UnityEngine.Random.value - translationSpeedZRnd / 2;
	}
	public virtual void Update()
	{
		if (!(Mathf.Abs(translationSpeedX) >= speedTreshold))
		{
			translationSpeedX = 0;
		}
		if (!(Mathf.Abs(translationSpeedY) >= speedTreshold))
		{
			translationSpeedY = 0;
		}
		if (!(Mathf.Abs(translationSpeedZ) >= speedTreshold))
		{
			translationSpeedZ = 0;
		}
		translationSpeedX += Time.deltaTime * forceX;
		translationSpeedY += Time.deltaTime * forceY;
		translationSpeedZ += Time.deltaTime * forceZ;
		dampeningTime += Time.deltaTime;
		// The Lerp weight dampeningTime is total elapsed time, and Mathf.Lerp clamps it at 1.
		// After the first second, each frame therefore just multiplies speed by dampening:
		// dampening 0.9 cuts speed by 10% per frame, and 1 leaves it unchanged.
		dampeningTargetAtNextSecond = translationSpeedX * dampening;
		translationSpeedX = Mathf.Lerp(translationSpeedX, dampeningTargetAtNextSecond, dampeningTime);
		dampeningTargetAtNextSecond = translationSpeedY * dampening;
		translationSpeedY = Mathf.Lerp(translationSpeedY, dampeningTargetAtNextSecond, dampeningTime);
		dampeningTargetAtNextSecond = translationSpeedZ * dampening;
		translationSpeedZ = Mathf.Lerp(translationSpeedZ, dampeningTargetAtNextSecond, dampeningTime);
		this.transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);
		// gravityAdd keeps growing while the object exists. With the default gravity of -10, the
		// fall speed increases by 10 units per second.
		gravityAdd += gravity * Time.deltaTime;
		this.transform.Translate(new Vector3(0, gravityAdd, 0) * Time.deltaTime, Space.World);
	}

}
