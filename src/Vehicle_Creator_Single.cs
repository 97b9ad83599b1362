/*
 * Spawns one random vehicle prefab at this object's x and z shortly after start, keeping the
 * prefab's own height.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Vehicle_Creator_Single : MonoBehaviour
{
	public virtual System.Collections.IEnumerator Start()
	{
		// Both the player lookup and the spawn wait 0.01 s past start.
		yield return new WaitForSeconds(0.01f);
		player = GameObject.Find("Player");
		Create();
	}
	
	public virtual void Create()
	{
		// The int Random.Range excludes its upper bound, so with object_qty at its default of 1
		// the first prefab is always chosen.
		var cloned = Instantiate(@object[UnityEngine.Random.Range(0, object_qty)]);
				var position = cloned.transform.position;
		position.x = transform.position.x;
		position.z = transform.position.z;
		cloned.transform.position = position;
	}
	
	public Vehicle_Creator_Single() : base()
	{
		object_qty = 1;
	}

	public GameObject player;
	public GameObject[] @object;
	public int object_qty;
}
