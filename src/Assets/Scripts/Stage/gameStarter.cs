using System;
using UnityEngine;

[Serializable]
public class gameStarter : MonoBehaviour {
	public Vector3 pos;
	// Use this for initialization
	public void Start () {
		// Sets the start button near the bottom-right, 1/50 of the width in. Start uses 1/55 of
		// the height but Update uses 1/50, so it shifts after the first frame.
		pos = new Vector3 (Screen.width - (Screen.width / 50), (Screen.height / 55), 5);
		transform.position = Camera.main.ScreenToWorldPoint (pos);
	}
	
	// Update is called once per frame
	public void Update () {
		 pos = new Vector3 (Screen.width - (Screen.width / 50), (Screen.height / 50), 5);
		transform.position = Camera.main.ScreenToWorldPoint (pos);

	}
	/// <summary>
	/// controller reads beginGame only on the level selector.
	/// </summary>
	public void OnMouseDown () { // enter the game world
		controller.beginGame = true;

	}
}
