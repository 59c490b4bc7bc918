/*
 * Each frame, enables this object's renderer only while controller.gameStage is 3.
 */
using System;
using UnityEngine;

[Serializable]
public class pause : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		if (controller.gameStage == 3) {
			GetComponent<Renderer>().enabled = true;
		} else {
			GetComponent<Renderer>().enabled = false;
		}
	}
	
}
