/*
 * Colours the block once at start: black when black is set, white otherwise, replacing its
 * material colour.
 */
using UnityEngine;
using System;
[Serializable]
public class fakeBlock2 : MonoBehaviour {
	[NonSerialized]
	public static float yPos;
	public GameObject blockspawn;
	public bool sides = true;
	public int side = 1;
	public float frontX;
	public float frontZ;
	public bool black;
	// Use this for initialization
	public void Start () {

		if (black == true) {
			GetComponent<Renderer> ().material.color = Color.black;

		} else {
			GetComponent<Renderer> ().material.color = Color.white;
		}
	}
	

}
