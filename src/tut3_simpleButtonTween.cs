using System;
using UnityEngine;
using Boo.Lang;
using pumpkin.logging;
using pumpkin.display;
using pumpkin.events;
using pumpkin.tweener;

///
/// Tutorial 3 - simple button with tweens
///  
/// Attach the script to an object that has a MovieClipOverlayCameraBehaviour
///

[System.Serializable]
public class Tut3_simpleButtonTween : MonoBehaviour
{
	public Stage stage;
	public MovieClip logo;
	
	public virtual void Awake()
	{
	}
	
	public virtual void Start()
	{
		if(MovieClipOverlayCameraBehaviour.instance == null) { return; }
		
		stage = MovieClipOverlayCameraBehaviour.instance.stage;		
	
		
		logo = new MovieClip("uniSWF/Examples/Tutorial 03 - Basic tweening/swf/Tut03-LogoAsset.swf:logo_img");
		logo.x = 400;
		logo.y = 240;
		stage.addChild(logo);


		MovieClip btn = new MovieClip("uniSWF/Examples/Tutorial 03 - Basic tweening/swf/Tut03-ButtonAsset.swf:btn_ui");
		btn.x = 100;
		btn.y = 250;		
		btn.gotoAndStop(1); // set the movieclip to frame 1
		btn.mouseChildrenEnabled = false; // the swf is setup with child movieclips, since we are using the parent for all input we disable the children
		
		btn.addEventListener( MouseEvent.CLICK, ev => onButtonRotationClick((MouseEvent)ev));
		btn.addEventListener( MouseEvent.MOUSE_ENTER, ev => onButtonEnter((MouseEvent)ev));
		btn.addEventListener( MouseEvent.MOUSE_LEAVE, ev => onButtonLeave((MouseEvent)ev));
		
		stage.addChild(btn);
	}

	/// <summary>
	/// On click, start the logo to rotate 360 degrees
	/// </summary>
	/// <param name="e">E.</param>
	public virtual void onButtonRotationClick( MouseEvent e)
	{
		Tweener.removeTweens(logo);
     logo.rotation = 0;
     Hash tweenParams = new Hash();
     tweenParams.Add("time", 3);
     tweenParams.Add("rotation", 360);
     tweenParams.Add("transition", "easeOutCubic");
     Tweener.addTween( logo, tweenParams).OnComplete(OnLogoRotated);
	}

	/// <summary>
	/// When mouse enters area change movieclip state
	/// </summary>
	/// <param name="e">E.</param>
	public virtual void onButtonEnter( MouseEvent e)
	{
		MovieClip mc = e.currentTarget as MovieClip;
		mc.gotoAndStop(2);
	}

	/// <summary>
	/// When mouse leave area change movieclip state
	/// </summary>
	/// <param name="e">E.</param>
	public virtual void onButtonLeave( MouseEvent e)
	{
		MovieClip mc = e.currentTarget as MovieClip;
		mc.gotoAndStop(1);
	}

	/// <summary>
	/// On rotation complete, rotate the object back to the beginning
	/// </summary>
	public virtual void OnLogoRotated ()
	{
		Hash tweenParams = new Hash();
		tweenParams.Add("time", 3);
		tweenParams.Add("rotation", 0);
		tweenParams.Add("transition", "easeOutCubic");
		Tweener.addTween( logo, tweenParams);
	}
}
