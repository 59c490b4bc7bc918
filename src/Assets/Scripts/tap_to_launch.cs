/*
 * Behaviour whose Start and Update both do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class tap_to_launch : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
}
