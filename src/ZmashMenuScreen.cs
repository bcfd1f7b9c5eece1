/*
 * Builds and runs the title menu on the shared stage: a background clip, a title panel with five
 * buttons, a black fade sprite and a letterbox, all parented under one container sprite. The panel
 * slides in from the right while the fade clears after a delay. PLAY fades back to black, and when
 * that tween completes the menu removes its container, destroys its own GameObject and spawns the
 * game screen prefab. RULES layers an instructions panel over the menu until its back button
 * removes it.
 */
using System;
using Boo.Lang;
using pumpkin.display;
using pumpkin.events;
using UnityEngine;
using pumpkin.geom;
using pumpkin.tweener;
using pumpkin.ui;
using pumpkin.filters;
using pumpkin.swf;
using Sprite = pumpkin.display.Sprite;

[System.Serializable]
public class ZmashMenuScreen : MonoBehaviour
{

	/// <summary>
	/// Taken from the overlay camera's shared instance in Start, so Start must run before any
	/// handler that reads it.
	/// </summary>
	public Stage stage;

	public Sprite screen;
	/// <summary>
	/// Played through once: Update stops it on its last frame.
	/// </summary>
	public MovieClip menu_bg;
	/// <summary>
	/// Holds the open instructions panel between onRulesClick and onInstructionsBackClick; null
	/// while none is shown.
	/// </summary>
	public MovieClip instructionsOverlay;
	/// <summary>
	/// Full-stage black sprite reused for both the opening fade-in and the fade-out before the game
	/// starts.
	/// </summary>
	public Sprite fade;
	public Sprite letterbox;
	

	// Use this for initialization
	public virtual void Start ()
	{

		stage = MovieClipOverlayCameraBehaviour.instance.stage;
		
		// Every menu display object is added under this one sprite, so onPlayFadeComplete can
		// remove the whole menu with a single removeChild.
		screen = new Sprite();
		stage.addChild(screen);

		menu_bg = new MovieClip(ZmashApp.resourceRoot + "swf/menu.swf:bg1");
		screen.addChild(menu_bg);
		
		MovieClip screen_title_ui = new MovieClip(ZmashApp.resourceRoot + "swf/menu.swf:screen_title_ui");
		screen.addChild(screen_title_ui);



		// -----------------------
		// Setup all the Buttons
		// -----------------------


		//
		// 1. PLAY
		//


		MovieClip btn_1 = screen_title_ui.getChildByName<MovieClip>("btn_1");
		// Frame 1 is the idle look and frame 2 the hover look, matching what onButtonMouseEnter
		// and onButtonMouseLeave switch between.
		btn_1.gotoAndStop(1);
		btn_1.buttonMode = true;
		btn_1.addEventListener (MouseEvent.CLICK, onPlayClick);
		btn_1.addEventListener (MouseEvent.MOUSE_ENTER, onButtonMouseEnter);
		btn_1.addEventListener (MouseEvent.MOUSE_LEAVE, onButtonMouseLeave);
		
		
		//
		// 2. TOP PLAYERS (a.ka. leaderboards)
		//
		
		MovieClip btn_2 = screen_title_ui.getChildByName<MovieClip>("btn_2");
		btn_2.gotoAndStop(1);
		btn_2.buttonMode = true;
		// These listeners take handler names as strings, so renaming onStatsClick or the hover
		// handlers must be mirrored in these literals.
		btn_2.addGameObjectEventListener(MouseEvent.CLICK, gameObject, "onStatsClick");
		btn_2.addGameObjectEventListener(MouseEvent.MOUSE_ENTER, gameObject, "onButtonMouseEnter");
		btn_2.addGameObjectEventListener(MouseEvent.MOUSE_LEAVE, gameObject, "onButtonMouseLeave");


		//
		// 3. RULES
		//

		MovieClip btn_3 = screen_title_ui.getChildByName<MovieClip>("btn_3");
		ScreenUtils.createButtonWithLabel(btn_3, "RULES", onRulesClick);

		//
		// 4. MORE GAMES
		//

		MovieClip btn_4 = screen_title_ui.getChildByName<MovieClip>("btn_4");
		ScreenUtils.createButtonWithLabel (btn_4, "MORE GAMES", onMoreGamesClick);


		//
		// 5. UNI-SWF
		//

		MovieClip btn_logo = menu_bg.getChildByName<MovieClip>("btn_logo");
		ScreenUtils.createButtonWithLabel (btn_logo, "uniSWF", onLogoClick);

		// --------


		// Bottom Left
		//
		ScreenUtils.bottomLeft (stage, screen_title_ui);
		
		// The position set by bottomLeft is saved as the slide-in target before x is moved off the
		// right edge of the stage.
		float xWas = screen_title_ui.x;

		Rectangle bounds = screen_title_ui.getBounds(stage);
		screen_title_ui.x += bounds.width;
		screen_title_ui.x = stage.stageWidth;
		// Over 1 second with easeOutCubic, the panel moves from stageWidth back to the saved
		// bottom-left x.
		Tweener.addTween( screen_title_ui, new Hash {
			{ "time", 1 },
			{ "x", xWas },
			{ "transition", Tweener.TransitionType.easeOutCubic }
		});
		
		// fade initial
		//
		
		fade = new Sprite();
		fade.graphics.drawSolidRectangle( Color.black, 0, 0, stage.stageWidth, stage.stageHeight );
		screen.addChild(fade);
		// Clicks pass through the fade while it clears; onPlayClick turns this back on so the menu
		// cannot be clicked during the fade-out.
		fade.mouseEnabled = false;
		fade.alpha = 1;
		// Stays fully opaque for 2 seconds, then fades to transparent over 1 second, so the menu
		// is revealed about 3 seconds after Start.
		Tweener.addTween (fade, new Hash {
			{ "time", 1 },
			{ "delay", 2 },
			{ "alpha", 0 }
		});

		// widescreen letterbox
		//

		letterbox = new Sprite();
		// Black areas start at the stage's right and bottom edges and reach 10000 units further,
		// covering anything drawn outside the stage.
		letterbox.graphics.drawSolidRectangle(Color.black, stage.stageWidth, 0, 10000, 10000);
		letterbox.graphics.drawSolidRectangle(Color.black, 0, stage.stageHeight, 10000, 10000);
		screen.addChild(letterbox);
	}
	
