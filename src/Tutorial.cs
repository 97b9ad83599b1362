/*
 * Removes itself on a press above the bottom 200 screen pixels.
 */
using System;
using UnityEngine;

[Serializable]
public class Tutorial : MonoBehaviour {

	void  Update (){

		if (Input.GetMouseButton(0))
			if (Input.mousePosition.y > 200) {
				Destroy(gameObject);
			}
	}
}
