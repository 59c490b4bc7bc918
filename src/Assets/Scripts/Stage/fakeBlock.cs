/*
 * Builds and animates the decorative block grid behind the level selector. Each block counts
 * itself into controller.fakeBlockCount, and controller rebuilds the grid only when that count is
 * zero. A block on the x ≥ 4.9 face turns black and spawns three blockspawn copies on the other
 * faces. While the selector scrolls, every block slides vertically, and it removes itself,
 * decrementing the count, once it leaves the ±12 band or the game leaves stage 4.
 */
using UnityEngine;
using System;
[Serializable]
public class fakeBlock : MonoBehaviour {
	[NonSerialized]
	public static float yPos;
	public GameObject blockspawn;
	public bool sides = true;
	public int side = 1;
	public float frontX;
	public float frontZ;
	// Use this for initialization

	public void Start () {
		controller.fakeBlockCount = controller.fakeBlockCount + 1;
		Debug.Log(controller.blocksPerSide);
		// Blocks inside ±4.9 in x lie across x; the others are turned to run along z, using the
		// same controller sizes.
		if ((transform.localPosition.x < 4.9f) && (transform.localPosition.x > -4.9f)) {
			sides = true;
			transform.localScale = new Vector3 (controller.blockSizeX, controller.blockSizeY, .5f);
		} else {
			sides = false;
			transform.localScale = new Vector3 (.5f, controller.blockSizeY, controller.blockSizeX);
		
		}

		if (transform.position.x >= 4.9f) {
			GetComponent<Renderer> ().material.color = Color.black;
			// A block at (5, 2, 1.2) spawns copies at (-5, 2, -1.2), (1.2, 2, -5) and (-1.2, 2,
			// 5), one per remaining face.
			Instantiate (blockspawn, new Vector3 (-5, transform.position.y, transform.position.z * -1), transform.rotation);
			Instantiate (blockspawn, new Vector3 (transform.position.z, transform.position.y, -5), transform.rotation);
			Instantiate (blockspawn, new Vector3 (transform.position.z * -1, transform.position.y, 5), transform.rotation);

		}


		if (transform.position.x < 4.9f) {
			GetComponent<Renderer> ().material.color = Color.white;
		}
		if (transform.localPosition.x >= 4.9f) {
			side = 1;
		} else if (transform.localPosition.x <= -4.9f) {
			frontX = transform.localPosition.z * -1;
			side = 3;
		} else if (transform.localPosition.z >= 4.9f) {
			side = 2;
		} else if (transform.localPosition.z <= -4.9f) {
			side = 4;
		}
		frontX = transform.localPosition.x;
		frontZ = transform.localPosition.z;
		// The copies are spawned and side is chosen before this shift, so they use the unshifted
		// position.
		transform.position = new Vector3 (transform.position.x - 6, transform.position.y, transform.position.z);

	}
	
	// Update is called once per frame
	public void Update () {
		// The count drops before each Destroy so it keeps matching the live blocks that controller
		// waits on.
		if (transform.position.y >= 12) {
			controller.fakeBlockCount = controller.fakeBlockCount - 1;
			Destroy (gameObject);
		}
		if (transform.position.y <= -12) {
			controller.fakeBlockCount = controller.fakeBlockCount - 1;
			Destroy (gameObject);
		}
		// Going up moves blocks down at 50 units per second; going down moves them up.
		if (controller.levelGoingUp == true) {
			transform.position = new Vector3 (transform.position.x, transform.position.y - (50 * Time.deltaTime), transform.position.z);
			Debug.Log ("up");
		}

		if (controller.levelGoingDown == true) {
			Debug.Log ("down");
			transform.position = new Vector3 (transform.position.x, transform.position.y + (50 * Time.deltaTime), transform.position.z);
		}
		yPos = transform.position.y;

		if (controller.gameStage != 4) {
			
			controller.fakeBlockCount = controller.fakeBlockCount - 1;
			Destroy(gameObject);

		}
	}
}
