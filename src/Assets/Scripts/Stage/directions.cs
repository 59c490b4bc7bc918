/*
 * Puts the object once, at start, near a bottom corner of the screen (the right corner when right
 * is set, the left otherwise), converted to world space 5 units in front of the camera.
 */
using System;
using UnityEngine;

[Serializable]
public class directions : MonoBehaviour {
	public bool right = true;
	public Vector3 pos;
	public float vpos;
	public float xpos;
	public float w = Screen.width;
	public float h = Screen.height;
	// Use this for initialization
	public void Start () {
		w = Screen.width;
		h = Screen.height;
		Debug.Log(h/w);
		// Screens at least 0.675 as tall as wide sit nearer the corner: 768/1024 = 0.75 gives y =
		// 76.8 px and a 28.4 px inset.
		if (h/w >= 0.675f) {
			vpos = 10;
			xpos = 36;
		} else {
			vpos = 5;
			xpos = 12;
		}
		Debug.Log (vpos);
		if (right == true) {
			pos = new Vector3 (Screen.width - (Screen.width / xpos), Screen.height / vpos, 5);
		} else {
			pos = new Vector3 (Screen.width / xpos, Screen.height / vpos, 5);
		}
		transform.position = Camera.main.ScreenToWorldPoint (pos);
	}

	// Update is called once per frame
	public void Update () {
	}
}
