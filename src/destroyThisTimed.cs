/*
 * Destroys its own object destroyTime seconds after Start, 5 by default.
 */
using UnityEngine;
[System.Serializable]
public class destroyThisTimed : MonoBehaviour
{
	public float destroyTime;

	public destroyThisTimed()
	{
		destroyTime = 5;
	}
	public virtual void Start()
	{
		UnityEngine.Object.Destroy(this.gameObject, destroyTime);
	}
	public virtual void Update()
	{
	}

}
