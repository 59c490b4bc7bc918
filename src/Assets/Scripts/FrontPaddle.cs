/*
 * Moves a paddle around the four sides of a rotating cube and keeps the world's rotation in step
 * with it. Each frame, Update either calls game(), which reads input, wraps the paddle from one
 * side to the next and splits it across a corner, or calls menu(), which only follows ball.posX.
 * When controller.blocksRemaining hits zero, it resets the rotation and the paddle, and stores a
 * best score in PlayerPrefs. State is shared through statics on this class and on ball and
 * controller.
 */
using UnityEngine;

public class FrontPaddle : MonoBehaviour {

	public GameObject back;
	public GameObject left;
	public GameObject right;
	public GameObject back2;
	public GameObject left2;
	public GameObject right2;

	public GameObject world;

	public GameObject ballspawn;
	public bool inGame = true;
	public GameObject ballgui;

	public GameObject secondLeft;
	public GameObject secondRight;

	public float halfLength = 1.5f;

	public static float secondPos;
	public static float firstScale;
	public static float secondScale;

	public GameObject secondPaddle;

	public GameObject paddleMove;

	public GameObject iButton;
	public static float rotadded = 0;
	public float rotstart = 0;
	public static int clockwise = 0;
	public static float paddlepos = 0;
	public static int blocksRemaining = 0;
	public static float eulerTest = 0;
	public static bool ballshoot = false;

	private Vector2 fp;
	private Vector2 lp;

	public static float rotatedCube = 0;

	public float delayTap = 3;
	
	public static int best;
	public static int gameScore;

	public static bool resetPaddleMove = false;

	public void Start(){
		
		rotatedCube = 0;
		
	}
	
	// Update is called once per frame
	public void Update () {
		
		// One-shot request, raised by a flag set outside this method, to re-centre paddleMove at z
		// = 0.
		if (resetPaddleMove == true){
			
			resetPaddleMove = false;
			Vector3 templaypos2 = paddleMove.transform.position;
			templaypos2.z = 0;
			paddleMove.transform.position = templaypos2;
			
		}

		if (inGame == true){

			// This branch repeats every frame while the count stays at zero: it puts the world at
			// yaw 0, puts the ball on side 2 at posX -5, saves a score and flags game over.
			if (controller.blocksRemaining == 0){
			
				Vector3 eulerAngTemp = world.transform.eulerAngles;
				eulerAngTemp.y = 0;
				world.transform.eulerAngles = eulerAngTemp;
				rotatedCube = 0;
				ball.side = 2;
				rotadded = 0;
				Vector3 templaypos = paddleMove.transform.position;
				templaypos.z = 0;
				paddleMove.transform.position = templaypos;
				ball.posX = -5;
				
				scores();
				
				controller.gameOver = true;
			
			}

		}

		if (inGame == true){
			
			game();
			
		} else {
			
			menu();
			
		}
		
	}

	public virtual void scores(){

		gameScore = controller.ballsUsed;
		controller.lastScore = gameScore;
		
		// A run is stored when it beats a nonzero best or when no best exists (best == 0); a run
		// with zero balls used never beats an existing best.
		if ((controller.ballsUsed < best && controller.ballsUsed > 0) || best == 0){
			
			whatScore();
			
		}
		
	}

	public virtual void whatScore(){
		
		if(controller.rotingOn == false){
			
			whatScoreA();
			
		} else {
			
			whatScoreB();
			
		}
		
	}

	/// <summary>
	/// Rotation-off table: one key per board size 2, 4, 6 and 8, and any other blocksPerSide falls
	/// into the fifth key.
	/// </summary>
	public virtual void whatScoreA(){
		
		if (controller.blocksPerSide == 2){

			PlayerPrefs.SetInt("aTop1",gameScore);

		} else if(controller.blocksPerSide == 4){

			PlayerPrefs.SetInt("aTop2",gameScore);

		} else if (controller.blocksPerSide == 6){
			
			PlayerPrefs.SetInt("aTop3",gameScore);
			
		} else if (controller.blocksPerSide == 8){
			
			PlayerPrefs.SetInt("aTop4",gameScore);
			
		} else {
			
			PlayerPrefs.SetInt("aTop5",gameScore);
			
		}
		
	}

