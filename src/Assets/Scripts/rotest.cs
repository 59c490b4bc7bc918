/*
 * Once in Start, adds rote degrees (90 unless changed) to the object's local y rotation.
 */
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
		var angles = transform.localEulerAngles;
		angles.y += rote;
		transform.localEulerAngles = angles;
	}
	
	public virtual void Update ()
	{
	}
	
}
