/*
 * Adds up elapsed time. Once the total exceeds delay (2 s by default), it activates activateThis
 * and its children on every frame after that.
 */
using UnityEngine;
[System.Serializable]
public class activateWithDelay : MonoBehaviour
{
	public GameObject activateThis;
	public float delay;
	private float delayTime;

	public activateWithDelay()
	{
		delay = 2;
	}
	public virtual void Update()
	{
		delayTime += Time.deltaTime;
		if (!(delayTime <= delay))
		{
			activateThis.SetActiveRecursively(true);
		}
	}

}
