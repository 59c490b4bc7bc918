/*
 * Handles a two-sided prompt centred at a quarter of the screen height. A press records which half
 * was hit and the current stage, and the release acts on that record. In stage 8, the left half
 * zeroes all ten stored scores and the right half keeps them, and both go to stage 7. In stage 9,
 * the left half clears the counters and sets controller.quit and gameOver.
 */
using System;
using UnityEngine;

[Serializable]
public class yes_no : MonoBehaviour
{
	public Vector3 pos;
	public int down;
	
	public virtual void Start ()
	{
		posSet();
	}
	
	public virtual void Update ()
	{
		posSet();
	}
	
	public virtual void OnMouseDown ()
	{
		// A press at or left of the centre x counts as left. Stage 8 gives 1 for left and 2 for
		// right, and stage 9 gives 3 for left. Every other case, such as a right press in stage 9
		// or any press in another stage, gives 4.
		if (!(Input.mousePosition.x > pos.x) && controller.gameStage == 8) {
			down = 1;
		} else if (!(Input.mousePosition.x <= pos.x) && controller.gameStage == 8) {
			down = 2;
		} else if (!(Input.mousePosition.x > pos.x) && controller.gameStage == 9) {
			down = 3;
		} else {
			down = 4;
		}
	}
	
	public virtual void OnMouseUp ()
	{
		// Each branch resets down to 0 before acting, so every press is handled once.
		if (down == 1) {
			down = 0;
			PlayerPrefs.SetInt("aTop1", 0);
			PlayerPrefs.SetInt("aTop2", 0);
			PlayerPrefs.SetInt("aTop3", 0);
			PlayerPrefs.SetInt("aTop4", 0);
			PlayerPrefs.SetInt("aTop5", 0);
			PlayerPrefs.SetInt("bTop1", 0);
			PlayerPrefs.SetInt("bTop2", 0);
			PlayerPrefs.SetInt("bTop3", 0);
			PlayerPrefs.SetInt("bTop4", 0);
			PlayerPrefs.SetInt("bTop5", 0);
			controller.gameStage = 7;
		} else if (down == 2) {
			down = 0;
			controller.gameStage = 7;
		} else if (down == 3) {
			down = 0;
			controller.ballsUsed = 0;
			controller.blocksRemaining = 0;
			fronter.reset = true;
			FrontPaddle.rotatedCube = 0;
			ball.side = 2;
			FrontPaddle.rotadded = 0;
			ball.posX = -5;
			controller.blocksRemaining = 0;
			controller.quit = true;
			controller.gameOver = true;
			Debug.Log(controller.gameStage);
			Debug.Log("balls");
		} else {
			// Case 4 sends the game to stage 6.
			down = 0;
			controller.gameStage = 6;
		}
	}
	
	public virtual void posSet ()
	{
		pos = new Vector3(Screen.width / 2, Screen.height / 4, 5);
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
}
