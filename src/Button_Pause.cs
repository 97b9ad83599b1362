using System;
using UnityEngine;

/// <summary>
/// The race's pause button: stops time and play, and opens the pause canvas, which undoes both.
/// </summary>
[Serializable]
public class Button_Pause : MonoBehaviour {

	public  GameObject canvas_pause;

	void  Pause (){
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Time.timeScale = 0;
		Controller.can_play = false;
		Controller.paused = true;
		Instantiate(canvas_pause);
	}
}
