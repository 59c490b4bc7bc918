using UnityEngine;

public class ball_lau : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		this.transform.localPosition = new Vector3 (this.transform.localPosition.x, -3.75f, 0);
		
	}
	
	// Update is called once per frame
	void Update () {
		//move them in a straight line
		this.transform.localPosition = new Vector3 (this.transform.localPosition.x, this.transform.localPosition.y, this.transform.localPosition.z - 3 * Time.deltaTime);
		// Climbs 6 units a second while moving back 3, so going from -3.75 to 2.5 takes about 1.04
		// seconds (6.25 / 6). The reset also puts z back to 0.
		this.transform.localPosition = new Vector3 (this.transform.localPosition.x, this.transform.localPosition.y + 6 * Time.deltaTime, this.transform.localPosition.z);

		//once they are at the end of the pyramid diagonal, they are put back at the bottom
	if(this.transform.localPosition.y>=2.5f)
		this.transform.localPosition = new Vector3 (this.transform.localPosition.x, -3.75f, 0);
	}
}
