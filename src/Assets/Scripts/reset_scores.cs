/*
 * Places a reset button at mid-width, a sixth of the height below the top, and moves it there
 * again every frame. The total of the ten stored integers aTop1–5 and bTop1–5 decides both which
 * sprite is shown and whether a click does anything.
 */
using System;
using UnityEngine;

[Serializable]
public class reset_scores : MonoBehaviour
{
	public Sprite reset_1;
	public Sprite reset_0;
	public Vector3 pos;
	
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
		// The click only sets controller.gameStage to 8 when that total is positive; at zero or
		// below, the click is ignored.
		if (PlayerPrefs.GetInt("aTop1") + PlayerPrefs.GetInt("bTop1") + PlayerPrefs.GetInt("aTop2") + PlayerPrefs.GetInt("bTop2") + PlayerPrefs.GetInt("aTop3") + PlayerPrefs.GetInt("bTop3") + PlayerPrefs.GetInt("aTop4") + PlayerPrefs.GetInt("bTop4") + PlayerPrefs.GetInt("aTop5") + PlayerPrefs.GetInt("bTop5") > 0) {
			controller.gameStage = 8;
		}
	}
	
	public virtual void posSet ()
	{
		// This reads all ten preferences every frame: a positive total shows reset_0, and anything
		// else shows reset_1.
		if (PlayerPrefs.GetInt("aTop1") + PlayerPrefs.GetInt("bTop1") + PlayerPrefs.GetInt("aTop2") + PlayerPrefs.GetInt("bTop2") + PlayerPrefs.GetInt("aTop3") + PlayerPrefs.GetInt("bTop3") + PlayerPrefs.GetInt("aTop4") + PlayerPrefs.GetInt("bTop4") + PlayerPrefs.GetInt("aTop5") + PlayerPrefs.GetInt("bTop5") > 0) {
			GetComponent<SpriteRenderer>().sprite = reset_0;
		} else {
			GetComponent<SpriteRenderer>().sprite = reset_1;
		}
		pos = new Vector3(Screen.width / 2, Screen.height - (Screen.height / 6), 5);
		transform.position = Camera.main.ScreenToWorldPoint(pos);
	}
	
}