	/// <summary>
	/// Uses currentTarget, the clip the listener is attached to, so one handler serves every
	/// button.
	/// </summary>
	public virtual void onButtonMouseEnter(CEvent e) {
		MovieClip mc = e.currentTarget as MovieClip;
		mc.gotoAndStop(2);
	}
	
	public virtual void onButtonMouseLeave(CEvent e) {
		MovieClip mc = e.currentTarget as MovieClip;
		mc.gotoAndStop(1);
	}

	public virtual void Update () {
		// Holds the background on its final frame once it reaches totalFrames.
		if (menu_bg.currentFrame >= menu_bg.totalFrames)
			menu_bg.stop();
	}

	public virtual void onPlayClick(CEvent e) {
		
		fade.mouseEnabled = true;
		// Fades the black sprite to opaque over 1 second; the menu is torn down only in the
		// completion callback, after the screen is fully black.
		Tweener.addTween( fade, new Hash {
			{ "time", 1 },
			{ "alpha", 1 }
		}).OnComplete( onPlayFadeComplete );
	}

	public virtual void onPlayFadeComplete() {
		stage.removeChild(screen);
		// Destroy is called before Instantiate, so the game screen prefab is created while the
		// menu object is already scheduled for removal.
		Destroy(gameObject);
		Instantiate (ZmashApp.instance.gameScreen);
	}


	public virtual void onStatsClick(CEvent e) {
		
		Debug.LogWarning( "onStatsClick() This button does nothing!" );
	}


	public virtual void onRulesClick(CEvent e) {
		
		// A new panel is created on every click and stored in instructionsOverlay.
		instructionsOverlay = new MovieClip(ZmashApp.resourceRoot + "swf/menu.swf:screen_instructions");
		screen.addChild(instructionsOverlay);
		ScreenUtils.center( stage, instructionsOverlay );

		// Overlay
		
		Sprite overlay = new Sprite();
		overlay.graphics.drawSolidRectangle( Color.black, 0, 0, stage.stageWidth, stage.stageHeight );
		instructionsOverlay.addChild(overlay);
		// Index 0 puts the dimming sprite behind all of the panel's own content.
		instructionsOverlay.setChildIndex( overlay, 0 );
		overlay.alpha = 0.6f;
		// The panel has been centred, so shifting the dim sprite by minus the panel's offset lines
		// it up with the stage origin and it covers the whole stage.
		overlay.x = -instructionsOverlay.x;
		overlay.y = -instructionsOverlay.y;

		// Animate in

		instructionsOverlay.alpha = 0;
		Tweener.addTween( instructionsOverlay, new Hash {
			{ "time", 1 },
			{ "alpha", 1 }
		});
		
		// Setup buttons
		
		MovieClip btn_back = instructionsOverlay.getChildByName<MovieClip>("btn_back");
		ScreenUtils.createButton( btn_back, onInstructionsBackClick );
	}


	public virtual void onInstructionsBackClick(CEvent e) {
		// Removes the panel together with its dim sprite and back button, then clears the field.
		screen.removeChild( instructionsOverlay );
		instructionsOverlay = null;
	}

	public virtual void onMoreGamesClick(CEvent e) {
		
		Debug.LogWarning( "onMoreGamesClick() This button does nothing!" );
	}



	public virtual void onLogoClick(CEvent e) {
		// Application.OpenURL opens the given address outside the game.
		Application.OpenURL( "http://www.uniswf.com" );
	}
}
