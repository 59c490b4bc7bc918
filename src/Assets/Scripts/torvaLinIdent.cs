/*
 * Pulses a splash's x and y scale between 1.2 and 1.7 at 0.4 per second until the first left
 * click. After that click it collapses the splash at a rising speed. When the x scale reaches zero
 * or below, it sets controller.titleOn and destroys its own GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class torvaLinIdent : MonoBehaviour
{
	public bool expanding;
	public float speed;
	public bool closing;
	
	public torvaLinIdent ()
	{
		expanding = true;
		speed = 1.2f;
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		if (Input.GetMouseButtonDown(0)) {
			closing = true;
		}
		if (expanding == true) {
			expand();
		} else {
			shrink();
		}
	}
	
	public virtual void expand ()
	{
		// Once closing is set, growth stops at once and control passes to shrink.
		if (transform.localScale.x >= 1.7f || closing == true) {
			expanding = false;
		} else {
			var scaleX = transform.localScale;
			scaleX.x += 0.4f * Time.deltaTime;
			transform.localScale = scaleX;
			var scaleY = transform.localScale;
			scaleY.y += 0.4f * Time.deltaTime;
			transform.localScale = scaleY;
		}
	}
	
	public virtual void shrink ()
	{
		// While not closing, dropping to 1.2 or below switches back to growing. Once closing is
		// set, this branch is skipped, so shrinking carries on down to zero.
		if (!(transform.localScale.x > 1.2f) && !closing) {
			expanding = true;
		} else if (!(transform.localScale.x > 0)) {
			controller.titleOn = true;
			Destroy(this.gameObject);
		} else {
			shrinkspeed();
		}
	}
	
	public virtual void shrinkspeed ()
	{
		if (!closing) {
			var scaleX = transform.localScale;
			scaleX.x -= 0.4f * Time.deltaTime;
			transform.localScale = scaleX;
			var scaleY = transform.localScale;
			scaleY.y -= 0.4f * Time.deltaTime;
			transform.localScale = scaleY;
			
		} else {
			var fastScaleX = transform.localScale;
			fastScaleX.x -= speed * Time.deltaTime;
			transform.localScale = fastScaleX;
			var fastScaleY = transform.localScale;
			fastScaleY.y -= speed * Time.deltaTime;
			transform.localScale = fastScaleY;
			// speed grows by 0.5 per frame, not per second: after 10 closing frames it is 6.2
			// units per second.
			speed += 0.5f;
		}
	}
	
}
