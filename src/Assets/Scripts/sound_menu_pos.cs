/*
 * Keeps the sound control centred on screen at depth 2, every frame. A click on the left half
 * turns sound on and one on the right half turns it off. Either click saves "audio" as 1 or 0 and
 * sets "audioset" to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class sound_menu_pos : MonoBehaviour
{
	public Vector3 pos;
	
	public virtual void Start ()
	{
		pos = new Vector3( Screen.width - (Screen.width / 2), Screen.height - (Screen.height / 2), 2);
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
	public virtual void Update ()
	{
		pos = new Vector3( Screen.width - (Screen.width / 2), Screen.height - (Screen.height / 2), 2);
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
	public virtual void OnMouseDown ()
	{
		if (!(Input.mousePosition.x > Screen.width - (Screen.width / 2))) {
			controller.soundOn = true;
			PlayerPrefs.SetInt("audio", 1);
			PlayerPrefs.SetInt("audioset", 1);
			// This logs the value just stored; the default argument would only matter if the key
			// were absent.
			Debug.Log(PlayerPrefs.GetInt("audio", 1));
		} else {
			controller.soundOn = false;
			PlayerPrefs.SetInt("audio", 0);
			PlayerPrefs.SetInt("audioset", 1);
			Debug.Log(PlayerPrefs.GetInt("audio", 0));
		}
	}
	
}
