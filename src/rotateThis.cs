/*
 * Rotates the object each frame by the speed vector in degrees per second, 90 around x by default.
 * Update reads the speed fields directly, so changes made at runtime take effect at once.
 */
using UnityEngine;
[System.Serializable]
public class rotateThis : MonoBehaviour
{
	public float rotationSpeedX;
	public float rotationSpeedY;
	public float rotationSpeedZ;
	public Vector3 rotationVector;

	public rotateThis()
	{
		rotationSpeedX = 90;
		rotationVector = new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ);
	}
	public virtual void Update()
	{
		this.transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
	}

}
