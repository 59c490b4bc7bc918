using UnityEngine;
using UnityEngine.UI;
using System;

[Serializable]
public class controller : MonoBehaviour {
	[NonSerialized]
	public static  int blocksPerSide = 2;//length of square = blocksPerSide sqrd
	[NonSerialized]
	public static  int blocksRemaining;
	[NonSerialized]
	public static  int ballsUsed;
	[NonSerialized]
	public static int fakeBlockCount;
	public float blockPosY = 2.5f;
	public float blockPosZ;
	public bool finished;
	public GameObject blockPrefab; // Reference to the cube prefab, so that we can instantiate it.
	public GameObject fakeBlockPrefab; // Reference to the cube prefab, so that we can instantiate it.
	public GameObject playCubePrefab;// Reference to the cube prefab, so that we can instantiate it.
	public GameObject torvaLin;
	public GameObject cubeOut;
	public GameObject leftButton;
	public GameObject leftButtonDown;
	public GameObject rightButton;
	public GameObject rightButtonDown;
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject levels;
	public int levelTarget;
	public bool targetSet;
	public GameObject fakeLevel;
	public GameObject backButton;
	public GameObject forwardButton;
	public GameObject upButton;
	public GameObject downButton;
	public GameObject blackout;
	public GameObject credit;
	public float placementX;
	public float placementY;
	public float placeFirstX;
	public float placeFirstY;
	[NonSerialized]
	public static float blockSizeX = 8f;
	[NonSerialized]
	public static float blockSizeY = 4f;
	[NonSerialized]
	public static int gameStage = 1;
	[NonSerialized]
	public static float vpos = 5;
	public float gameStartTimer;
	public bool canGoUp;
	public bool canGoDown;
	public bool moving;
	Vector2 fp; //first finger position
	Vector2 lp; //last finger position
	[NonSerialized]
	public static bool levelGoingUp;
	[NonSerialized]
	public static bool levelGoingDown;
	[NonSerialized]
	public static bool quit;
	public float testFloat;
	public GameObject modesSwitcher;
	public GameObject fewestBalls;
	public GameObject starRating;
	public GameObject starRating1;
	public GameObject starRating2;
	public GameObject starRating3;
	public GameObject endText;
	public GameObject homeButton;
	public GameObject reset;
	public GameObject areYouSure;
	public GameObject yesNo;
	public GameObject iLeft;
	public GameObject iRight;
	public GameObject returnToTitle;
	public GameObject progressWarning;
	public GameObject soundMenu;
	[NonSerialized]
	public static bool rotingOn;
	[NonSerialized]
	public static bool toMenu;
	[NonSerialized]
	public static bool toMenuGame;
	[NonSerialized]
	public static bool gameOn;
	[NonSerialized]
	public static bool titleOn;
	[NonSerialized]
	public static bool gameOver;
	[NonSerialized]
	public static bool beginGame;
	public bool gameStarted;
	public float levp;
	/// <summary>
	/// These initializers read Screen only once. Update overwrites w, h and ratio every frame.
	/// </summary>
	public float w = Screen.width;
	public float h = Screen.height;
	public float ratio = (float)Screen.height / Screen.width;
	public float camChange = 1; //much farther back when in endgame
	public float	levelsPos;
	[NonSerialized]
	public static int stars;
	public int star3;
	public int star2;
	[NonSerialized]
	public static int lastScore;
	public int endStage = 1;
	public int downcount;
	public bool search;
	[NonSerialized]
	public static bool soundOn;


	// Use this for initialization
	public void Start () {
		Instantiate (torvaLin);//put torvalin on the screen
		ball.side = 2;
		blocksPerSide = 2; // size of square in play then becomes this length sqrd
		// Unless "audioset" is stored as 1, "audio" is forced back to 1 on every start, so sound
		// begins on.
		if (PlayerPrefs.GetInt("audioset") != 1) {
			PlayerPrefs.SetInt ("audio",1);
		}
		if (PlayerPrefs.GetInt("audio") == 1) { // 1 is true
			soundOn = true;
		} else {
			soundOn = false;
		}

	}

