using System.Collections;
using UnityEngine;
using UnityScript.Lang;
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
		// Static counters are reset per scene in Awake, before Start and Create read them.
		challengers_on_level = 0;
		challengers_created = 0;
	}
	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(1);
		// Read one second after start, and later used as the cap on created challengers.
		max_number_of_racers = Position_Controller.position;
		player = GameObject.Find("Player");
		StartCoroutine(Create());
		yield break;
	}

	public virtual void Update()
	{
		// Keeps the spawner 160 units ahead of the player, so every rival spawns that far ahead.
		float z = player.transform.position.z + 160;
		Vector3 vector = this.transform.position;
		vector.z = z;
		transform.position = vector;
	}

	public virtual System.Collections.IEnumerator Create()
	{
		for (; ; )
		{
			// The integer Range excludes its max, so this picks lanes 1 to 5, each with a fixed x.
			int position = Random.Range(1, 6);
			if (position == 1)
			{
				float laneX = - 9.94f;
				Vector3 vector2 = this.transform.position;
				vector2.x = laneX;
				transform.position = vector2;
			}
			if (position == 2)
			{
				float laneX = - 4.83f;
				Vector3 vector3 = this.transform.position;
				vector3.x = laneX;
				transform.position = vector3;
			}
			if (position == 3)
			{
				int laneX = 0;
				Vector3 vector4 = this.transform.position;
				vector4.x = laneX;
				transform.position = vector4;
			}
			if (position == 4)
			{
				float laneX = 5.03f;
				Vector3 vector5 = this.transform.position;
				vector5.x = laneX;
				transform.position = vector5;
			}
			if (position == 5)
			{
				float laneX = 9.78f;
				Vector3 vector6 = this.transform.position;
				vector6.x = laneX;
				transform.position = vector6;
			}
			// Spawns only while play is allowed, with fewer than 4 challengers on the level and
			// fewer created than max_number_of_racers - 1.
			if (Controller.can_play && challengers_on_level < 4 && challengers_created < max_number_of_racers - 1)
			{
				// Picks an index from 0 to challenger_qty - 1, so challenger_qty must not exceed
				// the array length.
				GameObject challenger_obj = (GameObject)UnityEngine.Object.Instantiate(challenger[Random.Range(0, challenger_qty)]);
				float spawnX = this.transform.position.x;
				Vector3 vector7 = challenger_obj.transform.position;
				vector7.x = spawnX;
				challenger_obj.transform.position = vector7;
				float spawnZ = this.transform.position.z;
				Vector3 vector8 = challenger_obj.transform.position;
				vector8.z = spawnZ;
				challenger_obj.transform.position = vector8;
			}
			// One lane pick and spawn attempt every 5 seconds, with no end.
			yield return new WaitForSeconds(5);
		}
	}



	public virtual void Main()
	{
	}


}
