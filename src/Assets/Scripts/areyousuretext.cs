using UnityEngine;

public class areyousuretext : MonoBehaviour {

	public Vector3 pos;

	// Use this for initialization
	public virtual void Start () {
	
		posSet();

	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		posSet();

	}

	public virtual void posSet(){

		// z is the distance in front of the camera. The position is recomputed each frame to
		// follow screen size changes.
		pos = new Vector3(Screen.width/2, Screen.height/2, 5);

		transform.position = Camera.main.ScreenToWorldPoint(pos);

	}

}
