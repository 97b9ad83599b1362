/*
 * Shows Controller.level as a whole number until play starts, then destroys its whole root
 * hierarchy.
 */
using System;
using UnityEngine;

[Serializable]
public class Level_Controller : MonoBehaviour {

	void Start () {
		
	}
	
	void Update (){
		GetComponent<UnityEngine.UI.Text>().text = Controller.level.ToString("f0");

		if (Controller.can_play == true)
			Destroy(this.transform.root.gameObject);
	}
}
