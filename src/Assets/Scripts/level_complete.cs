/*
 * Writes controller.lastScore into the attached Text as "N Balls Used" at Awake and every frame.
 * Any value of 1 or less, including 0, reads "1 Ball Used".
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class level_complete : MonoBehaviour
{
	private Text text;
	
	public virtual void Awake ()
	{
		text = GetComponent<Text>();
		if (controller.lastScore > 1) {
			text.text = controller.lastScore + " Balls Used";
		} else {
			text.text = "1 Ball Used";
		}
	}
	
	public virtual void Update ()
	{
		if (controller.lastScore > 1) {
			text.text = controller.lastScore + " Balls Used";
		} else {
			text.text = "1 Ball Used";
		}
	}
	
}
