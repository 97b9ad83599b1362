/*
 * Runs the start countdown: 3, 2 and 1 each show for one second, then go. The buttons spawn 0.6 s
 * later, and can_play is set 0.4 s after that, 4 s from start. The object lingers 4 more seconds
 * while Update fades its audio.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class CountDown : MonoBehaviour {

	public GameObject three;
	public GameObject two;
	public GameObject one;
	public  GameObject go;
	public  GameObject buttons;

	 IEnumerator  Start (){

		GameObject three_clone = Instantiate(three);
		yield return new WaitForSeconds(1f);
		Destroy(three_clone.gameObject);

		GameObject two_clone = Instantiate(two);
		yield return new WaitForSeconds(1f);
		Destroy(two_clone.gameObject);

		GameObject one_clone = Instantiate(one);
		yield return new WaitForSeconds(1f);
		Destroy(one_clone.gameObject);

		GameObject go_clone = Instantiate(go);

		yield return new WaitForSeconds(0.6f);
		Instantiate(buttons);

		yield return new WaitForSeconds(0.4f);
		Controller.can_play = true;
		Destroy(go_clone.gameObject);

		yield return new WaitForSeconds(4f);
		Destroy(gameObject);
	}

	 void  Update (){
		if (Controller.can_play == true)
			this.gameObject.GetComponent<AudioSource>().volume = this.gameObject.GetComponent<AudioSource>().volume - 1f * Time.deltaTime; 
	}
}