	public virtual void whatScore () { // get high score for selected game mode and level to display
		if (!rotingOn) {
			whatScoreA ();
		} else {
			whatScoreB ();
		}
		// This runs every frame, so FrontPaddle.best always tracks the best score for the current
		// mode and size.
		FrontPaddle.best = fewst.score;
		// On the ending stage, stars come from the game just played (lastScore) rather than from
		// the stored best.
		if (gameStage == 10) {
			endStarMaker ();
		} else {
			starMaker ();
		}

	}

	/// <summary>
	/// This sets the stored best and the star limits for each grid size. Any size other than 2, 4,
	/// 6 or 8 (in practice 10) falls through to the fifth keys.
	/// </summary>
	public virtual void whatScoreA () { 
		if (blocksPerSide == 2) {
			fewst.score = PlayerPrefs.GetInt ("aTop1");
			star3 =  2;
			star2 = 5;
		} else if (blocksPerSide == 4) {
			fewst.score = PlayerPrefs.GetInt ("aTop2");
			star3 =  3;
			star2 = 6;

		} else if (blocksPerSide == 6) {
			fewst.score = PlayerPrefs.GetInt ("aTop3");
			star3 = 5;
			star2 = 11;
		} else if (blocksPerSide == 8) {
			fewst.score = PlayerPrefs.GetInt ("aTop4");
			star3 = 7;
			star2 = 15;
		} else  {
			fewst.score = PlayerPrefs.GetInt ("aTop5");
			star3 =  11;
			star2 = 23;
		}

	}
	public virtual void whatScoreB () {
		if (blocksPerSide == 2) {

			fewst.score = PlayerPrefs.GetInt ("bTop1");
			star3 =  2;
			star2 = 5;
		} else if (blocksPerSide == 4) {

			fewst.score = PlayerPrefs.GetInt ("bTop2");
			star3 =  3;
			star2 = 6;

		} else if (blocksPerSide == 6) {

			fewst.score = PlayerPrefs.GetInt ("bTop3");
			star3 =  5;
			star2 = 11;
		} else if (blocksPerSide == 8) {

			fewst.score = PlayerPrefs.GetInt ("bTop4");
			star3 =  7;
			star2 = 15;

		} else {

			fewst.score = PlayerPrefs.GetInt ("bTop5");
			star3 =  11;
			star2 = 23;
		}
	}

	/// <summary>
	/// A stored score of 0 means no best yet, so no stars. One ball earns 4. With blocksPerSide 6:
	/// 2 to 5 balls give 3 stars, 6 to 11 give 2, and 12 or more give 1.
	/// </summary>
	public virtual void starMaker() { // how many stars currently in play
		if (fewst.score == 0) {
			stars = 0;
		} else if (fewst.score == 1) {
			stars = 4;
		} else if (fewst.score <= star3 && fewst.score > 1) { //for 2 blocks
			stars = 3;
		} else if (fewst.score <= star2 && fewst.score > star3) {
			stars = 2;
		} else {
			stars = 1;
		}

	}
	/// <summary>
	/// There is no zero case here, so a lastScore of 0 lands on 1 star.
	/// </summary>
	public virtual void endStarMaker() { // how many stars awarded at end depending on balls used
		if (lastScore == 1) {
			stars = 4;
		} else if (lastScore <= star3 && lastScore > 1) { //for 2 blocks
			stars = 3;
		} else if (lastScore <= star2 && lastScore > star3) {
			stars = 2;
		} else {
			stars = 1;
		}

	}

	/// <summary>
	/// With quit set, this goes back to the title at the smallest size. titleOn then removes the
	/// play cube. Otherwise it enters the ending stage after a 0.25 s wait.
	/// </summary>
	public virtual void quitgame() { // return to intro, level selector, etc.
		if (quit == true) {
			quit = false;
			blocksPerSide = 2;
			gameStage = 2;
			levelTarget = 0;
			levelsPos = 0;
			titleOn = true;

		} else {
			gameStartTimer = 0.25f;
			endStage = 1;
			gameStage = 10; // ending stage
		}
	}

