/*
 * Once at start, multiplies a ParticleEmitter's sizes and its linear and angular velocities by
 * particleScale. A value of 2 doubles particle size and speed together, and the default of 1
 * leaves the emitter unchanged. A ParticleEmitter must be on the same object.
 */
using UnityEngine;
[System.Serializable]
public class ParticleScale : MonoBehaviour
{
	public float particleScale;

	public ParticleScale()
	{
		particleScale = 1;
	}
	public virtual void Start()
	{
		this.GetComponent<ParticleEmitter>().minSize *= particleScale;
		this.GetComponent<ParticleEmitter>().maxSize *= particleScale;
		this.GetComponent<ParticleEmitter>().worldVelocity *= particleScale;
		this.GetComponent<ParticleEmitter>().localVelocity *= particleScale;
		this.GetComponent<ParticleEmitter>().rndVelocity *= particleScale;
		this.GetComponent<ParticleEmitter>().angularVelocity *= particleScale;
		this.GetComponent<ParticleEmitter>().rndAngularVelocity *= particleScale;
	}
	public virtual void Update()
	{
	}

}
