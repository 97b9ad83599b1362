/*
 * Pays 5000 money one second after asking the object named "Ads" to show a video. can_show is a
 * static count shared by every button, and once it reaches 4 the button's parent is destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class AdRewardButton : MonoBehaviour
{
	public AdRewardButton() : base()
	{
	}
	
	static AdRewardButton()
	{
		can_show = 1;
	}

	[NonSerialized]
	public static int can_show;
	
	public virtual void Start()
	{
		if (can_show >= 4)
			Destroy(transform.parent.gameObject);
	}
	
	/// <summary>
	/// can_show starts at 1, so presses at 1, 2 and 3 pay out, and the third press raises it to 4.
	/// </summary>
	public virtual void Button_Video()
	{
		if (can_show <= 3)
		{
			can_show++;
			GameObject.Find("Ads").SendMessage("Video_Show", SendMessageOptions.DontRequireReceiver);
			StartCoroutine(Reward());
		}
	}
	
	public virtual System.Collections.IEnumerator Reward()
	{
		yield return new WaitForSeconds(1);
		Controller.money += 5000;
		GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
		if (can_show >= 4)
			Destroy(transform.parent.gameObject);
	}
}
