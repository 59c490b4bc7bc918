/*
 * Keeps the object's z scale equal to FrontPaddle.secondScale and mirrors its local z onto the
 * back, left and right objects, at start and again every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class frontclone : MonoBehaviour {

	public GameObject back;
	public GameObject left;
	public GameObject right;
	// Use this for initialization
	public void Start () {
		transform.localScale = new Vector3 (transform.localScale.x,transform.localScale.y,FrontPaddle.secondScale) ;
		back.transform.localPosition = new Vector3 (back.transform.localPosition.x, back.transform.localPosition.y, transform.localPosition.z *-1);
		left.transform.localPosition = new Vector3 (transform.localPosition.z, left.transform.localPosition.y, left.transform.localPosition.z);
		// right reads back's z, which was just set to minus this z, so the order matters: z = 3
		// gives back z -3, left x 3, right x -3.
		right.transform.localPosition = new Vector3 (back.transform.localPosition.z, right.transform.localPosition.y, right.transform.localPosition.z);
	}
	
	// Update is called once per frame
	public void Update () {
		transform.localScale = new Vector3 (transform.localScale.x,transform.localScale.y,FrontPaddle.secondScale) ;
		back.transform.localPosition = new Vector3 (back.transform.localPosition.x, back.transform.localPosition.y, transform.localPosition.z *-1);
		left.transform.localPosition = new Vector3 (transform.localPosition.z, left.transform.localPosition.y, left.transform.localPosition.z);
		right.transform.localPosition = new Vector3 (back.transform.localPosition.z, right.transform.localPosition.y, right.transform.localPosition.z);

	}
}
