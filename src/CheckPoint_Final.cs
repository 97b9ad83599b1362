/*
 * Places the finish line further out on higher levels and ends the race when the player enters its
 * trigger. Entry clears Controller.can_play and sets the shared finished flag, which the cars read
 * to brake. One second later it shows the next-level table if the player is first, otherwise the
 * restart table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class CheckPoint_Final : MonoBehaviour
{
	public virtual void Start()
	{
		finished = false;
		// Level 3 puts the line at z = 2000 + 3 × 300 = 2900.
		variation = Controller.level * 300;
		var position = transform.position;
		position.z = 2000 + variation;
		transform.position = position;
	}
	
	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider other)
	{
		// Requiring can_play makes this fire once, and not after a crash has already stopped play.
		if (other.transform.tag == "Player" && Controller.can_play)
		{
			Controller.can_play = false;
			finished = true;
			GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1);
			if (Position_Controller.position <= 1)
				Instantiate(scoretable_next);
			else
				Instantiate(scoretable_restart);
		}
	}
	
	public CheckPoint_Final() : base()
	{
		variation = 200;
	}
	
	static CheckPoint_Final()
	{
		finished = false;
	}

	public GameObject scoretable_next;
	public GameObject scoretable_restart;
	[NonSerialized]
	public static bool finished;
	public int variation;
}
