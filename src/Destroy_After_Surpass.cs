/*
 * Destroys its object once it is more than distance units behind the player on z. It looks up the
 * object named "Player" only while that reference is null.
 */
using UnityEngine;
[System.Serializable]
public class Destroy_After_Surpass : MonoBehaviour
{
	public float distance;
	public GameObject player;

	public Destroy_After_Surpass()
	{
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		if (player == null)
		{
			player = GameObject.Find("Player");
		}
		if (!(this.transform.position.z >= player.transform.position.z - distance))
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

}
