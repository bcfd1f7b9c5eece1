using System;
using UnityEngine;
using pumpkin.logging;
using pumpkin.display;
using pumpkin.events;
using pumpkin.ui;
using pumpkin.text;

///
/// Tutorial 4 - Timeline - Control top level flash vars on a swf
///  
/// Attach the script to an object that has a MovieClipOverlayCameraBehaviour
/// 
/// the gotoAndStop can be passed a string ie. "lableName"  , a frame index ie. 100 
/// the first press need to make sure you click in the bounds, after that the mouse can move whereever and still controls the playhead
/// Pushing Frame buttons uses a variable to control flash

[System.Serializable]
public class Tut4_timelineControl : MonoBehaviour
{
	public MovieClip timeline_hit;// the timeline transparent hitarea
	public MovieClip mc;
	public MovieClip cursor; // the red arrow that moves along with the hit area
	public float cursorStart; //the x pos of the bottom bar in the swf
	public float cursorEnd;
	public Stage stage;

	private EventDispatcher.EventCallback timelineMoveCallback;
	private EventDispatcher.EventCallback timelineUpCallback;
	
	public virtual void Start()
	{
		stage = ((MovieClipOverlayCameraBehaviour)gameObject.GetComponent(typeof(MovieClipOverlayCameraBehaviour))).stage;		

		mc = new MovieClip("uniSWF/Examples/Tutorial 04 - Timeline control/swf/Tut04_timeline.swf:TimelineExample");
		stage.addChild(mc);
		mc.stop();

		cursor = mc.getChildByName<MovieClip>("cursor");
		mc.gotoAndStop(mc.totalFrames); //work out the start and end x pos of the swf scroll bar
		cursorEnd = cursor.x;
		mc.gotoAndStop(1);
		cursorStart = cursor.x;

		timeline_hit = mc.getChildByName<MovieClip>("timeline_hit");
		
		timeline_hit.addEventListener( MouseEvent.MOUSE_DOWN, ev => onTimelineDown((MouseEvent)ev));
		timelineMoveCallback = ev => onTimelineMove((MouseEvent)ev);
		timelineUpCallback = ev => onTimelineUp((MouseEvent)ev);


		//grab each button from the swf and assign the utility function to convert the flash buttons into actionsctipt buttons
		ScreenUtils.createButtonWithLabel( mc.getChildByName<MovieClip>("btn_1"), "Play", ev => onPlay((MouseEvent)ev));
		ScreenUtils.createButtonWithLabel( mc.getChildByName<MovieClip>("btn_2"), "Stop", ev => onStop((MouseEvent)ev));
		ScreenUtils.createButtonWithLabel( mc.getChildByName<MovieClip>("btn_3"), "Label 1", ev => onLabel1((MouseEvent)ev));
		ScreenUtils.createButtonWithLabel( mc.getChildByName<MovieClip>("btn_4"), "Label 2", ev => onLabel2((MouseEvent)ev));
		ScreenUtils.createButtonWithLabel( mc.getChildByName<MovieClip>("btn_5"), "Frame:", ev => onFrame((MouseEvent)ev));

	}

	/// <summary>
	/// Move the playhead to the timeline x position
	/// </summary>
	/// <param name="e">MouseEvent</param>
	public virtual void onTimelineDown(MouseEvent e)
	{
		stage.addEventListener( MouseEvent.MOUSE_MOVE, timelineMoveCallback);
		stage.addEventListener( MouseEvent.MOUSE_UP, timelineUpCallback);
	}
	
	public virtual void onTimelineMove(MouseEvent e)
	{
		int n = (int)((mc.mouseX - cursorStart)/8);
		mc.gotoAndStop(n+1);
	}
	
	public virtual void onTimelineUp(MouseEvent e)
	{
		stage.removeEventListener( MouseEvent.MOUSE_MOVE, timelineMoveCallback);
		stage.removeEventListener( MouseEvent.MOUSE_UP, timelineUpCallback);
		int n = (int)((mc.mouseX - cursorStart)/8);
		mc.gotoAndStop(n+1);
	}

	/// <summary>
	/// button events, jump locatiosn in flash timeline
	/// </summary>
	/// <param name="e">MouseEvent</param>
	public virtual void onPlay(MouseEvent e) { mc.play(); }
	public virtual void onStop(MouseEvent e) { mc.stop(); }
	public virtual void onLabel1(MouseEvent e) { mc.gotoAndStop("start"); }
	public virtual void onLabel2(MouseEvent e) { mc.gotoAndStop("leftnav"); }
	
	/// <summary>
	/// Get the value of the textfield in flash and goto the frame
	/// </summary>
	/// <param name="e">MouseEvent</param>
	public virtual void onFrame(MouseEvent e) 
	{  
		TextField txt = mc.getChildByName<TextField>("txt");
		try
		{
			mc.gotoAndStop( int.Parse(txt.text) );
		}
		catch( Exception e2){ print("OOPS");}
	}
	

	public virtual void Update()
	{
	}
}
