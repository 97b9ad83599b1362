using System;
using UnityEngine;
[System.Serializable]
public class scaleThisTimed : MonoBehaviour
{
	public float scale;
	public float delayBeforeBegin;
	public float scaleUpTime;
	public float remainScaled;
	public float scaleDownTime;

	private Vector3 startScale;
	private float timer;

	public scaleThisTimed()
	{
	}
	public virtual void Start()
	{
		startScale = transform.localScale;
	}
	public virtual void Update()
	{
		// After delayBeforeBegin, grows to scale times the starting size over scaleUpTime, stays so
		// for remainScaled, then shrinks back to the starting size over scaleDownTime.
		timer += Time.deltaTime;
		float t = timer - delayBeforeBegin;
		float factor = 1;
		if (t > 0 && t < scaleUpTime)
			factor = Mathf.Lerp(1, scale, t / scaleUpTime);
		else if (t >= scaleUpTime && t < scaleUpTime + remainScaled)
			factor = scale;
		else if (t >= scaleUpTime + remainScaled)
			factor = Mathf.Lerp(scale, 1, (t - scaleUpTime - remainScaled) / scaleDownTime);
		transform.localScale = startScale * factor;
	}

}
