/*
 * While Player.turbo_qty is above zero, spawns an effect clone at this object every 0.1 to 0.3 s
 * and parents it here, so it follows the car. Fuel is checked after each random wait, for as long
 * as the object lives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TurboEffectEmitter : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine(Emitter());
	}
	
	public virtual System.Collections.IEnumerator Emitter()
	{
		for (; ; )
		{
			yield return new WaitForSeconds(UnityEngine.Random.Range(0.1f, 0.3f));
			if (!(Player.turbo_qty <= 0))
			{
				var effect_clone = Instantiate(effect);
				effect_clone.transform.position = transform.position;
				Quaternion rotation = effect_clone.transform.rotation;
				// Only the y component of the rotation quaternion is copied; x, z and w stay as in
				// the prefab.
				rotation.y = transform.rotation.y;
				effect_clone.transform.rotation = rotation;
				effect_clone.transform.parent = transform;
			}
		}
	}
	
	public TurboEffectEmitter() : base()
	{
	}

	public GameObject effect;
}
