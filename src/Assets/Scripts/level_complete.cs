using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class level_complete : MonoBehaviour
{
	private Text text;
	
	public virtual void Awake ()
	{
		text = (Text) GetComponent(typeof(Text));
		if (controller.lastScore > 1) {
			text.text = RuntimeServices.op_Addition(controller.lastScore.ToString(), " Balls Used");
		} else {
			text.text = "1 Ball Used";
		}
	}
	
	public virtual void Update ()
	{
		if (controller.lastScore > 1) {
			text.text = RuntimeServices.op_Addition(controller.lastScore.ToString(), " Balls Used");
		} else {
			text.text = "1 Ball Used";
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
