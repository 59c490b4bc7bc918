using System;
using UnityEngine;
using Boo.Lang;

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
	
	public virtual void Main ()
	{
	}
	
}
