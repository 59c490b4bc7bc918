using UnityEngine;

public class ball_button : MonoBehaviour {
	public GUISkin ballSkin;
	public bool lookingDown = true;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	void OnGUI() {
			GUI.skin=ballSkin;
			// Square button, each side a seventh of screen width; pressing it sets
			// FrontPaddle.ballshoot.
			if(GUI.Button (new Rect (Screen.width/20, Screen.height/20, Screen.width/7, Screen.width/7), " ")) FrontPaddle.ballshoot = true;
	}
}
