/*
 * Every frame, keeps an arrow near the left edge, at four-fifths of the height when up is set and
 * one-fifth otherwise. On click, the up arrow sets controller.levelGoingDown and the other arrow
 * sets controller.levelGoingUp.
 */
using System;
using UnityEngine;

[Serializable]
public class verticalArrows : MonoBehaviour
{
	public bool up;
	public Vector3 pos;
	
	public virtual void Start ()
	{
		if (up == true) {
			// Integer division applies: a width of 840 gives x 40.
			pos = new Vector3( Screen.width / 21, (Screen.height / 5) * 4, 5);
		} else {
			pos = new Vector3( Screen.width / 21, Screen.height / 5, 5);
		}
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
	public virtual void Update ()
	{
		if (up == true) {
			pos = new Vector3( Screen.width / 21, (Screen.height / 5) * 4, 5);
		} else {
			pos = new Vector3( Screen.width / 21, Screen.height / 5, 5);
		}
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
	public virtual void OnMouseDown ()
	{
		if (up == true) {
			controller.levelGoingDown = true;
		} else if (!up) {
			controller.levelGoingUp = true;
		}
	}
	
}