	// Update is called once per frame
	public void Update () {
		w = Screen.width;
		h = Screen.height;
		ratio = h/w;
		whatScore ();
	
		levels.transform.position = new Vector3 (768 - 384, levelsPos, 0);

		if (gameStage == 3) { // in game
			leftButton.SetActive(true);
			rightButton.SetActive(true);
			iLeft.SetActive(true);

		} else {
			leftButton.SetActive(false);
			leftButtonDown.SetActive(false);
			rightButton.SetActive(false);
			rightButtonDown.SetActive(false);
			iLeft.SetActive(false);
		}
		// gameOver is only acted on in these stages. Elsewhere it stays set until one of them is
		// reached.
		if (gameStage == 3 || gameStage == 9 || gameStage == 10) {
			if (gameOver == true) {
				gameOver = false;
				quitgame ();
			}
		}

		if (gameStage == 2 && Input.GetMouseButtonDown (0)) { // title screen - go to level selector
			Title.destruction = true;
			gameStage = 4;
		}
		// This is read by the gameOver check above on the next frame, because that check already
		// ran this frame.
		if (gameStage == 10 && Input.GetMouseButtonDown (0)) { // end screen quit game
			quit = true;
			gameOver = true;
		}
		if (gameStage == 5) { // loading game
			blackout.SetActive(true);
			gameStage5 ();
		} else {
			blackout.SetActive (false);
		}

		if (gameStage == 10) { // ending stage
			endText.SetActive(true);
			gameStage10 ();
		} else {
			endText.SetActive(false);
		}
		// Scales the camera size below, so the selector and ending show 1.5 times more.
		if (gameStage == 4 || gameStage == 10) {
			camChange = 1.5f;
			starRating.SetActive(true);
		} else {
			camChange = 1;
			starRating.SetActive(false);
		}

		if (gameStage == 4) { // main menu, pdf file 4.5 level design
			levels.SetActive(true);
			gameStage4 ();
			modesSwitcher.SetActive(true);
			fewestBalls.SetActive(true);
			starRating1.SetActive(true);
			starRating2.SetActive(true);
			starRating3.SetActive(true);
			iRight.SetActive(true);
		} else {
			levels.SetActive(false);
			backButton.SetActive(false);
			forwardButton.SetActive(false);
			upButton.SetActive(false);
			downButton.SetActive(false);
			modesSwitcher.SetActive(false);
			fewestBalls.SetActive(false);
			iRight.SetActive(false);
		}
		if (toMenu == true) { // home menu 6.25 in game menu pdf file
			toMenu = false;
			Debug.Log ("menu");
			gameStage = 7;
		}
		if (toMenuGame == true) { // pause game 6.25 in game menu pdf file
			toMenuGame = false;
			Debug.Log ("paused");
			gameStage = 6;
		}
		if (gameStage == 6 || gameStage == 7) { 
			backButton.SetActive(true);
			soundMenu.SetActive(true);
		} else {
			backButton.SetActive(false);
			soundMenu.SetActive(false);
		}
		if (gameStage == 6) { // pause game
			homeButton.SetActive(true);
		} else {
			homeButton.SetActive(false);
		}
		if (gameStage == 7) { // home menu
			credit.SetActive(true);
			reset.SetActive(true);
		} else {
			credit.SetActive(false);
			reset.SetActive(false);
		}
		if (gameStage == 8 || gameStage == 9) { // yes no menu
			yesNo.SetActive(true);
		} else {
			yesNo.SetActive(false);
		}
		if (gameStage == 8) { // are you sure... home menu
			areYouSure.SetActive(true);
			soundMenu.SetActive(false);
		} else {
			areYouSure.SetActive(false);
		}
		if (gameStage == 9) { // are you sure... level selector
			progressWarning.SetActive(true);
			returnToTitle.SetActive(true);
		} else {
			progressWarning.SetActive(false);
			returnToTitle.SetActive(false);
		}
		if (titleOn == true) { // first time off to a game - get rid of introductory play cube
			playCubePrefab.SetActive (false);
			titleOn = false;
			Instantiate (cubeOut);
		}
		if (gameOn == true) {
			gameOn = false;
		}

		// Wide screens (h/w under 0.675) get a smaller orthographic size. For example, on the
		// selector that is 7.7 * 1.5 = 11.55 instead of 13.5.
		if (ratio < 0.675f) {
			Camera.main.orthographicSize = 7.7f * camChange;
		} else {
			Camera.main.orthographicSize = 9 * camChange;
		}

	}

