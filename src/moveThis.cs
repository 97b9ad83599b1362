/*
 * Each frame, moves the object in its local space by the speed vector times deltaTime. By default
 * it rises one unit per second.
 */
using UnityEngine;
[System.Serializable]
public class moveThis : MonoBehaviour
{
	public float translationSpeedX;
	public float translationSpeedY;
	public float translationSpeedZ;

	public moveThis()
	{
		translationSpeedY = 1;
	}
	public virtual void Update()
	{
		this.transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);
	}

}
