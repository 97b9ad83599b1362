using System;
using UnityEngine;

/// <summary>
/// Plays the interface sounds that the menus, the shop and the score tables ask for by message.
/// </summary>
[Serializable]
public class Audio_Controller : MonoBehaviour {

	public  AudioClip audio_click;
	public  AudioClip audio_money;
	public  AudioClip audio_cant;

	void  Audio_Click (){
		GetComponent<AudioSource>().PlayOneShot(audio_click);
	}

	void  Audio_Money (){
		GetComponent<AudioSource>().PlayOneShot(audio_money);
	}

	void  Audio_Cant (){
		GetComponent<AudioSource>().PlayOneShot(audio_cant);
	}
}
