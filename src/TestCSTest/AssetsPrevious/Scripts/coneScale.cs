using UnityEngine;


//this scale does it based on a distance which is read in, so i had to create its own scale script

public class coneScale : MonoBehaviour {
	public bool back;
	public bool first;


	// Use this for initialization
	void Start () {
		// first picks FrontPaddle.firstScale, otherwise secondScale; Update repeats this so the
		// cone tracks that value.
		if (first==true)
			ffirst();
		else
			second();
	}
	
	// Update is called once per frame
	void Update () {
		
		if (first==true)
			ffirst();
		else
			second();
	}

	void ffirst () {
		// back picks the axis that follows the shared scale: z when true, otherwise x; y is never
		// touched.
		if (back == true)
			this.transform.localScale = new Vector3 (this.transform.localScale.x, this.transform.localScale.y, FrontPaddle.firstScale);
		else
			this.transform.localScale = new Vector3 (FrontPaddle.firstScale, this.transform.localScale.y, this.transform.localScale.z);
	}


	void second () {
		if (back == true)
			this.transform.localScale = new Vector3 (this.transform.localScale.x, this.transform.localScale.y, FrontPaddle.secondScale);
		else
			this.transform.localScale = new Vector3 (FrontPaddle.secondScale, this.transform.localScale.y, this.transform.localScale.z);
	}
}
