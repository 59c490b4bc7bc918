/*
 * Every frame, copies this object's world z position into FrontPaddle.paddlepos.
 */
using System;
using UnityEngine;

[Serializable]
public class paddlemover : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		FrontPaddle.paddlepos = transform.position.z;
	}
	
}
