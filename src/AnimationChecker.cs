using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class AnimationChecker : MonoBehaviour
{
	/// <summary>
	/// Every 0.02 s, plays the first child's Animation while Controller.can_play is true and stops
	/// it otherwise. A first child with no Animation is skipped.
	/// </summary>
	public virtual void Start()
	{
		StartCoroutine(Check_Animation());
	}
	
	public virtual System.Collections.IEnumerator Check_Animation()
	{
		for (; ; )
		{
			if (transform.GetChild(0).GetComponent<Animation>())
				if (Controller.can_play)
					transform.GetChild(0).GetComponent<Animation>().Play();
				else
					transform.GetChild(0).GetComponent<Animation>().Stop();

			yield return new WaitForSeconds(0.02f);
		}
	}
}
