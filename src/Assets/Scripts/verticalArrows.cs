using System;
using UnityEngine;

[Serializable]
public class verticalArrows : MonoBehaviour
{
	public bool up;
	public Vector3 pos;
	
	public virtual void Start ()
	{
		var yes = true;
		if (up == yes) {
			pos = new Vector3( Screen.width / 21, (Screen.height / 5) * 4, 5);
		} else {
			pos = new Vector3( Screen.width / 21, Screen.height / 5, 5);
		}
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
	public virtual void Update ()
	{
		var yes = true;
		if (up == yes) {
			pos = new Vector3( Screen.width / 21, (Screen.height / 5) * 4, 5);
		} else {
			pos = new Vector3( Screen.width / 21, Screen.height / 5, 5);
		}
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
	public virtual void OnMouseDown ()
	{
		var yes = true;
		if (up == yes) {
			controller.levelGoingDown = true;
		} else if (!up) {
			controller.levelGoingUp = true;
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