	/// <summary>
	/// Same size-to-key mapping as whatScoreA, with a separate key set for rotation mode.
	/// </summary>
	public virtual void whatScoreB(){
		
		if (controller.blocksPerSide == 2){

			PlayerPrefs.SetInt("bTop1",gameScore);

		} else if(controller.blocksPerSide == 4){

			PlayerPrefs.SetInt("bTop2",gameScore);

		} else if (controller.blocksPerSide == 6){
			
			PlayerPrefs.SetInt("bTop3",gameScore);
			
		} else if (controller.blocksPerSide == 8){
			
			PlayerPrefs.SetInt("bTop4",gameScore);
			
		} else {
			
			PlayerPrefs.SetInt("bTop5",gameScore);
			
		}
		
	}

	/// <summary>
	/// In rotation mode the world yaw follows the position continuously: (pos + 5) * 9 maps -5..5
	/// to 0..90 degrees, so z = 0 gives 45. The position is the ball while it is in play, otherwise
	/// the paddle, and ball.posX is synced to it. rotatedCube is zeroed here, so the 90-degree
	/// steps only accumulate when rotation is off.
	/// </summary>
	public virtual void roteCheck(){
		
		if (controller.rotingOn == true && ball.gaming == true){
			
			rotadded = (ball.posX + 5) * 9;
			rotatedCube = 0;
			
		} else if (controller.rotingOn == true && ball.gaming == false){
			
			rotadded = (paddleMove.transform.position.z + 5) * 9;
			ball.posX = paddleMove.transform.position.z;
			rotatedCube = 0;
			
		} else {

			rotadded = 0;

		}

	}

