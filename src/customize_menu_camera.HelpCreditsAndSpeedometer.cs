/*
 * Draws the menu's help, credits and speedometer-picker screens with Unity's immediate-mode GUI,
 * and provides the back-navigation handlers those screens share. Each drawing method is meant to
 * run once per GUI pass. instruction() shows credits() or the achievements window according to
 * instructionitemrollitem, which onSelectedItemChangeHelpMenu sets. Back, accept and arrow inputs
 * are debounced through the shared escapekey, returnkey, leftkey and rightkey flags: a flag is set
 * when its action fires and cleared on a pass where the input is no longer held, so one press acts
 * once. getinfo1 is a coroutine that fills four newline-joined leaderboard columns from a web
 * request.
 */
using UnityEngine;
using System.Collections;

public partial class customize_menu_camera : MonoBehaviour {


/// <summary>
/// Scrolls a credits text upward at 10 pixels per second and wraps it. Once creditsrolllitem
/// reaches twice the screen height it restarts at -320, which puts the top of the text below the
/// middle of the view. On a 768-pixel screen the text starts at y = 384 + 320 = 704 inside the
/// group. It wraps after 1536 + 320 = 1856 pixels of travel, about 186 seconds.
/// </summary>
public virtual void credits ()
	{
		// The group starts 64 pixels down and is 800 wide and 128 pixels shorter than the screen.
		// Label coordinates below are relative to it, and text outside it is clipped.
		GUI.BeginGroup (new Rect (0, 64, 800,  Screen.height-128));
        GUI.skin = button;

      creditsrolllitem += (10 * Time.deltaTime);
      if(creditsrolllitem >= Screen.height*2)
      creditsrolllitem = -320;
      
      
      // The six black copies, drawn at alpha 0.23 or 0.35 and shifted one to three pixels around
      // the final position, form a soft dark outline behind the white text drawn last.
      GUI.color = Color.black;
      
      Color tempColor = GUI.color;
      tempColor.a = 0.23f;
		
      GUI.color = tempColor;      GUI.Label (new Rect (Screen.width / 2f -129-3 , Screen.height-Screen.height/2 - creditsrolllitem - 1 ,1500, 2000), "Monster Truck Hero HD \n"+"brought to you by \n"+"Gardalia \n"+"www.gardalia.example \n"+" \n"+"Design & development \n"+"Kim Varga \n"+"and \n"+"Lee Durand \n"+" \n"+"\"Downtown Chase\" \n"+"audio track \n"+"by\n"+"Pat D. Holm\n\n"+"\"Je dormais\" \n"+" \"Le cocker sans pattes\" \n"+" \"Loutre Style\" \n"+" \"TektoPaNik\" \n"+"audio tracks \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Rene Morel\n"+"(sound.example)\n\n"+"Monsters and Chicks \n"+"stickers \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Claire Bonnet\n"+"(sound.example)\n\n"+"Achievements System \n"+"using\n"+"Progress\n"+"by\n"+"Tom Brandt\n\n"+"\nBetatesting, \n"+"great feedback and suggestions:\n"+"Mira Lenz\n"+"Jon Weller\n"+"Ray Cobb\n\n"+"Special Thanks to\n"+"our friends and families\n"+"and especially to\n"+"Mira Lenz\n"+"and thanks to you \n"+"for playing and buying the game =)");	
	GUI.Label (new Rect (Screen.width / 2f -129-2 , Screen.height-Screen.height/2 - creditsrolllitem - 1 ,1500, 2000), "Monster Truck Hero HD \n"+"brought to you by \n"+"Gardalia \n"+"www.gardalia.example \n"+" \n"+"Design & development \n"+"Kim Varga \n"+"and \n"+"Lee Durand \n"+" \n"+"\"Downtown Chase\" \n"+"audio track \n"+"by\n"+"Pat D. Holm\n\n"+"\"Je dormais\" \n"+" \"Le cocker sans pattes\" \n"+" \"Loutre Style\" \n"+" \"TektoPaNik\" \n"+"audio tracks \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Rene Morel\n"+"(sound.example)\n\n"+"Monsters and Chicks \n"+"stickers \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Claire Bonnet\n"+"(sound.example)\n\n"+"Achievements System \n"+"using\n"+"Progress\n"+"by\n"+"Tom Brandt\n\n"+"\nBetatesting, \n"+"great feedback and suggestions:\n"+"Mira Lenz\n"+"Jon Weller\n"+"Ray Cobb\n\n"+"Special Thanks to\n"+"our friends and families\n"+"and especially to\n"+"Mira Lenz\n"+"and thanks to you \n"+"for playing and buying the game =)");
        
        
      tempColor = GUI.color;
      tempColor.a = 0.35f;
      GUI.color = tempColor;
        	
	GUI.Label (new Rect (Screen.width / 2f - 129-1 , Screen.height-Screen.height/2 - creditsrolllitem - 1 ,1500, 2000), "Monster Truck Hero HD \n"+"brought to you by \n"+"Gardalia \n"+"www.gardalia.example \n"+" \n"+"Design & development \n"+"Kim Varga \n"+"and \n"+"Lee Durand \n"+" \n"+"\"Downtown Chase\" \n"+"audio track \n"+"by\n"+"Pat D. Holm\n\n"+"\"Je dormais\" \n"+" \"Le cocker sans pattes\" \n"+" \"Loutre Style\" \n"+" \"TektoPaNik\" \n"+"audio tracks \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Rene Morel\n"+"(sound.example)\n\n"+"Monsters and Chicks \n"+"stickers \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Claire Bonnet\n"+"(sound.example)\n\n"+"Achievements System \n"+"using\n"+"Progress\n"+"by\n"+"Tom Brandt\n\n"+"\nBetatesting, \n"+"great feedback and suggestions:\n"+"Mira Lenz\n"+"Jon Weller\n"+"Ray Cobb\n\n"+"Special Thanks to\n"+"our friends and families\n"+"and especially to\n"+"Mira Lenz\n"+"and thanks to you \n"+"for playing and buying the game =)");	
	GUI.Label (new Rect (Screen.width / 2f - 129+1 , Screen.height-Screen.height/2 - creditsrolllitem - 1 ,1500, 2000), "Monster Truck Hero HD \n"+"brought to you by \n"+"Gardalia \n"+"www.gardalia.example \n"+" \n"+"Design & development \n"+"Kim Varga \n"+"and \n"+"Lee Durand \n"+" \n"+"\"Downtown Chase\" \n"+"audio track \n"+"by\n"+"Pat D. Holm\n\n"+"\"Je dormais\" \n"+" \"Le cocker sans pattes\" \n"+" \"Loutre Style\" \n"+" \"TektoPaNik\" \n"+"audio tracks \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Rene Morel\n"+"(sound.example)\n\n"+"Monsters and Chicks \n"+"stickers \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Claire Bonnet\n"+"(sound.example)\n\n"+"Achievements System \n"+"using\n"+"Progress\n"+"by\n"+"Tom Brandt\n\n"+"\nBetatesting, \n"+"great feedback and suggestions:\n"+"Mira Lenz\n"+"Jon Weller\n"+"Ray Cobb\n\n"+"Special Thanks to\n"+"our friends and families\n"+"and especially to\n"+"Mira Lenz\n"+"and thanks to you \n"+"for playing and buying the game =)");
        
      tempColor = GUI.color;
      tempColor.a = 0.23f;
      GUI.color = tempColor;
        
	GUI.Label (new Rect (Screen.width / 2f -129+3 , Screen.height-Screen.height/2 - creditsrolllitem - 1 ,1500, 2000), "Monster Truck Hero HD \n"+"brought to you by \n"+"Gardalia \n"+"www.gardalia.example \n"+" \n"+"Design & development \n"+"Kim Varga \n"+"and \n"+"Lee Durand \n"+" \n"+"\"Downtown Chase\" \n"+"audio track \n"+"by\n"+"Pat D. Holm\n\n"+"\"Je dormais\" \n"+" \"Le cocker sans pattes\" \n"+" \"Loutre Style\" \n"+" \"TektoPaNik\" \n"+"audio tracks \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Rene Morel\n"+"(sound.example)\n\n"+"Monsters and Chicks \n"+"stickers \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Claire Bonnet\n"+"(sound.example)\n\n"+"Achievements System \n"+"using\n"+"Progress\n"+"by\n"+"Tom Brandt\n\n"+"\nBetatesting, \n"+"great feedback and suggestions:\n"+"Mira Lenz\n"+"Jon Weller\n"+"Ray Cobb\n\n"+"Special Thanks to\n"+"our friends and families\n"+"and especially to\n"+"Mira Lenz\n"+"and thanks to you \n"+"for playing and buying the game =)");	
	GUI.Label (new Rect (Screen.width / 2f -129-3 , Screen.height-Screen.height/2 - creditsrolllitem + 1 ,1500, 2000), "Monster Truck Hero HD \n"+"brought to you by \n"+"Gardalia \n"+"www.gardalia.example \n"+" \n"+"Design & development \n"+"Kim Varga \n"+"and \n"+"Lee Durand \n"+" \n"+"\"Downtown Chase\" \n"+"audio track \n"+"by\n"+"Pat D. Holm\n\n"+"\"Je dormais\" \n"+" \"Le cocker sans pattes\" \n"+" \"Loutre Style\" \n"+" \"TektoPaNik\" \n"+"audio tracks \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Rene Morel\n"+"(sound.example)\n\n"+"Monsters and Chicks \n"+"stickers \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Claire Bonnet\n"+"(sound.example)\n\n"+"Achievements System \n"+"using\n"+"Progress\n"+"by\n"+"Tom Brandt\n\n"+"\nBetatesting, \n"+"great feedback and suggestions:\n"+"Mira Lenz\n"+"Jon Weller\n"+"Ray Cobb\n\n"+"Special Thanks to\n"+"our friends and families\n"+"and especially to\n"+"Mira Lenz\n"+"and thanks to you \n"+"for playing and buying the game =)");
	GUI.Label (new Rect (Screen.width / 2f -129+3 , Screen.height-Screen.height/2 - creditsrolllitem + 1 ,1500, 2000), "Monster Truck Hero HD \n"+"brought to you by \n"+"Gardalia \n"+"www.gardalia.example \n"+" \n"+"Design & development \n"+"Kim Varga \n"+"and \n"+"Lee Durand \n"+" \n"+"\"Downtown Chase\" \n"+"audio track \n"+"by\n"+"Pat D. Holm\n\n"+"\"Je dormais\" \n"+" \"Le cocker sans pattes\" \n"+" \"Loutre Style\" \n"+" \"TektoPaNik\" \n"+"audio tracks \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Rene Morel\n"+"(sound.example)\n\n"+"Monsters and Chicks \n"+"stickers \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Claire Bonnet\n"+"(sound.example)\n\n"+"Achievements System \n"+"using\n"+"Progress\n"+"by\n"+"Tom Brandt\n\n"+"\nBetatesting, \n"+"great feedback and suggestions:\n"+"Mira Lenz\n"+"Jon Weller\n"+"Ray Cobb\n\n"+"Special Thanks to\n"+"our friends and families\n"+"and especially to\n"+"Mira Lenz\n"+"and thanks to you \n"+"for playing and buying the game =)");
        
      // The opaque white copy at the unshifted position is drawn last so it sits on top of the
      // outline.
      GUI.color = Color.white;
      
      Color tempColor1 = GUI.color;
      
      tempColor1.a = 1;
      GUI.color = tempColor1;
	
	GUI.Label (new Rect (Screen.width / 2f -129 , Screen.height-Screen.height/2 - creditsrolllitem ,1500, 2000), "Monster Truck Hero HD \n"+"brought to you by \n"+"Gardalia \n"+"www.gardalia.example \n"+" \n"+"Design & development \n"+"Kim Varga \n"+"and \n"+"Lee Durand \n"+" \n"+"\"Downtown Chase\" \n"+"audio track \n"+"by\n"+"Pat D. Holm\n\n"+"\"Je dormais\" \n"+" \"Le cocker sans pattes\" \n"+" \"Loutre Style\" \n"+" \"TektoPaNik\" \n"+"audio tracks \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Rene Morel\n"+"(sound.example)\n\n"+"Monsters and Chicks \n"+"stickers \n"+"curtesy of Sample Sound Ltd\n"+"by\n"+"Claire Bonnet\n"+"(sound.example)\n\n"+"Achievements System \n"+"using\n"+"Progress\n"+"by\n"+"Tom Brandt\n\n"+"\nBetatesting, \n"+"great feedback and suggestions:\n"+"Mira Lenz\n"+"Jon Weller\n"+"Ray Cobb\n\n"+"Special Thanks to\n"+"our friends and families\n"+"and especially to\n"+"Mira Lenz\n"+"and thanks to you \n"+"for playing and buying the game =)");
	GUI.EndGroup();
        	

	
	// Returns to the main menu on the on-screen back button, or on the escape input while
	// escapekey is false. escapekey is cleared here on any pass where escape is not held.
	if(!menuEscapeButtonDown)escapekey = false;
	if( (menuEscapeButtonDown && escapekey==false) || GUI.Button (new Rect (0,Screen.height-59, 163, 72), ""))
  	{
  	triggerSwitchToMenu("mainmenu");
  	}


   }


/// <summary>
/// Maps a chosen help entry to what instruction() shows. Entry 0 selects the level details text, 1
/// the controls page and 3 opens the profile menu at once. Entries 2 and 4 are left to
/// instruction(), which reads instructionitemrollitem directly. Setting returnkey keeps the accept
/// press that made the choice from acting again until a handler sees the input released.
/// </summary>
public virtual void onSelectedItemChangeHelpMenu(int selectedItemIndex)
{
instructionitemrollitem = selectedItemIndex;
audio.Play();
returnkey = true;
     
  if(instructionitemrollitem == 0)
	instructionmenustate = "Leveldetails";
  if(instructionitemrollitem == 1)
  	instructionmenustate = "Keyboardcontrols";

  if(instructionitemrollitem == 3)
  	triggerSwitchToProfileMenu ();
  
  
		menuOffsetX = 200;

   // While no text page is chosen, a black backdrop at 85% opacity is drawn from x = 200 across
   // the screen width, and GUI alpha is put back to 1 afterwards.
   if (instructionmenustate == null || instructionmenustate == "")
   {
     GUI.color = Color.white;
     
	 Color tempColor = GUI.color;
     tempColor.a = 0.85f;
     GUI.color = tempColor;
     
        GUI.DrawTexture (new Rect (menuOffsetX,  menuOffsetY+0, Screen.width,  200), blackBg);
     
  	
   Color tempColor1 = GUI.color;
     tempColor1.a = 1;
     GUI.color = tempColor1;
     
   return;
   }
}

