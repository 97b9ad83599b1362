/*
 * Spawns rival racers ahead of the player. Awake resets the shared static counters. Start waits
 * one second, takes the racer count from Position_Controller.position, finds the object named
 * "Player" and starts Create. Update keeps this spawner 160 units ahead of the player on z. Create
 * loops forever: every 5 seconds it moves the spawner to one of five fixed x lanes and may
 * instantiate a random challenger prefab at that spot.
 */
using System.Collections;
using UnityEngine;
[System.Serializable]
public class Challenger_Creator : MonoBehaviour
{
	public GameObject player;
	public GameObject[] challenger;
	public int challenger_qty;
	public static int challengers_on_level;
	public static int challengers_created;
	public static int max_number_of_racers;

	static Challenger_Creator()
	{
	}
	public Challenger_Creator()
	{
	}
	public virtual void Awake()
	{
		challengers_on_level = 0;
		challengers_created = 0;
	}
	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(1);
		max_number_of_racers = Position_Controller.position;
		player = GameObject.Find("Player");
		StartCoroutine(Create());
		yield break;
	}

	public virtual void Update()
	{
		Vector3 position = this.transform.position;
		position.z = player.transform.position.z + 160;
		transform.position = position;
	}

	public virtual System.Collections.IEnumerator Create()
	{
		for (; ; )
		{
			// The integer Random.Range excludes its upper bound, so lane is 1 to 5, and each value
			// matches one of the x positions below.
			int lane = Random.Range(1, 6);
			if (lane == 1)
			{
				Vector3 position = this.transform.position;
				position.x = -9.94f;
				transform.position = position;
			}
			if (lane == 2)
			{
				Vector3 position = this.transform.position;
				position.x = -4.83f;
				transform.position = position;
			}
			if (lane == 3)
			{
				Vector3 position = this.transform.position;
				position.x = 0;
				transform.position = position;
			}
			if (lane == 4)
			{
				Vector3 position = this.transform.position;
				position.x = 5.03f;
				transform.position = position;
			}
			if (lane == 5)
			{
				Vector3 position = this.transform.position;
				position.x = 9.78f;
				transform.position = position;
			}
			// A spawn needs can_play, fewer than 4 challengers on the level, and
			// challengers_created below max_number_of_racers - 1. For example, with 6 racers,
			// challengers_created must be 4 or less.
			if (Controller.can_play && challengers_on_level < 4 && challengers_created < max_number_of_racers - 1)
			{
				// The index runs from 0 to challenger_qty - 1, so challenger_qty must not exceed
				// the length of challenger.
				GameObject challenger_obj = UnityEngine.Object.Instantiate(challenger[Random.Range(0, challenger_qty)]);
				Vector3 position = challenger_obj.transform.position;
				position.x = this.transform.position.x;
				position.z = this.transform.position.z;
				challenger_obj.transform.position = position;
			}
			yield return new WaitForSeconds(5);
		}
	}




}