	/// <summary>
	/// The sizes are tested from largest to smallest so that each call moves up exactly one step.
	/// In ascending order, 2 would cascade all the way to 10. A value of 10 stays at 10.
	/// </summary>
	public virtual void levelUp() { // level selection menu
		targetSet = true;
		if (blocksPerSide == 8) {
			blocksPerSide = 10;
		}
		if (blocksPerSide == 6) {
			blocksPerSide = 8;
		}
		if (blocksPerSide == 4) {
			blocksPerSide = 6;
		}
		if (blocksPerSide == 2) {
			blocksPerSide = 4;
		}

	}
	/// <summary>
	/// Tested from smallest to largest for the same reason, so each call moves down one step. A
	/// value of 2 stays at 2.
	/// </summary>
	public virtual void levelDown() { // level selection menu
		targetSet = true;
		if (blocksPerSide == 4) {
			blocksPerSide = 2;
		}
		if (blocksPerSide == 6) {
			blocksPerSide = 4;
		}
		if (blocksPerSide == 8) {
			blocksPerSide = 6;
		}
		if (blocksPerSide == 10) {
			blocksPerSide = 8;
		}

	}
	/// <summary>
	/// The up button follows canGoDown and the down button follows canGoUp. So at size 2 only the
	/// down button shows, and at size 10 only the up button.
	/// </summary>
	public virtual void upDownButtons() { // level selection menu
		if (blocksPerSide == 2) {
			upButton.SetActive(false);
			canGoUp = true;
			canGoDown = false;
		} else if (blocksPerSide == 10) {
			downButton.SetActive(false);

			canGoUp = false;
			canGoDown = true;
		} else {
			canGoUp = true;
			canGoDown = true;
		}
		upButton.SetActive(canGoDown);
		downButton.SetActive(canGoUp);
	}

	public virtual void gameStage4() {
		// The left-half test reads Input.mousePosition, not the touch's own position.
		foreach (Touch touch in Input.touches) // left input on level selector scrolls
			{
				if (touch.phase == TouchPhase.Began ) { // input effects in game menu
					if (!(Input.mousePosition.x > Screen.width / 2)) {
						levp = levelsPos;
						fp = touch.position;
						lp = touch.position;
						moving = true;
					}
				}
				if (touch.phase == TouchPhase.Moved) { // while scrolling on level selection
					if (!(Input.mousePosition.x > Screen.width / 2)) {
						lp = touch.position;

						// Dragging one twentieth of the screen height moves levelsPos by 1. For
						// example, at 1080 px high, 54 px is 1 unit. Screen.height / 20 is integer
						// division.
						levelsPos = levp + ((lp.y - fp.y) / (Screen.height / 20)); //minus is direction scroll
						// Clamping to 0..60 re-anchors the drag at the finger, so reversing
						// direction responds at once.
						if (levelsPos <= 0) {
							levelsPos = 0;
							fp = touch.position;
							lp = touch.position;
							levp = 0;
						}
						if (levelsPos >= 60) {
							levelsPos = 60;
							fp = touch.position;
							lp = touch.position;
							levp = 60;
						}
					}
				}
				if (touch.phase == TouchPhase.Ended) { // finished scroll on level selector
					if (moving == true) { 
						moving = false;
						search = true;
						targetSet = true;
					}
				}

			}
		// Once the finger lifts, the scroll snaps to the nearest level.
		if (!moving && search == true) { // 1 scroll complete, pick nearest level
			lvlpos ();
			search = false;
		}
		// A step request with no target yet moves one level, which is 15 scroll units.
		if (levelGoingUp == true && targetSet == false) { // means the player has tapped a level or will tap a level to start
			levelTarget = levelTarget + 15; // positions of levels on scroll
			targetSet = true;
			levelUp ();
		}
		if (levelGoingUp == true && targetSet == true) { // player has tapped level - move there
			upToTarget ();
		}

		if (levelGoingDown == true && targetSet == false) { // means the player has tapped a level or will tap a level to start
			levelTarget = levelTarget - 15; // positions of levels on scroll
			targetSet = true;
			levelDown ();
		}
		if (levelGoingDown == true && targetSet == true) { // player has tapped level - move there
			downToTarget ();
		}
		if (!levelGoingDown && !levelGoingUp && !moving) { // level selector still - buttons can work
			forwardButton.SetActive (true);
			upDownButtons ();
			// The background preview is rebuilt only when every fake block is gone. Each fakeBlock
			// decrements the count when destroyed.
			if (fakeBlockCount == 0) {
				startFakeGame ();
			}
		} else {
			forwardButton.SetActive (false);
			upButton.SetActive (false);
			downButton.SetActive (false);
			canGoUp = false;
			canGoDown = false;
		}
		if (beginGame == true) {
			beginGame = false; // the game is starting
			gameStartTimer = 2; //wait 2s before destroying faraway objects etc
			gameStage = 5; // loading game
		}

	}

