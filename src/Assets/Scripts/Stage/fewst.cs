using UnityEngine;
using UnityEngine.UI;
using System;
[Serializable]
public class fewst : MonoBehaviour {
	[NonSerialized]
	public static int score;
	private Text text;

	// Use this for initialization
	public void Awake () {
		text = GetComponent<Text>();
	}

	// Update is called once per frame
	public void Update () {
		// A score of 0 means no best is stored for this size, so dashes are shown instead.
		if (score > 0) {
			text.text = "Fewest Balls used: " + score;
		} else {
			text.text = "Fewest Balls used: --";
		}
	
	}
}
