/*
 * Sets this object's material to one of six fixed colours chosen by the colour code, then replaces
 * the alpha with alph. Start does this once and Update repeats it each frame, so changes to either
 * public field show up on the next frame.
 */
using UnityEngine;

public class colourset : MonoBehaviour {
	public int colour=1;//red=1 white=2 black=3 blue=4 green=5 yellow=6
	public float alph=1;

	// Use this for initialization
	void Start () {
		// Any code outside 1 to 6 matches no branch, so the material keeps its current RGB and
		// only the alpha below changes.
		if (colour==1)
			this.GetComponent<Renderer>().material.color = Color.red;
		else if (colour==2)
			this.GetComponent<Renderer>().material.color = Color.white;
		else if (colour==3)
			this.GetComponent<Renderer>().material.color = Color.black;
		else if (colour==4)
			this.GetComponent<Renderer>().material.color = Color.blue;
		else if (colour==5)
			this.GetComponent<Renderer>().material.color = Color.green;
		else if (colour==6)
			this.GetComponent<Renderer>().material.color = Color.yellow;

		// material.color returns a struct copy, so its alpha can't be set in place; the colour is
		// rebuilt with the same RGB and alph, then assigned back.
		this.GetComponent<Renderer>().material.color = new Color (this.GetComponent<Renderer>().material.color.r, this.GetComponent<Renderer>().material.color.g, this.GetComponent<Renderer>().material.color.b, alph);
	}
	
	// Update is called once per frame
	void Update () {
		// Repeats Start's steps each frame.
		if (colour==1)
			this.GetComponent<Renderer>().material.color = Color.red;
		else if (colour==2)
			this.GetComponent<Renderer>().material.color = Color.white;
		else if (colour==3)
			this.GetComponent<Renderer>().material.color = Color.black;
		else if (colour==4)
			this.GetComponent<Renderer>().material.color = Color.blue;
		else if (colour==5)
			this.GetComponent<Renderer>().material.color = Color.green;
		else if (colour==6)
			this.GetComponent<Renderer>().material.color = Color.yellow;

		this.GetComponent<Renderer>().material.color = new Color (this.GetComponent<Renderer>().material.color.r, this.GetComponent<Renderer>().material.color.g, this.GetComponent<Renderer>().material.color.b, alph);
	}
}