	public virtual void gameStage5() { // this stage is loading the game, clearing objects from menus, giving camera different coordinates
		if (gameStartTimer > 0) {
			gameStartTimer = gameStartTimer - Time.deltaTime;
		}
		if (gameStartTimer <= 0) {
			gameStage = 3; // in the game stage
			gameOn = true;
			startGame ();
		}
	}

	/// <summary>
	/// Each step sets its timer before advancing endStage, so the next step cannot fire in the same
	/// frame. The waits are 0.5, 0.5, 0.5 and 1 s before returning to the selector.
	/// </summary>
	public virtual void gameStage10() { // this stage is after game of winning up to 3 stars
		Debug.Log ("did I make it here?");
		if (endStage == 1) { // destroy stars above - 0s
			if (gameStartTimer <= 0) {
				starRating1.SetActive (false);
				starRating2.SetActive (false);
				starRating3.SetActive (false);
				Debug.Log (lastScore);
				gameStartTimer = 0.5f;
				endStage = 2;
			}
		}
		if (endStage == 2) { // star one appear 0.5
			if (gameStartTimer <= 0) {
				starRating1.SetActive (true);
				Debug.Log ("1st star");
				gameStartTimer = 0.5f;
				endStage = 3;
			}
		}
		if (endStage == 3) { // star destroy 0.5
			if (gameStartTimer <= 0) {
				starRating2.SetActive (false);
				Debug.Log ("2nd star");
				gameStartTimer = 0.5f;
				endStage = 4;
			}
		}
		if (endStage == 4) { // star two appear 1
			if (gameStartTimer <= 0) {
				starRating3.SetActive (false);
				Debug.Log ("3rd star");
				gameStartTimer = 1f;
				endStage = 5;
			}
		}
		if (endStage == 5) { //   back to level selector
			if (gameStartTimer <= 0) {
				quit = true;
				gameOver = true;
			}

		}
		if (gameStartTimer > 0) {
			gameStartTimer = gameStartTimer - Time.deltaTime;
		}
	}


	/// <summary>
	/// Levels sit at 0, 15, 30, 45 and 60, mapping to sizes 2, 4, 6, 8 and 10, and snapping splits
	/// at the midpoints. For example, 37.5 snaps down to 30. A position of exactly 15, 30 or 45
	/// matches no branch, so the target is left unchanged.
	/// </summary>
	public virtual void lvlpos() { // level menu - closest level to scroll stop
		if (levelsPos <= 7.5f) {
			levelTarget = 0;
			levelGoingDown = true;
			blocksPerSide = 2;
		} else if ((levelsPos > 7.5f) && (levelsPos < 15)) {
			levelTarget = 15;
			levelGoingUp = true;
			blocksPerSide = 4;
		} else if ((levelsPos > 15) && (levelsPos <= 22.5f)) {
			levelTarget = 15;
			levelGoingDown = true;
			blocksPerSide = 4;
		} else if ((levelsPos > 22.5f) && (levelsPos < 30)) {
			levelTarget = 30;
			levelGoingUp = true;
			blocksPerSide = 6;
		} else if ((levelsPos > 30f) && (levelsPos <= 37.5f)) {
			levelTarget = 30;
			levelGoingDown = true;
			blocksPerSide = 6;
		} else if ((levelsPos > 37.5f) && (levelsPos < 45)) {
			levelTarget = 45;
			levelGoingUp = true;
			blocksPerSide = 8;
		} else if ((levelsPos > 45f) && (levelsPos <= 52.5f)) {
			levelTarget = 45;
			levelGoingDown = true;
			blocksPerSide = 8;
		} else if ((levelsPos > 52.5f)) {
			levelTarget = 60;
			levelGoingUp = true; 
			blocksPerSide = 10;
		}
	}

