using System;
using UnityEngine;

using pumpkin.display;
using pumpkin.events;
using pumpkin.ui;
using pumpkin.text;

[System.Serializable]
public class ZtypeTitleScreen : MonoBehaviour
{

	public float screenWidth = 1024;
	public float screenHeight = 768;

	public Stage stage;
	public pumpkin.display.Sprite screen;

	public virtual void Start()
	{
		stage = MovieClipOverlayCameraBehaviour.instance.stage;
		screen = new pumpkin.display.Sprite();
		stage.addChild(screen);
		MovieClip bg = new MovieClip(ZtypeApp.resourceRoot + "swf/screen_title.swf:bg");
		screen.addChild(bg);

		MovieClip title = new MovieClip(ZtypeApp.resourceRoot + "swf/screen_title.swf:game_menu");
		ScreenUtils.center(stage,title);
		screen.addChild( title );
		
		MovieClip playBtn = title.getChildByName<MovieClip>("play_btn");
		ScreenUtils.createButtonWithLabel(playBtn, "PLAY", onPlay);
		
		MovieClip quitBtn = title.getChildByName<MovieClip>("quit_btn");
		ScreenUtils.createButtonWithLabel(quitBtn, "QUIT", onQuit);
			
		MovieClip logo = title.getChildByName<MovieClip>("uniswf_logo");
		ScreenUtils.createButtonWithLabel(logo, "uniSWF", onLogoClick);

	}

	/// <summary>
	/// Rolled over Play button
	/// </summary>
	/// <param name="e">CEvent</param>
	public virtual void onButtonMouseEnter( CEvent e ) {	
		MovieClip button = e.currentTarget as MovieClip;      
		button.gotoAndStop(2);
	}
	
	/// <summary>
	/// Rolled out of the play button
	/// </summary>
	/// <param name="e">CEvent</param>
	public virtual void onButtonMouseLeave( CEvent e ) { 
		MovieClip button = e.currentTarget as MovieClip;
       button.gotoAndStop(1);
	}

	/// <summary>
	/// Clicked Play button, goto game screen
	/// </summary>
	/// <param name="e">CEvent</param>
	public virtual void onPlay( CEvent e)
	{
		stage.removeChild( screen );	
		Destroy(gameObject);
		Instantiate(ZtypeApp.instance.gameScreen);
	}

	/// <summary>
	/// Called when the logo is clicked
	/// </summary>
	/// <param name="eCEvent">ECE vent.</param>
	public virtual void onLogoClick(System.Object eCEvent)
	{
		Application.OpenURL("http://www.uniswf.com");
	}

	/// <summary>
	/// Called when Quit button is pressed.
	/// </summary>
	/// <param name="eCEvent">ECE vent.</param>
	public virtual void onQuit(System.Object eCEvent)
	{
		print ("TitleScreen:onQuit"); //does nothing atm
	}
	
	public virtual void Update()
	{
	}
}