 /// <summary>
 /// Draws the help screen for one GUI pass. The offsets are reset first because other screens
 /// change menuOffsetX and menuOffsetY, and the layout below depends on them.
 /// </summary>
 public virtual void instruction ()
{
menuOffsetX = 0;
menuOffsetY = 100;
 GUI.skin = button;
 	if(!menuEscapeButtonDown)escapekey = false;

// Back acts once per press: escapekey is set when it fires and cleared above on the first pass
// where escape is up. Leaving also disables the scrolling list and clears the help state, so the
// next visit starts empty.
if(menuEscapeButtonDown || GUI.Button (new Rect (0,Screen.height-59, 163, 72), "")) {
if (escapekey == false) {
escapekey = true;
audio.Play();
inertiaList.enabled = false;
instructionmenustate = "";
instructionmenudisplay = false;

triggerSwitchToMenu("mainmenu");

}
}  

	// Entries 2 and 4 are redrawn on every pass while selected. Clearing instructionmenustate
	// makes the switch below draw nothing over them, and inCreditsMenu records which of the two is
	// active.
	if(instructionitemrollitem == 2)
	{
		inCreditsMenu = false;
		shouldShowAchievementsWindow = true;
		showAchievementsWindow();
		instructionmenustate = "";
	}

	if(instructionitemrollitem == 4)
	{
		inCreditsMenu = true;
		credits();
		instructionmenustate = "";
	}

  switch
 (instructionmenustate)
{
 
 case "Leveldetails" :
 GUI.skin = button;
 GUI.Label (new Rect ((Screen.width/2)-169,menuOffsetY+(Screen.height/3)-184 , 438,451), Leveldetails);
  	break;
 case "Keyboardcontrols" :
 GUI.skin = button;
 GUI.skin = BackgroundSkin;
 // Mathf.Max keeps the images right of the menu column at x = 220. With menuOffsetX = 0 the
 // keyboard image goes to max(221, 61) = 221 and the pad image stays at max(221, 481) = 481.
 float leftLimitX = 220;
 // The half-transparent black pair is drawn one pixel right of and below the opaque pair drawn
 // next, giving it a drop shadow.
 GUI.color = Color.black;
     Color oldCol1 = GUI.color;
     oldCol1.a = 0.5f;
     GUI.color = oldCol1; 

	GUI.DrawTexture (new Rect(Mathf.Max(leftLimitX+1,menuOffsetX+61), menuOffsetY+(Screen.height/3)-253, 384, 221), controlsHelpKeyboard);
    GUI.DrawTexture (new Rect(Mathf.Max(leftLimitX+1,menuOffsetX+481), menuOffsetY+(Screen.height/3)-253, 384, 221), controlsHelpXboxPad);
       
     GUI.color = Color.white;
     
      Color oldCol = GUI.color;
     oldCol.a = 1;
     GUI.color = oldCol;
     
     GUI.DrawTexture (new Rect(Mathf.Max(leftLimitX,menuOffsetX+60), menuOffsetY+(Screen.height/3)-254, 384, 221), controlsHelpKeyboard);
     GUI.DrawTexture (new Rect(Mathf.Max(leftLimitX,menuOffsetX+480), menuOffsetY+(Screen.height/3)-254, 384, 221), controlsHelpXboxPad);
	GUI.color = Color.white;
	GUI.skin = ski1AlignLeft;
	// Three aligned columns list action names, keyboard keys and pad buttons, one per line, so the
	// rows of the three strings must stay in the same order. With offset 0 the columns land at x =
	// 220, 410 and 590.
	GUI.Label (new Rect(Mathf.Max(leftLimitX,menuOffsetX+10), menuOffsetY+(Screen.height/3)-254 + 231, 384, 221), "Accelerate\nBrake/Reverse\nRoll Left\nRoll Right\nNitro Boost\nPause Game\nBack to Checkpoint\nChange Camera");
	GUI.Label (new Rect(Mathf.Max(leftLimitX+190,menuOffsetX+200), menuOffsetY+(Screen.height/3)-254 + 231, 384, 221), "Up Arrow\nDown Arrow\nLeft Arrow\nRight Arrow\nAlt Key\nP Key\nBackspace\nC Key");
	GUI.Label (new Rect(Mathf.Max(leftLimitX,menuOffsetX+590), menuOffsetY+(Screen.height/3)-254 + 231, 384, 221), "Right Trigger\nLeft Trigger\nLeft Stick to the left\nLeft Stick to the right\nA Button\nStart Button\nBack Button\nDPad");
	GUI.skin = button;
  	break;
}
      // Alpha and skin are restored because the switch cases leave them changed; the headline is
      // then drawn in every state.
      Color oldCol1Alt = GUI.color;
     oldCol1Alt.a = 1;
     GUI.color = oldCol1Alt;
 GUI.skin = button;
 GUI.Label (new Rect (10,10, 200,40), "Info","headline");
	
}

/// <summary>
/// Draws a row of star icons at yOffset and, one icon height below it, a row of muffin icons. Each
/// slot is targetWidth wide with a 5-pixel gap. An index value of 1 from Blackbox selects the
/// filled texture, and any other value selects the empty one. On retina displays the icon size is
/// first scaled by 1.2, so 25 becomes 30 and the slots sit at x offsets 0, 35 and 70.
/// </summary>
public virtual void showCollectedMuffinsAndStars(int xOffset, int yOffset, int targetWidth, LevelInfo currentLevelInfo)
{
	
	if(Blackbox.isRetinaDPI)
			targetWidth = (int)(targetWidth * 1.2f);
	
	for(int i = 0; i < currentLevelInfo.amountOfCollectibleStarsInLevel; i++)
	{
		if(Blackbox.getCurrentLevelStarUnlockedIndex(currentLevelInfo, i) == 1)
		{
			GUI.DrawTexture (new Rect(xOffset + (i * (targetWidth + 5)), yOffset, targetWidth , targetWidth), starHudStarFilledTexture);
		}
		else
		{
			GUI.DrawTexture (new Rect(xOffset + (i * (targetWidth + 5)), yOffset, targetWidth , targetWidth), starHudStarEmptyTexture);
		}
	}
	
	for(int j = 0; j < currentLevelInfo.amountOfCollectibleMuffinsInLevel; j++)
	{
		if(Blackbox.getCurrentLevelMuffinIndexCollected(currentLevelInfo, j) == 1)
		{
			GUI.DrawTexture (new Rect(xOffset + (j * (targetWidth + 5)), targetWidth + yOffset, targetWidth , targetWidth), muffinHudMuffinFilledTexture);
		}
		else
		{
			GUI.DrawTexture (new Rect(xOffset + (j * (targetWidth + 5)), targetWidth + yOffset, targetWidth , targetWidth), muffinHudMuffinEmptyTexture);
		}
	}
}

/// <summary>
/// Coroutine that fetches the times leaderboard from URL1 plus queryStringTimes. It builds four
/// parallel text columns (rank, name, country and time) with one line per entry, so the labels
/// showing them stay row-aligned. The columns are cleared both before and after the request, so a
/// result never appends to older text.
/// </summary>
public virtual IEnumerator getinfo1() {
	formText1 = "               Loading Leaderboard";
	
	leaderboardRankLabels = "";
	leaderboardNameLabels = "";
	leaderboardCountryLabels = "";
	leaderboardTimeLabels = "";
    WWW w = new WWW (URL1+queryStringTimes);
    yield return w;

	leaderboardRankLabels = "";
	leaderboardNameLabels = "";
	leaderboardCountryLabels = "";
	leaderboardTimeLabels = "";
	globalRankingEntriesCount = 0;

    // On a request error only a log entry is written. The columns stay empty, so the check at the
    // end replaces the loading text with the no-entries message.
    if (w.error != null)
        Debug.Log ("w.error:"+w.error);
    else
    {
		formText1 = "";

		LeaderboardEntry[] LeaderboardEntries;
		LeaderboardEntries = jsonDataHandler.processIncomingTimesLeaderboardJSONData(w.text, false);
		
		// A null result from the JSON handler leaves the columns empty, which is treated like an
		// empty board.
		if(LeaderboardEntries != null)
		{
			globalRankingEntriesCount = LeaderboardEntries.Length;
			
			for(int counter = 0; counter < globalRankingEntriesCount; counter ++)
			{
				LeaderboardEntry currentEntry = LeaderboardEntries[counter];
			
	        	leaderboardRankLabels += (currentEntry.rank + "\n");
	        	leaderboardNameLabels += (currentEntry.playerName + "\n");
	        	leaderboardCountryLabels += (currentEntry.country + "\n");
	        	leaderboardTimeLabels += (currentEntry.time + "\n");
			}
		}

		LeaderboardEntries = null;
		
    }
    // The request is disposed on both paths, after its text has been read.
    w.Dispose();
    
    if(leaderboardRankLabels == "")
    {
    	formText1 = "        No entries for this board yet.";
		leaderboardRankLabels = "";
		leaderboardNameLabels = "";
		leaderboardCountryLabels = "";
		leaderboardTimeLabels = "";
    }
}

/// <summary>
/// Plays the click sound and switches to the vinyls menu.
/// </summary>
public virtual void backtovinylsmenu() {
	
	audio.Play();
	
	triggerSwitchToMenu("Vinyls");
	
}

/// <summary>
/// Handles only back navigation: the on-screen button or escape returns to the customize menu once
/// per press, guarded by escapekey.
/// </summary>
public virtual void customizecarVinylsmenu() {

menuOffsetX = 0;
menuOffsetY = 100;
 if(!menuEscapeButtonDown)escapekey = false;
	if(menuEscapeButtonDown || GUI.Button (new Rect (0,Screen.height-59, 163, 72), ""))
	{
	if (escapekey == false)
	{
	backtocustomizemenu();
	escapekey = true;
	}
	}
	
	}
	
	
	/// <summary>
	/// Shared back handler that does nothing while a level is running. It polls the escape input
	/// itself, so it works on screens that do not update menuEscapeButtonDown.
	/// </summary>
	public virtual void backtomainmenu(bool comingFromLevelSelectionMenu)
{
	if(inLevel)
		return;
		
GUI.skin = button;
menuEscapeButtonDown = Input.GetButton("MenuEscape");
	if(!menuEscapeButtonDown) escapekey = false;
if(menuEscapeButtonDown || GUI.Button (new Rect (0,Screen.height-59, 163, 72), ""))
{
		if (escapekey == false) {
		
		audio.Play();
		inertiaList.enabled = false;
		
		// Leaving level selection re-enables the 3D main menu objects and stores the current page
		// in lastVisitedPage.
		if(comingFromLevelSelectionMenu)
		{
			mainMenu3DObjectsContainer.SetActiveRecursively(true);
			mainMenu3DObjectsContainer2.SetActiveRecursively(true);
			
			lastVisitedPage = page;
		}

		// inLevel is already false at this point, so this condition always holds and the switch
		// always happens.
		if(!inLevel || !comingFromLevelSelectionMenu)
			triggerSwitchToMenu("mainmenu");
		
		escapekey = true;
		}

}
  if(!menuEscapeButtonDown) escapekey = false;
}

/// <summary>
/// Back handler that, after requesting the switch, also restores the chosen car from
/// Blackbox.tempcar when that value is nonzero.
/// </summary>
public virtual void backtomainmenu1(){
GUI.skin = button;
if(menuEscapeButtonDown || GUI.Button (new Rect (0,Screen.height-59, 163, 72), ""))
{
	if (escapekey == false) {
		audio.Play();
		triggerSwitchToMenu("mainmenu");
		escapekey = true;
	if(Blackbox.tempcar != 0){
										Blackbox.setChosenCarIndex(Blackbox.tempcar);
									}
		}

}
 if(!menuEscapeButtonDown) escapekey = false;

}



/// <summary>
/// Returns to the main menu unconditionally. escapekey is set so an escape that is still held does
/// not fire another back action on the next screen.
/// </summary>
public virtual void backtomainmenu2(){
audio.Play();
escapekey = true;
triggerSwitchToMenu("mainmenu");
}

/// <summary>
/// Speedometer picker laid out as a carousel. speedometerselectionitemroll is the selected index,
/// moved between 0 and 3 by the arrow keys or the side buttons. Accept or back stores that index
/// through Blackbox.setCustomSpeedometer.
/// </summary>
public virtual void customizespeedometer() {
		
		float arrowPressOffset = 15;
		
        GUI.Label (new Rect (20, -70 , 500 ,500), backgroundimage);
        
        GUI.skin = button;
        
        GUI.Label (new Rect (509+mainmenuarrow1*2, 68 , 69 , 64),  hori_Leftarrow_main);
     
        
        GUI.Label (new Rect (6-mainmenuarrow*2, 68 , 69 , 64),  hori_Rightarrow_main);
	
			
        Color tempColor = GUI.color;
     
     // PingPong makes the overlay arrows blink, with alpha running from 0 to 1 and back every two
     // seconds.
     tempColor.a = Mathf.PingPong(Time.time, 1.0f);
     GUI.color = tempColor;
     
     GUI.Label (new Rect (456, 57-mainmenuarrow1/2 , 83 , 94+mainmenuarrow1),  hori_Leftarrow);
     GUI.Label (new Rect (35, 57-mainmenuarrow/2 , 83 , 94+mainmenuarrow),  hori_Rightarrow);
     
      Color tempColor1 = GUI.color;
     tempColor1.a = 1;
     GUI.color = tempColor1;
		


// A press sets the matching arrow value to 15, which shifts that arrow's x by twice the value and
// stretches its height. Each pass then lowers the value by arrowdelay until it drops below zero.
if (mainmenuarrow >= 0) mainmenuarrow = (int)(mainmenuarrow - arrowdelay);
if (mainmenuarrow1 >= 0) mainmenuarrow1 = (int)(mainmenuarrow1 - arrowdelay);
	
// Left moves back one slot only above index 0, and leftkey makes a held key act once. Resetting
// the button positions and scales restarts the slide animation below. The camera animation plays
// only outside a level.
if((leftArrow && leftkey == false) || GUI.Button (new Rect (21,52, 98 , 98), ""))
{
if(speedometerselectionitemroll > 0)
{
audio.Play();
speedometerselectionitem = speedometerselectionitem - 150;
speedometerselectionitemroll--;
leftkey = true;
mainmenuarrow = (int)arrowPressOffset;
customizeleft = true;
customizeright = false;
speedometercustomizebutton2 = 0;
speedometercustomizebutton3 = 90;
speedometercustomizebutton4 = 170;
speedometerscale = 2;
speedometerscale1 = 1;

if(!inLevel)
mainCam.animation.Play ("Speedometeranimation", PlayMode.StopAll);
}
}
if(!leftArrow){
leftkey = false;
}
if((rightArrow && rightkey == false) || GUI.Button (new Rect (462,52, 98 , 98), ""))
{
// Right is allowed while the index is at most 2, so the highest index it can reach is 3.
if(speedometerselectionitemroll <= 2)
{
audio.Play();
speedometerselectionitem = speedometerselectionitem + 150;
speedometerselectionitemroll++;
rightkey = true;
mainmenuarrow1 = (int)arrowPressOffset;
customizeleft = false;
customizeright = true;
speedometercustomizebutton2 = 170;
speedometercustomizebutton3 = 400;
speedometercustomizebutton4 = 480;
speedometerscale = 2;
speedometerscale2 = 1;
if(!inLevel)
mainCam.animation.Play ("Speedometeranimation1", PlayMode.StopAll);
}
}
if(!rightArrow){
rightkey = false;
}

// These positions move by timercal per pass toward 90, 215 and 400, in the direction of the last
// move. They are not clamped, so each stops within one step past its target.
if(speedometercustomizebutton2 <= 90 && customizeleft) speedometercustomizebutton2 = speedometercustomizebutton2 + timercal;
if(speedometercustomizebutton3 <= 215 && customizeleft) speedometercustomizebutton3 = speedometercustomizebutton3 + timercal;
if(speedometercustomizebutton4 <= 400 && customizeleft) speedometercustomizebutton4 = speedometercustomizebutton4 + timercal*2;

if(speedometercustomizebutton2 >= 90 && customizeright) speedometercustomizebutton2 = speedometercustomizebutton2 - timercal;
if(speedometercustomizebutton3 >= 215 && customizeright) speedometercustomizebutton3 = speedometercustomizebutton3 - timercal*2;
if(speedometercustomizebutton4 >= 400 && customizeright) speedometercustomizebutton4 = speedometercustomizebutton4 - timercal;

// The scales ease at 0.9 per second: speedometerscale falls from 2 toward 1, and the other two
// rise from 1 toward 2. Each stops once it passes its bound.
if(speedometerscale2 <= 2) speedometerscale2 = speedometerscale2 + Time.deltaTime*0.9f;
if(speedometerscale1 <= 2) speedometerscale1 = speedometerscale1 + Time.deltaTime*0.9f;
if(speedometerscale >= 1) speedometerscale = speedometerscale - Time.deltaTime*0.9f;

// Draws the previous, current and next textures. The previous one is skipped at index 0. The next
// one reads index + 1, so the array needs an entry beyond the highest reachable index.
if(speedometerselectionitemroll-1 >= 0)
      GUI.Label (new Rect (speed1_1, speed1_2 , speed1_3 , speed1_4), speedometertexture[Mathf.Abs(speedometerselectionitemroll)-1]);
        
       GUI.Label (new Rect (speed2_1, speed2_2 , speed2_3 , speed2_4), speedometertexture[Mathf.Abs(speedometerselectionitemroll)]);
        
       GUI.Label (new Rect (speed3_1, speed3_2 , speed3_3 , speed3_4), speedometertexture[Mathf.Abs(speedometerselectionitemroll)+1]);
        
        
// Accept comes from the key, the centre preview or the lower-right button. It stores the absolute
// index and leaves for the customize menu, and returnkey is set only when the car index is 2 or
// higher.
if(acceptButtonIsPressed || GUI.Button (new Rect (167,33 , 188 , 153), "") || GUI.Button (new Rect (Screen.width-368,Screen.height-87, 218,104), ""))
        {
	if(returnkey == false) {
			if(Blackbox.getChosenCarIndex() >= 2){
					Blackbox.setCustomSpeedometer(Mathf.Abs(speedometerselectionitemroll));
					backtocustomizemenu();
					returnkey = true;
					}
					else{
					Blackbox.setCustomSpeedometer(Mathf.Abs(speedometerselectionitemroll));
					backtocustomizemenu();
					}
	
	}
 }


	// Back also saves the current choice before leaving.
	if(menuEscapeButtonDown || GUI.Button (new Rect (0,Screen.height-59, 163, 72), ""))
 	{
	if (escapekey == false) {
		escapekey = true;
		Blackbox.setCustomSpeedometer(Mathf.Abs(speedometerselectionitemroll));
		backtocustomizemenu();
	}
 	}
	if(!menuEscapeButtonDown) escapekey = false;
 
 }

/// <summary>
/// Cars with index 2 or higher go to the customize1 menu; all others go to customize.
/// </summary>
public virtual void backtocustomizemenu() {
	
audio.Play();

if(Blackbox.getChosenCarIndex() >= 2){
	triggerSwitchToMenu("customize1");
	}
	else{
		triggerSwitchToMenu("customize");
		}
}

}
