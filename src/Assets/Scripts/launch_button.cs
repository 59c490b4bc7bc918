/*
 * On click, sets FrontPaddle.ballshoot only when ball.gaming is false, gameStage is 3 and blocks
 * remain.
 */
using System;
using UnityEngine;

[Serializable]
public class launch_button : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnMouseDown ()
	{
		if (!ball.gaming && controller.gameStage == 3 && controller.blocksRemaining > 0) {
			// The click must also fall strictly inside the middle half of the width: for width
			// 800, that is between x 200 and 600.
			if (!(Input.mousePosition.x <= (Screen.width / 4))) {
				if (!(Input.mousePosition.x >= ((Screen.width / 4) * 3))) {
					FrontPaddle.ballshoot = true;
				}
			}
		}
	}
	
}
