using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class postest : MonoBehaviour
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
