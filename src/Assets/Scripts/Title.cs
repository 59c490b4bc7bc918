/*
 * Runs the intro of the title: it drops the object from y = 5 by 0.2 per frame to a floor of 1.5
 * and spins it about x by -5 degrees per frame until the angle reaches 13 or less, then holds it
 * at 13. When the spin ends it moves controller.gameStage to 2, shows the tap instructions and
 * activates the one game object that Start picked at random. The static destruction flag destroys
 * the title and resets controller.ballsUsed.
 */
using UnityEngine;

public class Title : MonoBehaviour {

	public bool spinning = true;

	public GameObject tapInstructions;

	public bool tapOut;

	public static bool destruction;

	public int titleGameChooser;

	//Game Objects
	public GameObject game1;
	public GameObject game2;
	public GameObject game3;
	public GameObject game4;
	public GameObject game5;
	public GameObject game6;
	public GameObject game7;


	// Use this for initialization
	public void Start () {

		transform.localEulerAngles = new Vector3(90, transform.localEulerAngles.y, transform.localEulerAngles.z);

		transform.position = new Vector3(transform.position.x, 5, transform.position.z);

		// With integer arguments the upper bound is exclusive, so this picks 1 to 7, one for each
		// of game1 to game7.
		titleGameChooser = Random.Range(1,8);

	}
	
	// Update is called once per frame
	public void Update () {
	
		if (destruction == true){

			destruction = false;

			controller.ballsUsed = 0;

			Destroy(gameObject);

		}

		transform.position = new Vector3(transform.position.x, transform.position.y - 0.2f, transform.position.z);

		if (transform.position.y <= 1.5f){
			
			transform.position = new Vector3(transform.position.x, 1.5f, transform.position.z);
			
		}

		if (spinning == true){

			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x - 5, transform.localEulerAngles.y, transform.localEulerAngles.z);

		} else {

			transform.localEulerAngles = new Vector3(13, transform.localEulerAngles.y, transform.localEulerAngles.z);

		}

		// The check runs after the step, so the last spin overshoots (90, 85, … 15, 10) and the
		// next frame snaps it back to 13.
		if (transform.localEulerAngles.x <= 13){

			spinning = false;

		}

		// tapOut makes this stage change and random pick happen only once.
		if (spinning == false && tapOut == false){

			controller.gameStage = 2;

			tapOut = true;

			tapInstructions.SetActive(true);

			choice();

		}

	}

	public virtual void choice(){

		if (titleGameChooser == 1){

			game1.SetActive(true);

		}

		if (titleGameChooser == 2){
			
			game2.SetActive(true);
			
		}

		if (titleGameChooser == 3){
			
			game3.SetActive(true);
			
		}

		if (titleGameChooser == 4){
			
			game4.SetActive(true);
			
		}

		if (titleGameChooser == 5){
			
			game5.SetActive(true);
			
		}

		if (titleGameChooser == 6){
			
			game6.SetActive(true);
			
		}

		if (titleGameChooser == 7){
			
			game7.SetActive(true);
			
		}

	}

}
