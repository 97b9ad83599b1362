/*
 * Plays one of four background tracks chosen by the static sound value and saves the choice.
 */
using System;
using UnityEngine;

[Serializable]
public class Sound_Controller : MonoBehaviour {

	public  AudioClip audio_01;
	public  AudioClip audio_02;
	public  AudioClip audio_03;
	public  AudioClip audio_04;

	[NonSerialized]
	public static int sound = 1;

	void  Start (){
		sound = PlayerPrefs.GetInt("sound");
		// A missing key reads as 0, so the first run defaults to track 1.
		if (sound == 0)
			sound = 1;
		Sound_Update();
	}

	void Sound_Update () {

		GetComponent<AudioSource>().Stop();
		// Values outside 1 to 4 keep the previous clip.
		if (sound == 1)
			GetComponent<AudioSource>().clip = audio_01;
		if (sound == 2)
			GetComponent<AudioSource>().clip = audio_02;
		if (sound == 3)
			GetComponent<AudioSource>().clip = audio_03;
		if (sound == 4)
			GetComponent<AudioSource>().clip = audio_04;

		GetComponent<AudioSource>().Play();
		PlayerPrefs.SetInt("sound", sound);
	}
}
