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
		var yes = true;
		startRote = transform.eulerAngles.y;
		setPos();
		if (left == yes) {
			var scaleX = 2;
			var scale = transform.localScale;
			scale.x = scaleX;
			transform.localScale = scale;
			var scaleY = 2;
			var scaleAfter = transform.localScale;
			scaleAfter.y = scaleY;
			transform.localScale = scaleAfter;
		}
	}
	
	public virtual void Update ()
	{
		var yes = true;
		if (left != yes) {
			setPos();
		}
	}
	
	public virtual void OnMouseDown ()
	{
		var yes = true;
		if (left == yes) {
			controller.toMenuGame = true;
		} else {
			controller.toMenu = true;
		}
	}
	
	public virtual void setPos ()
	{
		var yes = true;
		if (left == yes) {
			pos = new Vector3( Screen.width - (Screen.width / 16 * 15), Screen.height - (Screen.height / 8), 5);
		} else {
			pos = new Vector3( Screen.width - (Screen.width / 16), Screen.height - (Screen.height / 8), 5);
		}
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
	public virtual void Main ()
	{
	}
	
}