	public virtual void game(){
	
		roteCheck();
		// World yaw is the whole-side turns minus the continuous offset, for example 0 - 45 = -45
		// for a centred paddle in rotation mode.
		float temper = rotatedCube - rotadded;
		Vector3 spinner = world.transform.eulerAngles;
		spinner.y = temper; 
		world.transform.eulerAngles = spinner;


		if (Input.GetButtonDown("Jump") || ballshoot == true){
			
			// A shot only counts with no ball in play and stage 3; ballshoot lets an outside
			// caller fire without the Jump button. delayTap = 6 delays the launch hint after every
			// later shot.
			if (ball.gaming == false && controller.gameStage == 3){
				
				ballshoot = false;
				
				Instantiate(ballspawn, transform.position, transform.rotation);
				ball.gaming = true;
				
				delayTap = 6;
				
			} 
			
		}
			
		// Counts down only while waiting to serve; when it reaches zero, the serve prompt appears.
		if (ball.gaming == false && controller.gameStage == 3 && delayTap > 0) {
			
			delayTap -= Time.deltaTime;
			
		} 
		
		if (ball.gaming == false && controller.gameStage == 3 && delayTap <= 0){
			
			ballgui.SetActive(true);
			
		} else {
			
			ballgui.SetActive(false);
			
		}
		
		secondLeft.SetActive(false);
		secondRight.SetActive(false);
		
		// Touch zones: holding the bottom-left quarter moves the paddle -z and the bottom-right
		// quarter moves it +z, at 10 units per second, only in stage 3.
		if (Input.GetMouseButton(0)) { 
			
			if (Input.mousePosition.x < Screen.width/4){
				
				if (Input.mousePosition.y < Screen.height/2 && controller.gameStage == 3){
					
					paddleMove.transform.Translate(new Vector3(0, 0, -10 * Time.deltaTime));
					
					secondLeft.SetActive(true);
					
				}
				
			}
			
		}
		
		if (Input.GetMouseButton(0)) {
			
			if (Input.mousePosition.x > Screen.width/4*3){
				
				if (Input.mousePosition.y < Screen.height/2 && controller.gameStage == 3){
					
					paddleMove.transform.Translate(new Vector3(0, 0, 10 * Time.deltaTime));
					
					secondRight.SetActive(true);
					
				}
				
			}
			
		}
		
		paddlepos = paddleMove.transform.position.z;
		
		// The side change has to be tested before the wrap below moves z back inside the range.
		// Only a paddle without a ball in play changes side and turns the cube.
		if (paddleMove.transform.position.z > 5 && ball.gaming == false){
			
			ball.side += 1;
			sideCheck();
			clockwise = 1;
			
		}
		
		if (paddleMove.transform.position.z < -5 && ball.gaming == false){
			
			ball.side -= 1;
			sideCheck();
			clockwise = -1;
			
		}
		
		// Wraps past either end to just inside the opposite end, -4.9 or 4.9, so the next frame
		// does not wrap again.
		if (paddleMove.transform.position.z > 5){
			
			Vector3 tempPosR = paddleMove.transform.position;
			
			tempPosR.z = -4.9f;
			
			paddleMove.transform.position = tempPosR;
			
		}
		
		if (paddleMove.transform.position.z < -5){
			
			Vector3 tempPosL = paddleMove.transform.position;
			
			tempPosL.z = 4.9f;
			
			paddleMove.transform.position = tempPosL;
			
		}
		
		// Applies the quarter turn at once, this frame, and records the resulting yaw in
		// eulerTest.
		if (clockwise == 1){
			
			clockwise = 0;
			rotatedCube += 90;
			roteCheck(); 
			float tempRote = rotatedCube - rotadded;
			Vector3 temperoni = world.transform.eulerAngles;
			temperoni.y = tempRote; 
			world.transform.eulerAngles = temperoni;
			eulerTest = world.transform.eulerAngles.y; 
			
		}
		
		if (clockwise == -1){
			
			clockwise = 0;
			rotatedCube -= 90;
			roteCheck(); 
			float tempRote = rotatedCube - rotadded;
			Vector3 temperoni = world.transform.eulerAngles;
			temperoni.y = tempRote; 
			world.transform.eulerAngles = temperoni;
			eulerTest = world.transform.eulerAngles.y;
			
		}
		
		// secondPos is the paddle position on the neighbouring side's axis, shifted by one side
		// length of 10: for example -4 becomes 6.
		if (paddlepos > 0){
			
			secondPos = paddlepos - 10;
			
		} else {
			
			secondPos = paddlepos + 10;
			
		}
		
		// Near the -z end the main paddle shrinks so it runs from -4.85 to paddlepos + 1.5.
		// Example: paddlepos -4 gives scale 2.35 and centre -3.675. The second segment runs from
		// secondPos - 1.5 to 4.85, so secondPos 6 gives secondScale 0.35 and centre 4.675.
		if (paddlepos < -3.35f){
			
			Vector3 tempsize = transform.localScale;
			
			tempsize.z = 1.5f + (paddlepos + 4.85f);
			
			transform.localScale = tempsize;
			
			Vector3 temppos = transform.position;
			
			temppos.z = paddlepos + 1.5f - transform.localScale.z/2;
			
			transform.position = temppos;
			
			secondPaddle.SetActive(true);
			
			secondScale = 1.5f + (4.85f - secondPos);
			
			Vector3 secondPosChange = secondPaddle.transform.position;
			
			secondPosChange.z = secondPos - 1.5f + secondScale/2;
			
			secondPaddle.transform.position = secondPosChange;
			
			back2.SetActive(true);
			left2.SetActive(true);
			right2.SetActive(true);
			
		} else if (paddlepos > 3.35f){
			
			Vector3 tempsize = transform.localScale;
			
			tempsize.z = 1.5f + (4.85f - paddlepos);
			
			transform.localScale = tempsize;
			
			Vector3 temppos = transform.position;
			
			temppos.z = paddlepos - 1.5f + transform.localScale.z/2;
			
			transform.position = temppos;
			
			secondPaddle.SetActive(true);
			
			secondScale = 1.5f + (4.85f + secondPos);
			
			Vector3 secondPosChange = secondPaddle.transform.position;
			
			secondPosChange.z = secondPos + 1.5f - secondScale/2;
			
			secondPaddle.transform.position = secondPosChange;
			
			back2.SetActive(true);
			left2.SetActive(true);
			right2.SetActive(true);
			
		} else {
			back2.SetActive(false);
			left2.SetActive(false);
			right2.SetActive(false);
			
			secondPaddle.SetActive(false);
			
			Vector3 tempsize = transform.localScale;
			
			tempsize.z = 3;
			
			transform.localScale = tempsize;
			
			Vector3 temppos = transform.position;
			
			temppos.z = paddlepos;
			
			transform.position = temppos;
			
		}

		firstScale = transform.localScale.z;
		
		// The other paddles mirror this one: back sits at -z and left at x = z, and right copies
		// back's value, so the two are opposite.
		Vector3 tempPosSwitchBack = back.transform.localPosition;
		tempPosSwitchBack.z = transform.localPosition.z * -1;
		back.transform.localPosition = tempPosSwitchBack;

		Vector3 tempPosSwitchLeft = left.transform.localPosition;
		tempPosSwitchLeft.x = transform.localPosition.z;
		left.transform.localPosition = tempPosSwitchLeft;

		Vector3 tempPosSwitchRight = right.transform.localPosition;
		tempPosSwitchRight.x = back.transform.localPosition.z;
		right.transform.localPosition = tempPosSwitchRight;

	}

