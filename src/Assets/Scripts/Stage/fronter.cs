using System;
using UnityEngine;

[Serializable]
public class fronter : MonoBehaviour {
	[NonSerialized]
	public static float frontRote;
	public float show;
	[NonSerialized]
	public static bool reset;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// reset is one-shot: yaw returns to 0 once and the flag clears.
		if (reset == true) {
			reset = false;
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, 0, transform.eulerAngles.z);

		}
		show = transform.eulerAngles.y;
	}
}
