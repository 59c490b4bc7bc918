/*
 * Places one of six level buttons on a 3x2 grid of screen points, and sets
 * controller.blocksPerSide for its level when clicked. The grid point is worked out only once, in
 * Start. Update only projects the stored xpos and ypos again, so it follows camera changes but not
 * later resizes.
 */
using System;
using UnityEngine;

[Serializable]
public class level_select : MonoBehaviour
{
	public int level;
	public GameObject visuals;
	public float xpos;
	public float ypos;
	
	public virtual void Start ()
	{
		// Levels 1–3 make the top row at three-quarters height and levels 4–6 the bottom row at a
		// quarter. The columns sit at a fifth, a half and four-fifths of the width. Any other
		// level keeps its current xpos and ypos.
		if (level == 1) {
			xpos = Screen.width / 5;
			ypos = Screen.height - (Screen.height / 4);
		} else if (level == 2) {
			xpos = Screen.width / 2;
			ypos = Screen.height - (Screen.height / 4);
		} else if (level == 3) {
			xpos = Screen.width - (Screen.width / 5);
			ypos = Screen.height - (Screen.height / 4);
		} else if (level == 4) {
			xpos = Screen.width / 5;
			ypos = Screen.height / 4;
		} else if (level == 5) {
			xpos = Screen.width / 2;
			ypos = Screen.height / 4;
		} else if (level == 6) {
			xpos = Screen.width - (Screen.width / 5);
			ypos = Screen.height / 4;
		}
		var pos = new Vector3(xpos, ypos, 5);
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
	public virtual void Update ()
	{
		var pos = new Vector3(xpos, ypos, 5);
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
	public virtual void OnMouseDown ()
	{
		// Levels map to 1, 2, 4, 6, 8 and 10 blocks per side. Any other level leaves blocksPerSide
		// unchanged.
		if (level == 1) {
			controller.blocksPerSide = 1;
		} else if (level == 2) {
			controller.blocksPerSide = 2;
		} else if (level == 3) {
			controller.blocksPerSide = 4;
		} else if (level == 4) {
			controller.blocksPerSide = 6;
		} else if (level == 5) {
			controller.blocksPerSide = 8;
		} else if (level == 6) {
			Debug.Log("go");
			controller.blocksPerSide = 10;
		}
	}
	
}