	public virtual void plus90(){

		// Keeps fronter.frontRote in step with the iButton yaw, turning both by the same 90
		// degrees.
		fronter.frontRote += 90;
		
		Vector3 eulers = iButton.transform.eulerAngles;
		
		eulers.y = iButton.transform.eulerAngles.y + 90;
		
		iButton.transform.eulerAngles = eulers;

	}

	public virtual void minus90(){

		fronter.frontRote -= 90;

		Vector3 eulers = iButton.transform.eulerAngles;
		
		eulers.y = iButton.transform.eulerAngles.y - 90;
		
		iButton.transform.eulerAngles = eulers;

	}

	/// <summary>
	/// Keeps side in 1..4 by wrapping: 5 becomes 1 and 0 becomes 4.
	/// </summary>
	public virtual void sideCheck(){

		if (ball.side > 4){

			ball.side = 1;

		}

		if (ball.side < 1){
			
			ball.side = 4;
			
		}

	}

	public virtual void menu(){
		
		// In the menu a pending turn rotates the world the opposite way to game(): -1 adds 90
		// degrees.
		if (clockwise == -1){
			
			clockwise = 0;
			world.transform.eulerAngles = new Vector3(world.transform.eulerAngles.x, world.transform.eulerAngles.y + 90, world.transform.eulerAngles.z);
			
		}
		
		if (clockwise == 1){
			
			clockwise = 0;
			world.transform.eulerAngles = new Vector3(world.transform.eulerAngles.x, world.transform.eulerAngles.y - 90, world.transform.eulerAngles.z);
			
		}
		
		// Places the paddle at ball.posX and mirrors the other paddles the same way game() does.
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, ball.posX); 
		
		back.transform.localPosition = new Vector3(back.transform.localPosition.x, back.transform.localPosition.y, transform.localPosition.z * -1);
		
		left.transform.localPosition = new Vector3(transform.localPosition.z, left.transform.localPosition.y, left.transform.localPosition.z);
		
		right.transform.localPosition = new Vector3(back.transform.localPosition.z, right.transform.localPosition.y, right.transform.localPosition.z);
		
	}
	
}
