using System;
using UnityEngine;

[Serializable]
public class rotest : MonoBehaviour
{
	public int rote;
	
	public rotest ()
	{
		rote = 90;
	}
	
	public virtual void Start ()
	{
		var newY = transform.localEulerAngles.y + rote;
		var angles = transform.localEulerAngles;
		angles.y = newY;
		transform.localEulerAngles = angles;
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void Main ()
	{
	}
	
}
