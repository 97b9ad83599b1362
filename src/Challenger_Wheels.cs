/*
 * While Controller.can_play is true, spins this object about its local x axis at -4000 degrees per
 * second; otherwise it stays still.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Challenger_Wheels : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (Controller.can_play)
			transform.Rotate(-4000 * Time.deltaTime, 0, 0);
	}
	
	public Challenger_Wheels() : base()
	{
	}
}
