/*
 * Places prefabs under the mouse. Each frame it casts a ray from the main camera through the
 * cursor, moves moveThis to the hit point, and while the left button is held creates
 * createThis[selected] there at most every 0.1 s. Space or Up steps selected forward and Down
 * steps it back, wrapping around the array and showing the index in writeThis.
 */
using System;
using UnityEngine;
[System.Serializable]
public class Raycast : MonoBehaviour
{
	public GameObject moveThis;
	public RaycastHit hit;
	public float cooldown;
	public float changeCooldown;
	public int selected;
	public GUIText writeThis;
	private float rndNr;
	public GameObject[] createThis;

	public virtual void Start()
	{
		writeThis.text = selected.ToString();
	}
	public virtual void Update()
	{
		if (!(cooldown <= 0))
		{
			cooldown -= Time.deltaTime;
		}
		if (!(changeCooldown <= 0))
		{
			changeCooldown -= Time.deltaTime;
		}
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit))
		{
			this.moveThis.transform.position = hit.point;
			if (Input.GetMouseButton(0) && !(cooldown > 0))
			{
				UnityEngine.Object.Instantiate(createThis[selected], this.moveThis.transform.position, this.moveThis.transform.rotation);
				cooldown = 0.1f;
			}
		}
		if (Input.GetKeyDown("space") && !(changeCooldown > 0))
		{
			selected++;
			// Wrap example: with 3 prefabs, selected goes from 2 to 3 and is reset to 0.
			if (selected > (createThis.Length - 1))
			{
				selected = 0;
			}
			writeThis.text = selected.ToString();
			changeCooldown = 0.1f;
		}
		if (Input.GetKeyDown(KeyCode.UpArrow) && !(changeCooldown > 0))
		{
			selected++;
			if (selected > (createThis.Length - 1))
			{
				selected = 0;
			}
			writeThis.text = selected.ToString();
			changeCooldown = 0.1f;
		}
		if (Input.GetKeyDown(KeyCode.DownArrow) && !(changeCooldown > 0))
		{
			selected--;
			if (selected < 0)
			{
				selected = createThis.Length - 1;
			}
			writeThis.text = selected.ToString();
			changeCooldown = 0.1f;
		}
	}

}
