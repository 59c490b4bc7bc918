/*
 * Every frame, keeps this object at mid-width and depth 5. It sits at screen centre when warning
 * is set, and a quarter of the height below the top otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class returntomenuui : MonoBehaviour
{
	public Vector3 pos;
	public bool warning;
	
	public virtual void Start ()
	{
		posSet();
	}
	
	public virtual void Update ()
	{
		posSet();
	}
	
	public virtual void posSet ()
	{
		if (warning == true) {
			pos = new Vector3(Screen.width / 2, Screen.height / 2, 5);
		} else {
			pos = new Vector3(Screen.width / 2, Screen.height - (Screen.height / 4), 5);
		}
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
}
