/*
 * Shows on_off_0 when controller.soundOn is true or the stored "audio" preference is 1, and
 * on_off_1 otherwise, checking in Start and every frame. A stored 1 keeps on_off_0 even while
 * soundOn is false.
 */
using System;
using UnityEngine;

[Serializable]
public class on_off : MonoBehaviour
{
	public Sprite on_off_0;
	public Sprite on_off_1;
	
	public virtual void Start ()
	{
		if (controller.soundOn == true || PlayerPrefs.GetInt("audio") == 1) {
			GetComponent<SpriteRenderer>().sprite = on_off_0;
		} else {
			GetComponent<SpriteRenderer>().sprite = on_off_1;
		}
	}
	
	public virtual void Update ()
	{
		if (controller.soundOn == true || PlayerPrefs.GetInt("audio") == 1) {
			GetComponent<SpriteRenderer>().sprite = on_off_0;
		} else {
			GetComponent<SpriteRenderer>().sprite = on_off_1;
		}
	}
	
}
