using System;
using UnityEngine;

[Serializable]
public class on_off : MonoBehaviour
{
	public Sprite on_off_0;
	public Sprite on_off_1;
	
	public virtual void Start ()
	{
		var yes = true;
		if (controller.soundOn == yes || PlayerPrefs.GetInt("audio") == 1) {
			GetComponent<SpriteRenderer>().sprite = on_off_0;
		} else {
			GetComponent<SpriteRenderer>().sprite = on_off_1;
		}
	}
	
	public virtual void Update ()
	{
		var yes = true;
		if (controller.soundOn == yes || PlayerPrefs.GetInt("audio") == 1) {
			GetComponent<SpriteRenderer>().sprite = on_off_0;
		} else {
			GetComponent<SpriteRenderer>().sprite = on_off_1;
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
