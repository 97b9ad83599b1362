using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Vehicle_Creator_Single : MonoBehaviour
{
	/// <summary>
	/// After a short wait, spawns one prefab at this spawner's x and z. The prefab keeps its own y.
	/// </summary>
	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(0.01f);
		player = GameObject.Find("Player");
		Create();
	}
	
	public virtual void Create()
	{
		// Picks an index from 0 to object_qty - 1, so object_qty must not exceed the array length.
		var cloned = (GameObject) Instantiate(@object[UnityEngine.Random.Range(0, object_qty)]);
		float new_x;
		var posAux = cloned.transform.position;
		float new_z;
		Vector3 posAux2;
		new_x = transform.position.x;
		posAux.x = new_x;
		cloned.transform.position = posAux;
		new_z = transform.position.z;
		posAux2 = cloned.transform.position;
		posAux2.z = new_z;
		cloned.transform.position = posAux2;
	}
	
	public virtual void Main()
	{
	}
	
	public Vehicle_Creator_Single() : base()
	{
		object_qty = 1;
	}

	public GameObject player;
	public GameObject[] @object;
	public int object_qty;
}
