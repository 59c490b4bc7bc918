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
		var yes = true;
		if (Input.GetMouseButtonDown(0)) {
			closing = true;
		}
		if (expanding == yes) {
			expand();
		} else {
			shrink();
		}
	}
	
	public virtual void expand ()
	{
		var yes = true;
		if (transform.localScale.x >= 1.7f || closing == yes) {
			expanding = false;
		} else {
			var newX = transform.localScale.x + ((0.4f * UnityEngine.Time.deltaTime));
			var scaleX = transform.localScale;
			scaleX.x = newX;
			transform.localScale = scaleX;
			var newY = transform.localScale.y + ((0.4f * UnityEngine.Time.deltaTime));
			var scaleY = transform.localScale;
			scaleY.y = newY;
			transform.localScale = scaleY;
		}
	}
	
	public virtual void shrink ()
	{
		if (!(transform.localScale.x > 1.2f) && !closing) {
			expanding = true;
		} else if (!(transform.localScale.x > 0)) {
			controller.titleOn = true;
			UnityEngine.Object.Destroy(this.gameObject);
		} else {
			shrinkspeed();
		}
	}
	
	public virtual void shrinkspeed ()
	{
		if (!closing) {
			var newX = transform.localScale.x - ((0.4f * UnityEngine.Time.deltaTime));
			var scaleX = transform.localScale;
			scaleX.x = newX;
			transform.localScale = scaleX;
			var newY = transform.localScale.y - ((0.4f * UnityEngine.Time.deltaTime));
			var scaleY = transform.localScale;
			scaleY.y = newY;
			transform.localScale = scaleY;
			
		} else {
			var fastX = transform.localScale.x - ((speed * UnityEngine.Time.deltaTime));
			var fastScaleX = transform.localScale;
			fastScaleX.x = fastX;
			transform.localScale = fastScaleX;
			var fastY = transform.localScale.y - ((speed * UnityEngine.Time.deltaTime));
			var fastScaleY = transform.localScale;
			fastScaleY.y = fastY;
			transform.localScale = fastScaleY;
			speed += 0.5f;
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
