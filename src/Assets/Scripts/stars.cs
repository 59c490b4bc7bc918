/*
 * Draws one of three rating markers in a row at two-fifths of the screen height. Each frame it
 * picks its sprite from controller.stars and from this marker's index, star. A rating of 0 shows
 * pips on every marker, 3 white stars on all, and 4 gold stars on all. A rating of 2 lights
 * markers 1 and 2. Every other rating, including 1 and any value outside 0–4, lights only marker
 * 1.
 */
using System;
using UnityEngine;

[Serializable]
public class stars : MonoBehaviour
{
	public Sprite pip;
	public Sprite whiteStar;
	public Sprite goldStar;
	public Vector3 pos;
	public int star;
	
	/// <summary>
	/// star defaults to 1, so an unset marker takes the leftmost slot and behaves as the first
	/// marker.
	/// </summary>
	public stars ()
	{
		star = 1;
	}
	
	public virtual void Start ()
	{
		if (star == 1) {
			// With width 900, markers 1, 2 and any other index land at x 600, 675 and 750; any
			// index other than 1 or 2 takes the third slot.
			pos = new Vector3( Screen.width - (Screen.width / 3), (Screen.height / 5) * 2, 5);
		} else if (star == 2) {
			pos = new Vector3( Screen.width - (Screen.width / 4), (Screen.height / 5) * 2, 5);
		} else {
			pos = new Vector3( Screen.width - (Screen.width / 6), (Screen.height / 5) * 2, 5);
		}
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
	public virtual void Update ()
	{
		if (star == 1) {
			pos = new Vector3( Screen.width - (Screen.width / 3), (Screen.height / 5) * 2, 5);
		} else if (star == 2) {
			pos = new Vector3( Screen.width - (Screen.width / 4), (Screen.height / 5) * 2, 5);
		} else {
			pos = new Vector3( Screen.width - (Screen.width / 6), (Screen.height / 5) * 2, 5);
		}
		transform.position = Camera.main.ScreenToWorldPoint(pos);
		if (controller.stars == 0) {
			GetComponent<SpriteRenderer>().sprite = pip;
		} else if (controller.stars == 3) {
			GetComponent<SpriteRenderer>().sprite = whiteStar;
		} else if (controller.stars == 4) {
			GetComponent<SpriteRenderer>().sprite = goldStar;
		} else if (controller.stars == 2) {
			stars2();
		} else {
			stars1();
		}
	}
	
	public virtual void stars1 ()
	{
		if (star == 1) {
			GetComponent<SpriteRenderer>().sprite = whiteStar;
		} else {
			GetComponent<SpriteRenderer>().sprite = pip;
		}
	}
	
	public virtual void stars2 ()
	{
		if (star == 1 || star == 2) {
			GetComponent<SpriteRenderer>().sprite = whiteStar;
		} else {
			GetComponent<SpriteRenderer>().sprite = pip;
		}
	}
	
	/// <summary>
	/// Repeats the slot choice from Start and Update, but only sets pos and does not move the
	/// transform.
	/// </summary>
	public virtual void positions ()
	{
		if (star == 1) {
			pos = new Vector3( Screen.width - (Screen.width / 3), (Screen.height / 5) * 2, 5);
		} else if (star == 2) {
			pos = new Vector3( Screen.width - (Screen.width / 4), (Screen.height / 5) * 2, 5);
		} else {
			pos = new Vector3( Screen.width - (Screen.width / 6), (Screen.height / 5) * 2, 5);
		}
	}
	
}
