/*
 * Draws the level-selection leaderboards with Unity's immediate-mode GUI, starts a chosen level,
 * sets up paging state, and offers a button that reports raw mouse event types. The local table
 * reads five names, scores and rank medals from Blackbox using keys built from the level id. The
 * global table posts a table name and starts getinfo1 once per level, guarded by siteconnect1 and
 * previouslyLoadedGlobalLeaderboardsForlevelselectionroll. Once a level start sets
 * alreadyTriggeredSwitchToOtherScene, further presses are ignored and the ranking methods stop
 * clamping their level number. init loads page and marker from the per-mode fields that
 * storeCurrentPage writes back.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class customize_menu_camera : MonoBehaviour
{

/// <summary>
/// Draws the local top-five table for the 1-based level number; it uses GUI calls, so it only works
/// inside an OnGUI pass.
/// </summary>
public virtual void showLevelSelectionLocalRankingDisplay(int levelselectionroll)
{
		// The panel moves with the paged scroll, for example pageImageXPos -1600 with page 2 and
		// pageWidth 800 gives X 0.
		float currentPageActionModeImageX = pageImageXPos + page*pageWidth;
	
		// The clamp keeps the list index levelselectionroll - 1 at zero or above, but it is only
		// applied while no scene switch has been triggered.
		if( !alreadyTriggeredSwitchToOtherScene )
			levelselectionroll = Mathf.Max(levelselectionroll, 1);
	
		int menuOffsetYY = 50;

		menuOffsetX = 0;
		GUI.color= Color.white; 

        // GUI.color is copied, changed and assigned back because Color is a struct; the backdrop
        // draws at 85% opacity and alpha goes back to 1 so the labels draw opaque.
        Color colorr = GUI.color;
        colorr.a = 0.85f;
        GUI.color = colorr;
        GUI.DrawTexture(new Rect(menuOffsetX, 420,Screen.width, 170), blackBg);
        colorr = GUI.color;
        colorr.a = 1;
        GUI.color = colorr;

        menuOffsetX=0-50;
		
		string p1name, p2name, p3name, p4name, p5name;
		string p1score, p2score, p3score, p4score, p5score;
		string p1rank,  p2rank,  p3rank,  p4rank,  p5rank;

		// Keys are built from levelId + 1, so levelId 4 reads "Level5_Player1name",
		// "Level5_Player1score" and "Level5_Player1rank".
		LevelInfo currentLevelInfo = (Blackbox.LevelInfoList[levelselectionroll - 1] as LevelInfo);
		p1name = "Level" + (currentLevelInfo.levelId + 1) + "_Player1name";
		p2name = "Level" + (currentLevelInfo.levelId + 1) + "_Player2name";
		p3name = "Level" + (currentLevelInfo.levelId + 1) + "_Player3name";
		p4name = "Level" + (currentLevelInfo.levelId + 1) + "_Player4name";
		p5name = "Level" + (currentLevelInfo.levelId + 1) + "_Player5name";
	
		p1score = "Level" + (currentLevelInfo.levelId + 1) + "_Player1score";
		p2score = "Level" + (currentLevelInfo.levelId + 1) + "_Player2score";
		p3score = "Level" + (currentLevelInfo.levelId + 1) + "_Player3score";
		p4score = "Level" + (currentLevelInfo.levelId + 1) + "_Player4score";
		p5score = "Level" + (currentLevelInfo.levelId + 1) + "_Player5score";

		p1rank = "Level" + (currentLevelInfo.levelId + 1) + "_Player1rank";
		p2rank = "Level" + (currentLevelInfo.levelId + 1) + "_Player2rank";
		p3rank = "Level" + (currentLevelInfo.levelId + 1) + "_Player3rank";
		p4rank = "Level" + (currentLevelInfo.levelId + 1) + "_Player4rank";
		p5rank = "Level" + (currentLevelInfo.levelId + 1) + "_Player5rank";
		
		GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 400,menuOffsetY + menuOffsetYY + 210,392,335), escapebackgroundmenu);
		
		// Each of the five rows draws its rank digit, a medal, the score and the name, at y
		// offsets 220, 253, 288, 323 and 358.
		GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 340,menuOffsetY + menuOffsetYY+225,125,30),"1");

		// Level 26 gets no medal, and its score is drawn with a " $" suffix only when the stored
		// score is not empty; other levels always draw the medal and raw score.
		if (levelselectionroll!=26){
			// The medal texture is chosen by using the rank that Blackbox returns for the key as
			// an index into coins.
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 368,menuOffsetY + menuOffsetYY+220,41,36), coins[ Blackbox.getRankForLeaderboardPlayerRank(p1rank)]);
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 675,menuOffsetY + menuOffsetYY+220,122,35),Blackbox.getScoreOfLeaderboardPlayerScoreName(p1score));
			
		}
	  
		if (levelselectionroll==26){
			if(Blackbox.getScoreOfLeaderboardPlayerScoreName(p1score) != String.Empty)
				GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 645,menuOffsetY + menuOffsetYY+220,122,35),Blackbox.getScoreOfLeaderboardPlayerScoreName(p1score) + " $");
        }
		GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 420,menuOffsetY + menuOffsetYY+220,122,35),Blackbox.getNameOfLeaderboardPlayerName(p1name));
		

		GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 340,menuOffsetY + menuOffsetYY+257,125,30),"2");
		
		if (levelselectionroll!=26){
			
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 368,menuOffsetY + menuOffsetYY+253,41,36), coins[ Blackbox.getRankForLeaderboardPlayerRank(p2rank)]);
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 675,menuOffsetY + menuOffsetYY+253,122,35),Blackbox.getScoreOfLeaderboardPlayerScoreName(p2score));
		
		}
		if (levelselectionroll==26){
			if(Blackbox.getScoreOfLeaderboardPlayerScoreName(p2score) != String.Empty)
				GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 675,menuOffsetY + menuOffsetYY+253,122,35),Blackbox.getScoreOfLeaderboardPlayerScoreName(p2score) + " $");
		}
		GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 420,menuOffsetY + menuOffsetYY+253,122,35),Blackbox.getNameOfLeaderboardPlayerName(p2name));
		
		
		
		GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 340,menuOffsetY + menuOffsetYY+289,125,30),"3");
		

		if (levelselectionroll!=26){
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 368,menuOffsetY + menuOffsetYY+288,41,36), coins[ Blackbox.getRankForLeaderboardPlayerRank(p3rank)]);
		
		
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 675,menuOffsetY + menuOffsetYY+288, 122, 35), Blackbox.getScoreOfLeaderboardPlayerScoreName(p3score));
		}
		GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 420,menuOffsetY + menuOffsetYY+288, 122, 35), Blackbox.getNameOfLeaderboardPlayerName(p3name));
		
		if (levelselectionroll==26){
			if(Blackbox.getScoreOfLeaderboardPlayerScoreName(p3score) != String.Empty)
				GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 675,menuOffsetY + menuOffsetYY+288,122,35),Blackbox.getScoreOfLeaderboardPlayerScoreName(p3score) + " $");
		}
		GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 340,menuOffsetY + menuOffsetYY+321,125,30),"4");
		
		if (levelselectionroll!=26){
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 368,menuOffsetY + menuOffsetYY+323,41,36), coins[ Blackbox.getRankForLeaderboardPlayerRank(p4rank)]);
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 675,menuOffsetY + menuOffsetYY+323,122,35),Blackbox.getScoreOfLeaderboardPlayerScoreName(p4score));
		
		}

		GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 420,menuOffsetY + menuOffsetYY+323,122,35),Blackbox.getNameOfLeaderboardPlayerName(p4name));
		if (levelselectionroll==26){
			if(Blackbox.getScoreOfLeaderboardPlayerScoreName(p4score) != String.Empty)
				GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 675,menuOffsetY + menuOffsetYY+323,122,35),Blackbox.getScoreOfLeaderboardPlayerScoreName(p4score) + " $");
		}
		GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 340,menuOffsetY + menuOffsetYY+352,125,30),"5");
		
		if (levelselectionroll!=26){
		
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 368,menuOffsetY + menuOffsetYY+358,41,36), coins[ Blackbox.getRankForLeaderboardPlayerRank(p5rank)]);
		
		
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 675,menuOffsetY + menuOffsetYY+358, 122, 35), Blackbox.getScoreOfLeaderboardPlayerScoreName(p5score));
		}
		GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 420,menuOffsetY + menuOffsetYY+358, 122, 35),Blackbox.getNameOfLeaderboardPlayerName(p5name));
		
		if (levelselectionroll==26){
			if(Blackbox.getScoreOfLeaderboardPlayerScoreName(p5score) != String.Empty)
				GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 675,menuOffsetY + menuOffsetYY+358,122,35),Blackbox.getScoreOfLeaderboardPlayerScoreName(p5score) + " $");
		}
}

/// <summary>
/// Draws the online leaderboard for the 1-based level number and starts the download when needed;
/// the LevelInfo passed in is replaced by the one looked up from levelselectionroll.
/// </summary>
public virtual void showLevelSelectionGlobalRankingDisplay(LevelInfo currentLevelInfo, int levelselectionroll)
{
		if( !alreadyTriggeredSwitchToOtherScene )
			levelselectionroll = Mathf.Max(1, levelselectionroll);

		float currentPageActionModeImageX = pageImageXPos + page*pageWidth;
		GUI.skin = CarInfoSkin; 
		currentLevelInfo = (Blackbox.LevelInfoList[levelselectionroll-1] as LevelInfo);
		// Levels 1 to 25 use table names such as "Level5" for levelId 4; level 26 overwrites this
		// with "Bonus" below.
		tablename1 = "Level" + (currentLevelInfo.levelId + 1);

		int menuOffsetYY = 50;

		menuOffsetX = 0;
		GUI.color= Color.white; 

        Color colorr = GUI.color;
        colorr.a = 0.85f;
        // The backdrop height is max(min(Screen.height - 64, 170), Screen.height - 480), so at
        // height 768 it is max(170, 288) = 288.
        GUI.color = colorr;
        
        // blackBg
        GUI.DrawTexture(new Rect(menuOffsetX, 420,Screen.width, Mathf.Max(Mathf.Min(Screen.height-64,170), Screen.height - (115 + menuOffsetYY + 251 + (64)))), blackBg);
        colorr = GUI.color;
        colorr.a = 1;
        GUI.color = colorr;

	  	menuOffsetX=0-50;
	   
	        
		// Levels 1 to 25 share this branch; level 26 takes the bonus branch, and no table is drawn
		// for higher numbers.
		if (levelselectionroll<=25){

			form1.AddField( "myform_table", tablename1);
			queryStringTimes = "?myform_table="+WWW.EscapeURL(tablename1);
			// A download starts only when siteconnect1 is set and this level differs from the last
			// one loaded; the label strings and scroll are emptied first and siteconnect1 is
			// cleared so later frames do not start it again.
			if (siteconnect1 && levelselectionroll != previouslyLoadedGlobalLeaderboardsForlevelselectionroll){
				previouslyLoadedGlobalLeaderboardsForlevelselectionroll = levelselectionroll;
				leaderboardRankLabels="";
				leaderboardNameLabels="";
				leaderboardCountryLabels="";
				leaderboardTimeLabels="";
				scrollViewVector = Vector2.zero;
				// Get a connection to the website that will serve us the data
				StartCoroutine(getinfo1());
				siteconnect1 =  false;
			}else if (previouslyLoadedGlobalLeaderboardsForlevelselectionroll == levelselectionroll){
				siteconnect1 =  false;
			}
			
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 400,menuOffsetYY+240,392,335),escapebackgroundmenu);
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 400,menuOffsetYY+414,392,335),escapebackgroundmenu);
			
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 305,150+menuOffsetYY+225,452,135), "Rank    Name                   Country                              Time");
			// The content is 22 px per entry, capped at 300 entries, so 120 entries give 2640 px
			// and 500 give 6600 px.
			float thecalculatedheight = (22 * Mathf.Min(globalRankingEntriesCount, 300));
			// The viewport height is Screen.height - 525, which is 243 px at height 768.
			scrollViewVector = 
	            GUI.BeginScrollView (new Rect (currentPageActionModeImageX + menuOffsetX + 258, 150 + menuOffsetYY + 251, 486, Screen.height - (150 + menuOffsetYY + 251 + (64 + 10))), scrollViewVector,
	                                 new Rect (menuOffsetX+186, 263, 420, thecalculatedheight + 10));
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 247,menuOffsetYY+254,700,thecalculatedheight),formText1);
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 237,menuOffsetYY+224,700,thecalculatedheight),leaderboardRankLabels);
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 287,menuOffsetYY+224,130,thecalculatedheight),leaderboardNameLabels);
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 427,menuOffsetYY+224,700,thecalculatedheight),leaderboardCountryLabels);
			GUI.Label(new Rect(currentPageActionModeImageX + menuOffsetX + 607,menuOffsetYY+224,700,thecalculatedheight),leaderboardTimeLabels);
			GUI.EndScrollView();
		}
		
		// The bonus table uses a fixed 366x355 viewport and a fixed 3000 px tall content area, and
		// only the formText1 label is drawn inside it.
		if (levelselectionroll==26){
			
			tablename1 = "Bonus";
			form1.AddField( "myform_table", tablename1);
			queryStringTimes = "?myform_table="+WWW.EscapeURL(tablename1);
			if (siteconnect1 && levelselectionroll != previouslyLoadedGlobalLeaderboardsForlevelselectionroll){
				previouslyLoadedGlobalLeaderboardsForlevelselectionroll = levelselectionroll;
				// Get a connection to the website that will serve us the data
				StartCoroutine(getinfo1());
				siteconnect1 =  false;
			}else if (previouslyLoadedGlobalLeaderboardsForlevelselectionroll == levelselectionroll){
				siteconnect1 =  false;
			}
			
			GUI.Label(new Rect(currentPageActionModeImageX + 200,menuOffsetYY+240,392,335),escapebackgroundmenu);
			GUI.Label(new Rect(currentPageActionModeImageX + 200,menuOffsetYY+414,392,335),escapebackgroundmenu);
			
			scrollViewVector = 
	            GUI.BeginScrollView (new Rect (198, menuOffsetYY + 251, 366, 355), scrollViewVector,
	                                 new Rect (186, 263, 700, 3000));
			GUI.Label(new Rect(currentPageActionModeImageX + 207,menuOffsetYY+254,700,3000),formText1);
			GUI.EndScrollView();
		}
}

/// <summary>
/// Starts the level with the given 1-based number, at most once per counted press and never after a
/// scene switch has been triggered.
/// </summary>
private void onLevelSelectionButtonPressed(int levelNumber)
{
		if( alreadyTriggeredSwitchToOtherScene )
			return;

		if( !levelButtonCountedPress )
			return;

		PlayerPrefsEvolved.Save();
		Input.ResetInputAxes();
		Input.ResetInputAxes();
		
		// Clearing the flag makes repeated calls for the same press return early at the check
		// above.
		levelButtonCountedPress = false;
		StartCoroutine(showLoadingDisplay());
		Debug.Log("onLevelSelectionButtonPressed(),levelselectionroll:" + levelNumber);

		//setting them up anyway
		Blackbox.setChosenCarIndex(Blackbox.getChosenCarIndex());

		audio.Play();

		LevelInfo currentLevelInfo = (Blackbox.LevelInfoList[levelNumber - 1] as LevelInfo);

		// The current level index changes here even when the checks below do not start the level.
		Blackbox.currentLevelIndex = levelNumber - 1;
		// A level starts only when the inner check also passes, so being made or beaten alone is
		// not enough; with 3 levels beaten, levels up to 5 can start, and level 26 never starts
		// here.
		if(Blackbox.getLevelMade(currentLevelInfo.levelId+1) != 0 || Blackbox.getCurrentLevelBeaten() != 0 || Blackbox.getNumberOfLevelsBeaten() + 2 >= levelNumber){

			if (levelNumber != 26 && Blackbox.getNumberOfLevelsBeaten() + 2 >= levelNumber){
				print("ok");

				StartCoroutine(showLoadingDisplay());
				Blackbox.saveLastSelectedLevelNumber(levelNumber - 1);
				lastVisitedPage = page = levelNumber - 1;
				Blackbox.currentLevelIndex = levelNumber - 1;
				onSwitchToLevel();
				resetLevelSpecificTempAchievementTrackingStuff();
				// The time scale is raised back to 1 if it was lowered, before the new scene is
				// loaded.
				if (Time.timeScale < 1) 
					Time.timeScale = 1;	
				
				if( !alreadyTriggeredSwitchToOtherScene ) {
					Debug.Log("triggeringSwitchingScene in customize_menu_camera");
					inLevelSelectionMenu = false;
					doneWithPageSwitchingThisMouseUp = true;
					mouseXPosInMouseUpMoment = mouseXPosInMouseDownMoment;
					lastVisitedPage = page;

					// The target scene is stored in Blackbox.sceneToSwitchTo, and
					// bareBonesLoadingScene is loaded in its place.
					Blackbox.sceneToSwitchTo = currentLevelInfo.gameLevelSceneName;
					Application.LoadLevel("bareBonesLoadingScene");
					musicManager.playTrackWithIndex(Blackbox.currentLevelIndex  + 1);
					// Setting this flag blocks further presses and stops the level-number clamps
					// in the two ranking methods.
					alreadyTriggeredSwitchToOtherScene = true;
					loadingtex = true;
				}
			}
		}
}

/// <summary>
/// Fills the ten button positions as two rows of five, at y 91 and 161, so index 7 is (216, 161).
/// </summary>
public virtual void levelSelectionPagingVersionAwake() {

		timeLeft = fadeDuration;

		levelButtonsPositions.push(new Vector2( 76,91));
		levelButtonsPositions.push(new Vector2( 145,91));
		levelButtonsPositions.push(new Vector2( 216,91));
		levelButtonsPositions.push(new Vector2( 285,91));
		levelButtonsPositions.push(new Vector2( 355,91));
		levelButtonsPositions.push(new Vector2( 76, 161));
		levelButtonsPositions.push(new Vector2( 145, 161));
		levelButtonsPositions.push(new Vector2( 216, 161));
		levelButtonsPositions.push(new Vector2( 285, 161));
		levelButtonsPositions.push(new Vector2( 355, 161));
}
	
/// <summary>
/// Resets paging and fade state, then restores page and marker from the values saved for the
/// current mode.
/// </summary>
public virtual void init(){

		pageWidth = Screen.width;
		// The cast truncates the half width, so a width of 1023 gives 511.
		pageWidthHalf = (int) (pageWidth *0.5f);
		
		leftButtonIsPressed = false;
		rightButtonIsPressed = false;
		
		
		fadeOutActionAlreadyDone = false;
		
		fadeModeIsFadeIn = true;
		fadeInDone = false;
		fadeOutDone = false;
		// The fade starts as a fade-in from alpha 0, taking 0.25 seconds per fade.
		guiAlpha = 0;
		fadeDuration = 0.25f;
		initialDelay = 0;
		timeLeft = 0.5f;
		
		
		page = 0;
		lastVisitedPage = 0;
		
		// Any mode other than "puzzle" uses the action-mode fields.
		if (currentGameMode == "puzzle"){
			targetCurrentPageVar = currentPagePuzzleMode;
			targetCurrentSelectedButonnMarkerPos = currentSelectedButtonPuzzleMode;
			totalPages = totalPagesPuzzleMode;
		}else{//action mode
			targetCurrentPageVar = currentPageActionMode;
			targetCurrentSelectedButonnMarkerPos = currentSelectedButtonActionMode;
			totalPages = totalPagesActionMode;
		}
		page = targetCurrentPageVar;
	}
	
/// <summary>
/// Saves the marker and page for the current mode so that init can restore them; a markerX of 0
/// leaves the saved marker unchanged, but the page is always saved.
/// </summary>
public virtual void storeCurrentPage(float markerX, float markerY){
	
		if (markerX!=0) {
			if( currentGameMode == "puzzle" )
				currentSelectedButtonPuzzleMode= new Vector2 (markerX, markerY);
			else//action mode
				currentSelectedButtonActionMode = new Vector2 (markerX, markerY);
		}
		
		if (currentGameMode == "puzzle"){
			currentPagePuzzleMode = page;
		}else{//action mode
			currentPageActionMode = page;
		}
	} 

/// <summary>
/// Works like an IMGUI button but returns the event kind: MouseDown when pressed inside, MouseUp on
/// release inside after its own press, MouseDrag while held, MouseMove while hovered, and Repaint
/// or Ignore otherwise.
/// </summary>
public virtual EventType DetailedEventButton(Rect position, GUIContent content, GUIStyle style)
{
		// The ID comes from the hash and call order, so this must be called in the same order in
		// every GUI pass to keep the same ID between layout and repaint.
		int controlID = GUIUtility.GetControlID(DetailedEventButtonHash, FocusType.Native);
		
		EventType eventType = Event.current.GetTypeForControl(controlID);
		
		switch (eventType)
		{
			case EventType.MouseDown:
				
				if (position.Contains(Event.current.mousePosition))
				{
					// Taking hot control routes the later drag and up events to this button even
					// when the pointer leaves its rectangle.
					GUIUtility.hotControl = controlID;
					Event.current.Use();
					return EventType.MouseDown;
				}
				// A press outside the rectangle falls through to the hover check at the end.
				break;
			case EventType.MouseUp:
				if (GUIUtility.hotControl != controlID) return EventType.Ignore;
				// Hot control is released even on a release outside, so the button is not left
				// captured; that release returns Ignore.
				GUIUtility.hotControl = 0;
				Event.current.Use();
				if (position.Contains(Event.current.mousePosition))
				{
					return EventType.MouseUp;
				}else
					return EventType.Ignore;
			case EventType.MouseDrag:
				if (GUIUtility.hotControl == controlID)
				{
					Event.current.Use();
					return EventType.MouseDrag;
				}
				return EventType.Ignore;
			case EventType.Repaint:
				// The style is drawn only in the Repaint event, and the return value there still
				// reports hover.
				style.Draw(position, content, controlID);
				if(position.Contains(Event.current.mousePosition)){
					return EventType.MouseMove;
				} else{
					return EventType.Repaint;
				}
			
		}
		return (position.Contains(Event.current.mousePosition) ? EventType.MouseMove : EventType.Ignore);
}

}
