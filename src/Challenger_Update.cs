/*
 * On start, removes an object named "Challenger" and spawns one challenger prefab chosen by
 * Controller.level. Levels 1 to 10 map to challenger_01 to challenger_10 in order, and levels 11
 * to 20 reuse the same ten, so level 13 gets challenger_03. Any other level spawns nothing after
 * the removal.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Challenger_Update : MonoBehaviour
{
	public virtual void Start()
	{
		// GameObject.Find returns a single match, so only one existing "Challenger" is destroyed.
		// Destroy takes effect at the end of the frame, so the old object still exists when the
		// new one is made.
		Destroy(GameObject.Find("Challenger"));
		if (Controller.level == 1)
			Instantiate(challenger_01);
		if (Controller.level == 2)
			Instantiate(challenger_02);
		if (Controller.level == 3)
			Instantiate(challenger_03);
		if (Controller.level == 4)
			Instantiate(challenger_04);
		if (Controller.level == 5)
			Instantiate(challenger_05);
		if (Controller.level == 6)
			Instantiate(challenger_06);
		if (Controller.level == 7)
			Instantiate(challenger_07);
		if (Controller.level == 8)
			Instantiate(challenger_08);
		if (Controller.level == 9)
			Instantiate(challenger_09);
		if (Controller.level == 10)
			Instantiate(challenger_10);
		if (Controller.level == 11)
			Instantiate(challenger_01);
		if (Controller.level == 12)
			Instantiate(challenger_02);
		if (Controller.level == 13)
			Instantiate(challenger_03);
		if (Controller.level == 14)
			Instantiate(challenger_04);
		if (Controller.level == 15)
			Instantiate(challenger_05);
		if (Controller.level == 16)
			Instantiate(challenger_06);
		if (Controller.level == 17)
			Instantiate(challenger_07);
		if (Controller.level == 18)
			Instantiate(challenger_08);
		if (Controller.level == 19)
			Instantiate(challenger_09);
		if (Controller.level == 20)
			Instantiate(challenger_10);
	}
	
	public Challenger_Update() : base()
	{
	}

	/// <summary>
	/// The ten prefabs, set in the Inspector; each level picks one, cycling after level 10.
	/// </summary>
	public GameObject challenger_01;
	public GameObject challenger_02;
	public GameObject challenger_03;
	public GameObject challenger_04;
	public GameObject challenger_05;
	public GameObject challenger_06;
	public GameObject challenger_07;
	public GameObject challenger_08;
	public GameObject challenger_09;
	public GameObject challenger_10;
}
