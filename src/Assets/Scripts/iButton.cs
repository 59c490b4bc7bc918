/*
 * Places a corner button and, when clicked, raises controller.toMenuGame if left is set or
 * controller.toMenu if not. A left button sits top-left, is doubled in x and y scale, and is
 * placed only once in Start. A right button sits top-right and is placed again every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class iButton : MonoBehaviour
{
	public bool left;
	public Vector3 pos;
	public float startRote;
	
	public virtual void Start ()
	{
		startRote = transform.eulerAngles.y;
		setPos();
		if (left == true) {
			var scale = transform.localScale;
			scale.x = 2;
			transform.localScale = scale;
			var scaleAfter = transform.localScale;
			scaleAfter.y = 2;
			transform.localScale = scaleAfter;
		}
	}
	
	public virtual void Update ()
	{
		if (left != true) {
			setPos();
		}
	}
	
	public virtual void OnMouseDown ()
	{
		if (left == true) {
			controller.toMenuGame = true;
		} else {
			controller.toMenu = true;
		}
	}
	
	public virtual void setPos ()
	{
		if (left == true) {
			// Integer division matters here: a width of 800 gives 800 - 50 * 15 = 50, which is a
			// sixteenth of the width from the left edge.
			pos = new Vector3( Screen.width - (Screen.width / 16 * 15), Screen.height - (Screen.height / 8), 5);
		} else {
			pos = new Vector3( Screen.width - (Screen.width / 16), Screen.height - (Screen.height / 8), 5);
		}
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
}
