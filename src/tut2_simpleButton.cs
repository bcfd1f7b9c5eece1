using System;
using UnityEngine;
using pumpkin.logging;
using pumpkin.display;
using pumpkin.events;

///
/// Tutorial 2 - simple button
///  
/// Attach the script to an object that has a MovieClipOverlayCameraBehaviour
///

[System.Serializable]
public class Tut2_SimpleButton : MonoBehaviour
{
	public Stage stage;
	
	public virtual void Awake()
	{
	}
	
	public virtual void Start()
	{
		if(MovieClipOverlayCameraBehaviour.instance == null) {
			Debug.LogError("Failed to get MovieClipOverlayCameraBehaviour, ensure its attached to the MainCamera");
			return;
		}
		
		stage = MovieClipOverlayCameraBehaviour.instance.stage;
		
		//load the swf. After the swf is loaded all movieclips will use the cached version 
		// the syntax for loading a swf is
		// res + "yourswf.swf:MovieClip name
		MovieClip btn = new MovieClip("uniSWF/Examples/Tutorial 02 - Basic button script/swf/Tut02-ButtonAsset.swf:btn_ui");
		btn.x  = stage.stageWidth /2 - btn.srcWidth  /2; // a simple way to position the movieclip at the center of the screen
		btn.y  = stage.stageHeight /2 - btn.srcHeight/ 2; // same with the vertical

		btn.gotoAndStop(1); // set the movieclip to frame 1
		btn.mouseChildrenEnabled = false; // the swf is setup with child movieclips, since we are using the parent for all input we disable the children
		
		btn.addEventListener( MouseEvent.CLICK, ev => onButtonClick((MouseEvent)ev));
		btn.addEventListener( MouseEvent.MOUSE_ENTER, ev => onButtonEnter((MouseEvent)ev));
		btn.addEventListener( MouseEvent.MOUSE_LEAVE, ev => onButtonLeave((MouseEvent)ev));
		
		stage.addChild(btn);
	}


	public virtual void onButtonClick( MouseEvent e)
	{
		Debug.Log("onButtonClick() Called");
		Logger.instance.log(10, "onButtonClick() Called"); //log message to internal Pumpkin Logger. This allows us to connect debug output to any system we want to write to a textfield
	}

	/// <summary>
	/// Controls the over state by changing the movieclip frame
	/// </summary>
	/// <param name="e">E.</param>
	public virtual void onButtonEnter( MouseEvent e)
	{
		MovieClip mc = e.currentTarget as MovieClip;
		mc.gotoAndStop(2);
	}

	/// <summary>
	/// Controls the up state by changing the movieclip frame
	/// </summary>
	/// <param name="e">E.</param>
	public virtual void onButtonLeave( MouseEvent e)
	{
		MovieClip mc = e.currentTarget as MovieClip;
		mc.gotoAndStop(1);
	}
}
