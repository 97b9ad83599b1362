/*
 * Ranks the player against one challenger by z position and shows the matching sprite. The static
 * position can be read elsewhere, and updates begin 2 s after start.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Position_Controller : MonoBehaviour {

	public	GameObject player;
	public	GameObject challenger;

	[NonSerialized]
	public static int position = 1;

	public  Sprite position_01;
	public  Sprite position_02;
	
	public	bool started = false;

	 IEnumerator Start () {
		started = false;
		yield return new WaitForSeconds(2);
		started = true;
	}

	void Update () {

		if (started == true){

		// Both objects are looked up by name only while the reference is missing.
		if (player == null)
			player = GameObject.Find("Player");
		if (challenger == null)
			challenger = GameObject.Find("Challenger");

		// A tie counts as first: player z 10 against challenger z 12 gives 2, and equal z gives 1.
		if (player.transform.position.z >= challenger.transform.position.z)
			position = 1;
		if (player.transform.position.z < challenger.transform.position.z)
			position = 2;

		if (position == 1)
			GetComponent<UnityEngine.UI.Image>().sprite = position_01;
		if (position == 2)
			GetComponent<UnityEngine.UI.Image>().sprite = position_02;
		}
	}
}
