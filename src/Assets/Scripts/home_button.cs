/*
 * Keeps this object near the top-right corner of the screen every frame, and sets
 * controller.gameStage to 9 when a click that started on it is released.
 */
using System;
using UnityEngine;

[Serializable]
public class home_button : MonoBehaviour
{
	public Vector3 pos;
	public bool pressed;
	
	public virtual void Start ()
	{
		setPos();
	}
	
	public virtual void Update ()
	{
		setPos();
	}
	
	public virtual void setPos ()
	{
		// On an 800x480 screen, integer division gives x 750 and y 420, at depth 5 from the
		// camera.
		pos = new Vector3( Screen.width - (Screen.width / 16), Screen.height - (Screen.height / 8), 5);
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
	public virtual void OnMouseDown ()
	{
		pressed = true;
	}
	
	public virtual void OnMouseUp ()
	{
		if (pressed == true) {
			pressed = false;
			controller.gameStage = 9;
		}
	}
	
}
