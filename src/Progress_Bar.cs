/*
 * While play runs, slides this element down 300 units per second and stops it at local y 348.
 */
using System;
using UnityEngine;

[Serializable]
public class Progress_Bar : MonoBehaviour {

	void Start () {

	}
	
	void Update () {

		if(Controller.can_play == true){

			if (transform.localPosition.y > 348) {
				Vector3 moved = transform.localPosition;
				moved.y = transform.localPosition.y - 300 * Time.deltaTime;
				transform.localPosition = moved;
			}


			// Catches overshoot: from y 352, a 0.02 s frame gives 346, which is reset to 348.
			if (transform.localPosition.y < 348) {
				Vector3 clamped = transform.localPosition;
				clamped.y =  348;
				transform.localPosition = clamped;
			}
		}
	}
}
