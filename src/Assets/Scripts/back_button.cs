/*
 * Pins a button near the top-left corner; a click returns stage 6 to stage 3, and sends any other
 * stage to 4.
 */
using UnityEngine;

public class back_button : MonoBehaviour {

	public Vector3 pos;

	// Use this for initialization
	public virtual void Start () {
	
		setPos();

	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		setPos();

	}

	public virtual void OnMouseDown(){

		if (controller.gameStage == 6){

			controller.gameStage = 3;

		} else {

			controller.gameStage = 4;

		}

	}

	public virtual void setPos(){

		// Simplifies to x = width/16, integer division, and 7/8 up the screen.
		pos = new Vector3(Screen.width - (Screen.width - Screen.width/16), Screen.height - Screen.height/8, 5);

		transform.position = Camera.main.ScreenToWorldPoint(pos);

	}

}
