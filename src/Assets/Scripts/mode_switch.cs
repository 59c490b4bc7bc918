/*
 * Keeps a two-state switch at three-quarters of the screen width and height, and forces
 * controller.rotingOn to true in Start. Each frame it shows modes_0 while rotingOn is true and
 * modes_1 otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class mode_switch : MonoBehaviour
{
	public Sprite modes_1;
	public Sprite modes_0;
	public Vector3 pos;
	
	public virtual void Start ()
	{
		controller.rotingOn = true;
		pos = new Vector3( Screen.width - (Screen.width / 4), Screen.height - (Screen.height / 4), 5);
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
	public virtual void Update ()
	{
		pos = new Vector3( Screen.width - (Screen.width / 4), Screen.height - (Screen.height / 4), 5);
		transform.position = Camera.main.ScreenToWorldPoint(pos);
		if (controller.rotingOn == true) {
			GetComponent<SpriteRenderer>().sprite = modes_0;
		} else {
			GetComponent<SpriteRenderer>().sprite = modes_1;
		}
	}
	
	public virtual void OnMouseDown ()
	{
		// A click at or left of the three-quarter line turns rotingOn on, and one to its right
		// turns it off. On a screen 800 wide, the split is at x 600.
		if (!(Input.mousePosition.x > Screen.width - (Screen.width / 4))) {
			controller.rotingOn = true;
		} else {
			controller.rotingOn = false;
		}
	}
	
}
