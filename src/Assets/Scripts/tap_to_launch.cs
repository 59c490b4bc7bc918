using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class tap_to_launch : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void Main ()
	{
	}
	
}
