using UnityEngine;

public class ball : MonoBehaviour {

	public float yspeed = 0.2f;
	public float zspeed;
	public float ang = 180;
	public int bouncang = 30;
	public static float speed = 11;
	public static int up = 1;
	public static int right = -1;
	public static int side = 2;

	public static bool gaming = false;
	
	public GameObject paddleSound;
	public GameObject launch1;
	
	public bool inGame = true;
	
	public static float posX = 0;
	
	public static float posY = 0;

	public bool soundPlayed = false;

	public static float setPitch = 1;

	public int play;
	
	public void Start () {

		if (controller.soundOn == true){
			play = 1;
		} else {
			play = 0;
		}

		if (inGame == true){
			GetComponent<AudioSource>().volume = .5f * play;
		}

		// Every spawned ball counts toward ballsUsed, which is the score.
		controller.ballsUsed += 1;

		up = 1;
		right = -1;
		
	}
	
	// Update is called once per frame
	public void Update () {

		if (controller.soundOn == true){
			play = 1;
		} else {
			play = 0;
		}

		// Another script raises setPitch to request a paddle sound at that pitch. It is played
		// once, then reset to 1.
		if (setPitch > 1.5){
			paddleSound.GetComponent<AudioSource>().volume = .6f * play;
			paddleSound.GetComponent<AudioSource>().pitch = setPitch;
			paddleSound.GetComponent<AudioSource>().Play();
			Debug.Log(setPitch);
			setPitch = 1f;
			setPitch = 1;
		}
		
	
		if (controller.gameStage == 3 && controller.gameOver == true){
			
			Destroy(gameObject);
		}

		if (controller.gameStage == 6 && controller.gameOver == true){
			
			Debug.Log("cunting fuck");
			
		}


		
		// Keeps at least sin(20°), about 0.34, of the speed vertical, so the ball never travels
		// almost flat.
		if (ang <= 20){
		
			ang = 20;
		
		}
		
		
		transform.eulerAngles = new Vector3(ang, transform.eulerAngles.y, transform.eulerAngles.z);
		
		if (inGame == true){
			
			ifInGame();
			
		}
		
		
		
		if (inGame == true && (controller.gameStage == 3 && controller.gameStage == 6)){
			
			Destroy(gameObject);
			
		}
		
		// Velocity is speed·sin(ang) vertically and speed·cos(ang) along z. up and right give the
		// signs.
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + Time.deltaTime * up * speed * Mathf.Sin(transform.eulerAngles.x * Mathf.Deg2Rad), transform.localPosition.z);
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y , transform.localPosition.z + Time.deltaTime * right * speed * Mathf.Cos(transform.eulerAngles.x * Mathf.Deg2Rad));
		
		if (transform.localPosition.y >= 4.6f && inGame == true){
			
			paddleSound.GetComponent<AudioSource>().volume = .9f * play;
			paddleSound.GetComponent<AudioSource>().pitch = 1;
			paddleSound.GetComponent<AudioSource>().Play();
			
			up = -1;
			transform.localPosition = new Vector3(transform.localPosition.x, 4.5f, transform.localPosition.z);
		}
		
		if (transform.localPosition.y >= 4.6f && inGame == false){
			
			up = -1;
			transform.localPosition = new Vector3(transform.localPosition.x, 4.5f, transform.localPosition.z);
			
		}
		
		// Paddle hit band. It is only checked while falling, so a ball already going up is not
		// bounced twice.
		if (transform.localPosition.y <= -3.55f && transform.localPosition.y >= -4.25f && up == -1 && inGame == true){
			
			lookforpaddle();
			
		}
		
		if (transform.localPosition.y <= -3.55f && transform.localPosition.y >= -3.75f && up == -1 && inGame == false){
			
			up = 1;
			
		}
		
		// Crossing z ±5 moves to the adjacent side (kept within 1..4). The ball wraps to ∓4.9, and
		// FrontPaddle.clockwise is set to turn the world.
		if (transform.localPosition.z > 5 && inGame == true){
			
			side ++;
			
			sideCheck();
			
		}
		
		if (transform.localPosition.z > 5){
			
			transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -4.9f);
			
			FrontPaddle.clockwise = 1;
			
		}
		
		if (transform.localPosition.z < -5 && inGame == true){
			
			side --;
			
			sideCheck();
			
		}
		
		if (transform.localPosition.z < -5){
			
			transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 4.9f);
			
			FrontPaddle.clockwise = -1;
			
		}
		
		// Below -5 the ball shrinks every frame until dying destroys it.
		if (transform.localPosition.y <= -5 && inGame == true){
			
			dying();
			
		}
		
		if (transform.localPosition.y <= -5 && inGame == false && up == -1){
			
			up = 1;
			
		}
		
		if (inGame == true){
			
			posY = transform.localPosition.y;
			
		} else {
			
			speed = 11;
			
			GetComponent<Renderer>().enabled = true;
			
		}
		
		// Published for FrontPaddle.roteCheck and the menu paddle.
		posX = transform.localPosition.z;
		
	}

	public virtual void ifInGame(){

		// Stages 6 and 9 freeze and hide the ball, and stage 3 runs it. Any other stage destroys
		// it.
		if (controller.gameStage == 6 || controller.gameStage == 9){
			speed = 0f;

			GetComponent<Renderer>().enabled = false;
		} else if (controller.gameStage == 3){
			
			speed = 11f;
			
			GetComponent<Renderer>().enabled = true;
		} else {
			
			Destroy(gameObject);
			
		}

	}

	public virtual void sideCheck(){
		
		if (side > 4){
			
			side = 1;
			
		}
		
		if (side < 1){
			
			side = 4;
			
		}
		
	}

	public virtual void paddlesidecheck(){
		
		if (transform.localPosition.z <= -4.75f && FrontPaddle.paddlepos >= 3.5f || transform.localPosition.z >= 4.75f && FrontPaddle.paddlepos <= -3.5f){
			
			right *= -1;
			up = 1;
			paddleSound.GetComponent<AudioSource>().volume = .9f * play;
			paddleSound.GetComponent<AudioSource>().pitch = setPitch;
			paddleSound.GetComponent<AudioSource>().Play();
			
		}
		
		if (transform.localPosition.z > FrontPaddle.paddlepos - 1.55f && transform.localPosition.z <= FrontPaddle.paddlepos + 1.55f){
			
			right *= -1;
			up = 1;
			paddleSound.GetComponent<AudioSource>().volume = .9f * play;
			paddleSound.GetComponent<AudioSource>().pitch = setPitch;
			paddleSound.GetComponent<AudioSource>().Play();
			
		}
		
	}
	
	public virtual void lookforpaddle(){
		
		if (transform.localPosition.z > FrontPaddle.paddlepos - 1.6f && transform.localPosition.z <= FrontPaddle.paddlepos + 1.6f){
			// Angle change is 20 degrees per unit off the paddle centre; 1.0 off gives 20, and
			// ±1.6 gives ±32. The two windows are 10 apart, so at most one matches.
			bouncang = (int)((transform.localPosition.z - FrontPaddle.paddlepos)*20);
			
			bounce();
			
			up = 1;
			paddleSound.GetComponent<AudioSource>().volume = .9f * play;
			paddleSound.GetComponent<AudioSource>().pitch = setPitch;
			paddleSound.GetComponent<AudioSource>().Play();
			
		}
		if (transform.localPosition.z > FrontPaddle.secondPos - 1.6f && transform.localPosition.z <= FrontPaddle.secondPos + 1.6f){
			bouncang = (int)((transform.localPosition.z - FrontPaddle.secondPos)*20);
			
			bounce();
			
			up = 1;
			paddleSound.GetComponent<AudioSource>().volume = .9f * play;
			paddleSound.GetComponent<AudioSource>().pitch = setPitch;
			paddleSound.GetComponent<AudioSource>().Play();
		}
		
	}
	
	public virtual void dying(){
		
		if (soundPlayed == false){
			soundPlayed = true;
			paddleSound.GetComponent<AudioSource>().volume = 1f * play;
			paddleSound.GetComponent<AudioSource>().pitch = .5f;
			paddleSound.GetComponent<AudioSource>().Play();
		}
		// Shrinks 1 unit per second on each axis. Clearing gaming on destroy lets FrontPaddle
		// launch again.
		if (transform.localScale.x > 0){
			ang = 90;
			transform.localScale = new Vector3(transform.localScale.x - Time.deltaTime * 1,  transform.localScale.y - Time.deltaTime * 1, transform.localScale.z - Time.deltaTime * 1);
			
		} else {
			gaming = false;
			Destroy(gameObject);
		}
		
	}
	
	/// <summary>
	/// Applies bouncang twice, reflecting past 90 and flipping direction. For right -1, ang 60 and
	/// bouncang 20: 80, then 100, which reflects to 80 with right 1.
	/// </summary>
	public virtual void bounce(){
		
		if (right == 1){
			ang -= bouncang;
		}
		
		if (right == -1){
			ang += bouncang;
		}
		
		if (ang > 90){
			right *= -1;
			ang = 90 - (ang - 90);
		}
		
		if (right == 1){
			ang -= bouncang;
		}
		
		if (right == -1){
			ang += bouncang;
		}
		
		if (ang > 90){
			right *= -1;
			ang = 90 - (ang - 90);
		}
		
		// A negative bouncang can push ang below 0. Update then raises anything under 20 back to
		// 20.
		if (ang < 0){
			ang *= -1;
		}
		
	}

}