	public virtual void startGame() { // begin the first instance of level selected
		// The grid spans 9.7 units across and 4 units high, from y 4.5 down to 0.5, with the first
		// cell centred half a cell in. For example, at size 4 the cells are 2.425 by 1, and the
		// first is at -3.6375, 4.0.
		placeFirstX = -4.85f + (4.85f / blocksPerSide);
		placeFirstY = (4.5f - (2.0f / blocksPerSide));
		placementX = placeFirstX;
		placementY = placeFirstY;
		blockSizeY = 4f / blocksPerSide;
		blockSizeX = 9.7f / blocksPerSide;
		ball.side = 1;
	
		playCubePrefab.SetActive (true);
		makingLevel (); // create desired level config
		ball.gaming = false;
	}
	public virtual void startFakeGame() { // begin the background fake instance of level selected
		Debug.Log ("start");
		placeFirstX = -4.85f + (4.85f / blocksPerSide);
		placeFirstY = (4.5f - (2.0f / blocksPerSide));
		placementX = placeFirstX;
		placementY = placeFirstY;
		blockSizeY = 4f / blocksPerSide;
		blockSizeX = 9.7f / blocksPerSide;
		makingFakeLevel (); // create desired level config
	}
	/// <summary>
	/// Recursion takes one call per placement step. A row holds blocksPerSide blocks plus one wrap
	/// call, so there are n² blocks in n(n+1) calls, e.g. 110 deep at size 10. placementX becomes
	/// world z, on the wall at x 5.
	/// </summary>
	public virtual void makingLevel() { // right and left blocks
		if (placementX < 4.85f) {
			// Instantiate makes a copy of blockPrefab at the location position: with the default rotation
			Instantiate (blockPrefab, new Vector3 (5, placementY, placementX), transform.rotation);
			placementX = placementX + (9.7f / blocksPerSide);
		} else {
			placementX = placeFirstX;
			placementY = placementY - (4.0f / blocksPerSide);
		}
		if (placementY > 0.5f) {
			makingLevel (); // until placement y position too low
		}
	}
	public virtual void makingFakeLevel() { // right and left blocks
		if (placementX < 4.85f) {
			// Instantiate makes a copy of blockPrefab at the location position: with the default rotation
			Instantiate (fakeBlockPrefab, new Vector3 (5, placementY, placementX), transform.rotation);
			placementX = placementX + (9.7f / blocksPerSide);
		} else {
			placementX = placeFirstX;
			placementY = placementY - (4.0f / blocksPerSide);
		}
		if (placementY > 0.5f) {
			makingFakeLevel (); // until placement y position too low
		}
	}

	/// <summary>
	/// Moves at 30 units/s, so one level of 15 takes about 0.5 s. Any overshoot snaps back to the
	/// target.
	/// </summary>
	public virtual void upToTarget() { // level selector menu - hack for better performance in level selector menu
		if (levelsPos >= levelTarget) {
			levelsPos = levelTarget * 1f;
			levelGoingUp = false;
			targetSet = false;
			forwardButton.SetActive (true);
			Debug.Log ("yes" + levelsPos);
		} else {
			levelsPos = levelsPos + (30 * Time.deltaTime);
		}
	}
	public virtual void downToTarget() { // level selector menu - hack for better performance in level selector menu
		if (levelsPos <= levelTarget) {
			levelsPos = levelTarget * 1f;
			levelGoingDown = false;
			targetSet = false;
			forwardButton.SetActive (true);
			Debug.Log ("no");
		} else {
			Debug.Log (levelsPos + " " + levelTarget + "   " + (30 * Time.deltaTime));
			levelsPos = levelsPos - (30 * Time.deltaTime);
		}
	}

}
