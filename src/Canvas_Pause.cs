/*
 * Pause overlay actions: Play resumes the race, and MainMenu spawns a loading prefab. Both restore
 * normal time and close the overlay.
 */
using System;
using UnityEngine;

[Serializable]
public class Canvas_Pause : MonoBehaviour {

	public  GameObject loading_mainmenu;

	void  Play (){
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Time.timeScale = 1;
		Controller.can_play = true;
		Controller.paused = false;
		Destroy(this.gameObject);
	}

	void  MainMenu (){
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Time runs again before the loader spawns, so it runs at normal speed; can_play is left
		// unchanged here.
		Time.timeScale = 1;
		Controller.paused = false;
		Instantiate(loading_mainmenu);
		Destroy(this.gameObject);
	}
}
