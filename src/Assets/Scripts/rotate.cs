/*
 * Pulses the object's uniform scale between about 0.75 and 1. It first grows at 0.5 per second,
 * then reverses at 0.3 per second each way.
 */
using System;
using UnityEngine;

[Serializable]
public class rotate : MonoBehaviour
{
	public float scaleto;
	public float goingUp;
	
	public rotate ()
	{
		scaleto = 1f;
		goingUp = 0.5f;
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		// The bounds are checked before the step, so the scale can pass 1 or 0.75 by one frame's
		// step before it turns.
		if (!(scaleto < 1)) {
			goingUp = -0.3f;
		}
		if (!(scaleto > 0.75f)) {
			goingUp = 0.3f;
		}
		scaleto += Time.deltaTime * goingUp;
		transform.localScale = new Vector3(scaleto, scaleto, scaleto);
	}
	
}
