/*
 * Drives the main-menu GUI's navigation between menus and writes car-customization choices into
 * Blackbox. Each triggerSwitchTo method, and triggerSwitchToMenu by menu name, sets MainMenuState
 * and usually re-initializes the shared inertiaList with a rect, an item array and a selection
 * callback, then enables it. The onSelectedItemChange callbacks either route to another menu or
 * map the list index to a stored Blackbox value and call triggerUpdatingSkin. MainMenuMobile feeds
 * arrow and accept input to the list through inertiaListHandleKeyboardAndJoypadInput. The upkey,
 * downkey, returnkey and escapekey latches make a held key act only once, and the per-menu roll
 * fields remember each list's position between visits.
 */
using UnityEngine;

public partial class customize_menu_camera : MonoBehaviour
{
	public virtual void CustomizeMyCar () 
	{
		// Sets both offsets before calling backtomainmenu(false); CustomizeMyCarBuyedBody makes
		// the same call but leaves the offsets untouched.
		menuOffsetX = 0;
		menuOffsetY = 100;
		
		backtomainmenu(false);
	}
	
	public virtual void CustomizeMyCarBuyedBody () 
	{ 
	
		backtomainmenu(false);
	}
	
	public virtual void customizecarbodys1 () 
	{
		menuOffsetX = 200;
		
		// Returns either on the escape flag or on a click in an unlabeled 163x72 button anchored
		// 59 pixels above the bottom-left corner.
		if(menuEscapeButtonDown || GUI.Button(new Rect(0, Screen.height-59, 163, 72),string.Empty))
		{
		  if(escapekey ==false)
			{
				escapekey = true;
				audio.Play ();
				
				// Commits the body as the absolute value of bodyselectionitemroll and refreshes
				// the skin before leaving for the customize menu.
				Blackbox.setCar4Main(Mathf.Abs(bodyselectionitemroll));
				triggerUpdatingSkin(true);
				
				backtocustomizemenu();
			}
		}
		
		if(!menuEscapeButtonDown)
			escapekey = false;
	}
	
	public virtual void triggerSwitchToLevelSelection () 
	{
		
		// Outside a level the 3D containers are hidden even when the switch itself is blocked
		// below.
		if(!inLevel)
		{
			mainMenu3DObjectsContainer.SetActiveRecursively(false);
			mainMenu3DObjectsContainer2.SetActiveRecursively(false);
		}
		// The menu changes only when no scene switch is already pending.
		if(!inLevel && !alreadyTriggeredSwitchToNextScene && !alreadyTriggeredSwitchToOtherScene)
		{
			// returnkey set to true marks the accept press as used, so
			// inertiaListHandleKeyboardAndJoypadInput will not apply it again.
			returnkey = true;
			
			levelButtonCountedPress = true;

			// The level page resumes at lastVisitedPage.
			page = lastVisitedPage;
            MainMenuState = "levelselection";
		}		
	}

	//ux callback
	public virtual void onSelectedItemChangeBuyCarMenu (int selectedItemIndex) 
	{
       	// List indices 0 to 3 become temporary car indices 1 to 4, for example index 2 gives car
       	// 3; any other index leaves the temporary car unchanged.
       	buycarmenuselectionitemroll = selectedItemIndex;
		if(buycarmenuselectionitemroll ==0)
			Blackbox.setChosenCarIndexTemporary(1);
		if(buycarmenuselectionitemroll ==1)
			Blackbox.setChosenCarIndexTemporary(2);
		if(buycarmenuselectionitemroll ==2)
			Blackbox.setChosenCarIndexTemporary(3);
		if(buycarmenuselectionitemroll ==3)
			Blackbox.setChosenCarIndexTemporary(4);
	}
	
	public virtual void triggerSwitchToBuyCarMenu ()
	{		
		mainMenu3DObjectsContainer.SetActiveRecursively(true);
		mainMenu3DObjectsContainer2.SetActiveRecursively(true);
		
		dragRotateSceneController.dragAtMouseXGreater = 200;
        
		// The list position restarts at 0 on every entry, while the temporary car below starts at
		// the committed car.
		buycarmenuselectionitemroll=0;
        dragRotateSceneController.dragAtMouseXGreater = 200;

        inertiaList.initialize(new Rect(0, 64, 200, Screen.height-128), cars, onSelectedItemChangeBuyCarMenu, true);
		
		// Resyncs the temporary choice with the committed car index so earlier browsing does not
		// carry over.
		Blackbox.setChosenCarIndexTemporary(Blackbox.getChosenCarIndex());
		
		MainMenuState = "buycarmenu";
		inertiaList.enabled = true;
	}

    
    /// <summary>
    /// Bought-car customize menu: items 0 to 4 open submenus, and item 3 also sets
    /// changecameratarget to 2.
    /// </summary>
    public virtual void onSelectedItemChangeCustomizeCarBoughtCarMenu (int selectedItemIndex) 
	{
       	customizemenuselectionitemroll = selectedItemIndex;
		returnkey = true;
        audio.Play ();
        if(customizemenuselectionitemroll ==0)
        	triggerSwitchToMenu("buyedcarmenu");
        if(customizemenuselectionitemroll ==1)
			triggerSwitchToMenu("customize1carbody");
		if(customizemenuselectionitemroll ==2)
			triggerSwitchToMenu("customizecarwheel");
		if(customizemenuselectionitemroll ==3)
		{
			triggerSwitchToMenu("colorpaletteglass");
			changecameratarget = 2;
		}
		if(customizemenuselectionitemroll ==4)
			triggerSwitchToMenu("speedometer");
	}
	
	/// <summary>
	/// First-car customize menu: items 0 to 7 open submenus, and item 6 also sets
	/// changecameratarget to 2.
	/// </summary>
	public virtual void onSelectedItemChangeCustomizeCarFirstCarCarMenu (int selectedItemIndex) 
	{
       	customizemenuselectionitemroll = selectedItemIndex;
		returnkey = true;
        audio.Play ();
        if(customizemenuselectionitemroll ==0)
        	triggerSwitchToMenu("buyedcarmenu");
		if(customizemenuselectionitemroll ==1)
			triggerSwitchToMenu("colorpalette");
		if(customizemenuselectionitemroll ==2)
			triggerSwitchToMenu("Vinyls");
		if(customizemenuselectionitemroll ==3)
			triggerSwitchToMenu("customizecarnumber");
		if(customizemenuselectionitemroll ==4)
			triggerSwitchToMenu("customizecarbody");
		if(customizemenuselectionitemroll ==5)
			triggerSwitchToMenu("customizecarwheel");
		if(customizemenuselectionitemroll ==6)
		{
			triggerSwitchToMenu("colorpaletteglass");			
			changecameratarget = 2;
		}
		if(customizemenuselectionitemroll ==7)
			triggerSwitchToMenu("speedometer");

	}
   
	public virtual void triggerSwitchToCarCustomizeMenu()
	{
		mainMenu3DObjectsContainer.SetActiveRecursively(true);
		mainMenu3DObjectsContainer2.SetActiveRecursively(true);

		
		// Car index 2 or higher gets the "customize1" menu with CustomizeMyCarBodyMenu; lower
		// indices get "customize" with CustomizeMyCarMenu.
		if(Blackbox.getChosenCarIndex() >=2 )
		{
		   MainMenuState = "customize1";
           inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), CustomizeMyCarBodyMenu, onSelectedItemChangeCustomizeCarBoughtCarMenu, false );
		   // customizemenuselectionitemroll is shared by both customize lists; Mathf.Max clamps a
		   // negative roll to focus 0.
		   inertiaList.setCurrentlyFocussedListIndex(Mathf.Max(0,customizemenuselectionitemroll), false);
		}
		else
		{
		   MainMenuState = "customize";
		   inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), CustomizeMyCarMenu, onSelectedItemChangeCustomizeCarFirstCarCarMenu, false );  
		   inertiaList.setCurrentlyFocussedListIndex(Mathf.Max(0,customizemenuselectionitemroll), false);
		}
              
		dragRotateSceneController.dragAtMouseXGreater = 200;
        
		inertiaList.bgAlpha = 0;
		inertiaList.enabled = true;
	}

	public virtual void triggerSwitchToAchievementWindow()
	{
		MainMenuState = "showAchievementsWindow";
	}

	
    public virtual void triggerSwitchToHelpMenu ()
	{ 
			
		// container2 is only checked when the first container exists, and each one is deactivated
		// only if it is currently active.
		if(mainMenu3DObjectsContainer)
		{
			if(mainMenu3DObjectsContainer && mainMenu3DObjectsContainer.active)
				mainMenu3DObjectsContainer.SetActiveRecursively(false);
			if(mainMenu3DObjectsContainer2 && mainMenu3DObjectsContainer2.active)
				mainMenu3DObjectsContainer2.SetActiveRecursively(false);
		}
		
		dragRotateSceneController.dragAtMouseXGreater = 200;
        inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), carinstruction, onSelectedItemChangeHelpMenu, true );
		inertiaList.setCurrentlyFocussedListIndex(0, false);
		inertiaList.setCurrentlySelectedListIndex(0, false);
		// A value of 0 or less gives "Leveldetails" and 1 gives "Keyboardcontrols"; any higher
		// value leaves instructionmenustate as it was.
		if(instructionitemrollitem <=0)
			instructionmenustate = "Leveldetails";
		else if(instructionitemrollitem ==1)
			instructionmenustate = "Keyboardcontrols";
		inertiaList.setCurrentlySelectedListIndex(instructionitemrollitem, false);
		inertiaList.bgAlpha = 0;
		inertiaList.enabled = true;
        MainMenuState = "Help";

	}
	
    public virtual void triggerSwitchToCreditsMenu ()
	{ 
   		MainMenuState = "credites";
	}
    

	public virtual void onSelectedItemChangeProfileSelectionMenu (int selectedItemIndex) 
	{
		profileselectionroll = selectedItemIndex;
		
		// The list is disabled while the choice is processed; the non-empty path re-enables it
		// through triggerSwitchToMenu("mainmenu").
		inertiaList.enabled = false;
		audio.Play ();
		
		// A slot named "EMPTY" has no profile, so it sets displayprofile to 1 and clears the
		// accept flag instead of loading.
		if(Blackbox.playerProfileNames[profileselectionroll] == "EMPTY")
		{
			returnkey = true;
			acceptButtonIsPressed = false;
			displayprofile = 1;
		}				
		else
		{
			// playerProfileNames and playerProfileIds are parallel arrays, and the same index
			// selects both the name and the unique id.
			Blackbox.playersprofilename = Blackbox.playerProfileNames[profileselectionroll];
			
			Blackbox.setProfileNumber(profileselectionroll);
			triggerSwitchToMenu("mainmenu");
			returnkey = true;
            playerprofilemenu = false;
			playersprofilename = Blackbox.playersprofilename;
	       	Blackbox.chosenPlayerProfile = new PlayerProfile();

			Blackbox.chosenPlayerProfile.playerName = Blackbox.playerProfileNames[profileselectionroll];
			Blackbox.playersprofilename = Blackbox.chosenPlayerProfile.playerName ;
			Blackbox.chosenPlayerProfile.uniqueIndexId = Blackbox.playerProfileIds[profileselectionroll];
			
			// chosenPlayerProfile was just assigned a new object, so this check and the ones at
			// 242 and 246 take their first branch and read getUniMasterVolume.
			if(Blackbox.chosenPlayerProfile != null)
				Blackbox.gameSettingsMasterVolume = Blackbox.getUniMasterVolume();
			Mastervolume = Blackbox.gameSettingsMasterVolume;

			Blackbox.setInitSettingsForChosenProfile();
			
			
			// Level selection, page and lastVisitedPage all resume at the profile's last selected
			// level.
			lastVisitedPage = levelselectionroll = page = Blackbox.lastSelectedLevelNumber;
			page = lastVisitedPage = Blackbox.lastSelectedLevelNumber;
			
			if(Blackbox.chosenPlayerProfile != null)
				Blackbox.gameSettingsMasterVolume = Blackbox.getUniMasterVolume();
		   	Mastervolume = Blackbox.gameSettingsMasterVolume;
			
		  	// AudioListener.volume sets Unity's global output volume.
		  	if(Blackbox.chosenPlayerProfile != null)
		   		AudioListener.volume = Blackbox.getUniMasterVolume();
			else
				AudioListener.volume = Mastervolume;
		}
		
		// Runs for empty slots as well; BroadcastMessage calls OnMusicVolumeChangeTriggered on
		// this GameObject and its children.
		gameObject.BroadcastMessage("OnMusicVolumeChangeTriggered", Blackbox.gameSettingsMusicVolume);
	}
	
	public virtual void triggerSwitchToProfileMenu ()
	{
		MainMenuState = "";
		
		Debug.Log("triggerSwitchToProfileMenu()");
		//figure out which message we should be displaying 
		for(int i = 0; i < Blackbox.playerProfileNames.Length; i++)
		{
			// The flag becomes true if any slot holds a name and is never reset to false here.
			if(Blackbox.playerProfileNames[i] != "EMPTY" )
			   wasAlreadyInProfileSelectionList = true;
		}
		
		// Forces the list view only when profiles exist and no bad-word warning is pending;
		// otherwise displayprofile keeps its earlier value.
		if(!shouldShowBadWordUsedWarning && wasAlreadyInProfileSelectionList)
			displayprofile = 0;
		
		
		// The profile list is built only in display mode 0.
		if(displayprofile ==0)
		{
			dragRotateSceneController.dragAtMouseXGreater = 200;
   	
         	inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), Blackbox.playerProfileNames, onSelectedItemChangeProfileSelectionMenu, false );
			inertiaList.setCurrentlyFocussedListIndex(Mathf.Max(0, profileselectionroll), false);
			inertiaList.enabled = true;
		}
		
		playerprofilemenu = true;
	}

	public virtual void triggerApplicationQuit () 
	{
		Application.Quit();
	}

	public virtual void onSelectedItemChangeWheelSelection (int selectedItemIndex) 
	{
    	carwheelselection = wheelmenuselectionitemroll = selectedItemIndex + 1;
		if(carwheelselection >=4)
		  carwheelselection = 4;
		Blackbox.chosenWheelsIndex = carwheelselection;
		
		Blackbox.setChosenWheelIndex(carwheelselection);
	}
	
	
	public virtual void onSelectedItemChangeCustomizeBoughtCarBody (int selectedItemIndex) 
	{
    	bodyselectionitemroll = selectedItemIndex;
		// Writes the body and refreshes the skin on every call; if the chosen body also differs,
		// the skin is refreshed a second time.
		Blackbox.setCar4Main(Mathf.Abs(bodyselectionitemroll));
		
		triggerUpdatingSkin(true);
		
		if(Blackbox.getChosenCarBody() != bodyselectionitemroll)
		{	
			Blackbox.setChosenCarBody(bodyselectionitemroll);
			triggerUpdatingSkin(true);
		}
	}
	
	
	public virtual void onSelectedItemChangeCustomizeFirstCarBody (int selectedItemIndex) 
	{
    	bodyselectionitemroll = selectedItemIndex;
		
		// The skin is refreshed only when the chosen body actually changes.
		if(Blackbox.getChosenCarBody() != bodyselectionitemroll)
		{
			Blackbox.setChosenCarBody(bodyselectionitemroll);
			triggerUpdatingSkin(true);
		}
	}
	
	
	public virtual void onSelectedItemChangeCarNumberStickers (int selectedItemIndex) 
	{	
		Blackbox.carnumbers = selectedItemIndex-1;
		
		if(Blackbox.getChosenCarNumbers() != Blackbox.carnumbers)
		{	
			Blackbox.setChosenCarNumbers(Blackbox.carnumbers);
			triggerUpdatingSkin(true);
		}
	}
	public virtual void onSelectedItemChangeCarVinylsMenu (int selectedItemIndex) 
	{
       	vinylsmenuselectionitemroll = selectedItemIndex;
		returnkey = true;
		audio.Play ();
		// Vinyl items 0 to 4 route to the flame, stripe, monster, chick and national-flag lists.
		if(vinylsmenuselectionitemroll ==0)
			triggerSwitchToMenu("customizecarflame");
		if(vinylsmenuselectionitemroll ==1)
			triggerSwitchToMenu("customizecarstripe");
		if(vinylsmenuselectionitemroll ==2)
			triggerSwitchToMenu("customizecarmonsters");
		if(vinylsmenuselectionitemroll ==3)
			triggerSwitchToMenu("customizecarchicks");
		if(vinylsmenuselectionitemroll ==4)	
			triggerSwitchToMenu("customizecarnationalflag");
	}
	public virtual void onSelectedItemChangeCarFlames (int selectedItemIndex) 
	{
        flamemenuselectionitemroll = selectedItemIndex;

		if(Mathf.Abs(flamemenuselectionitemroll) >=1)
    		selectionFlame = Mathf.Abs(flamemenuselectionitemroll) + (120-1);
		if(Mathf.Abs(flamemenuselectionitemroll) == 0)
    		selectionFlame = Mathf.Abs(flamemenuselectionitemroll);  

		if(Blackbox.getChosenCarFlames() != selectionFlame)
		{		
			Blackbox.setChosenCarFlames(selectionFlame);
			triggerUpdatingSkin(true);
		}
	}
	public virtual void onSelectedItemChangeCarStripes (int selectedItemIndex) 
	{
		Stripemenuselectionitemroll = selectedItemIndex;
		// Index n of 1 or more stores n+129, so 1 gives 130, and index 0 stores 0.
		if(Mathf.Abs(Stripemenuselectionitemroll) >=1)
    		selectionstripe = Mathf.Abs(Stripemenuselectionitemroll) + (130-1);
		if(Mathf.Abs(Stripemenuselectionitemroll) == 0)
    		selectionstripe = Mathf.Abs(Stripemenuselectionitemroll);
		
		if(Blackbox.getChosenCarStripes() != selectionstripe)
		{	
			Blackbox.setChosenCarStripes(selectionstripe);
			
			if(previousNotedStripes != selectionstripe)
			{
					previousNotedStripes = selectionstripe;
					triggerUpdatingSkin(true);
			}
		}
	}
	
	public virtual void onSelectedItemChangeCarMonsters (int selectedItemIndex) 
	{
        monstersmenuselectionitemroll = selectedItemIndex;
		if(Mathf.Abs(monstersmenuselectionitemroll) >=1)
    		selectionMonsters = Mathf.Abs(monstersmenuselectionitemroll) + (141-1);
		if(Mathf.Abs(monstersmenuselectionitemroll) == 0)
    		selectionMonsters = 140;  

		if(Blackbox.getChosenCarMonsters() != selectionMonsters)
		{	
			Blackbox.setChosenCarMonsters(selectionMonsters);
			triggerUpdatingSkin(true);
		}
	}
	public virtual void onSelectedItemChangeCarChicks (int selectedItemIndex) 
	{
        chicksmenuselectionitemroll = selectedItemIndex;
		// Index n of 1 or more stores n+152, so 1 gives 153, and index 0 stores 0.
		if(Mathf.Abs(chicksmenuselectionitemroll) >=1)
    		selectionChicks = Mathf.Abs(chicksmenuselectionitemroll) + (153-1);
		if(Mathf.Abs(chicksmenuselectionitemroll) == 0)
    		selectionChicks = Mathf.Abs(chicksmenuselectionitemroll);  

		if(Blackbox.getChosenCarChicks() != selectionChicks)
		{	
			Blackbox.setChosenCarChicks(selectionChicks);
			
			triggerUpdatingSkin(true);
		}
	}
	
	public virtual void onSelectedItemChangeCarNationalFlags (int selectedItemIndex) 
	{
        nationalflagselectionitemroll = selectedItemIndex;
		// Index n of 1 or more stores n+99, so 1 gives 100, and index 0 stores 0.
		if(Mathf.Abs(nationalflagselectionitemroll) >=1)
    		selectionnationalflag = Mathf.Abs(nationalflagselectionitemroll)+ (100-1);
		if(Mathf.Abs(nationalflagselectionitemroll) == 0)
    		selectionnationalflag = Mathf.Abs(nationalflagselectionitemroll);

		if(Blackbox.getChosenCarNationalFlag() != selectionnationalflag)
		{
			Blackbox.setChosenCarNationalFlag(selectionnationalflag);
			// Records the current stripe so the stripe handler's duplicate check matches it.
			previousNotedStripes =  selectionstripe;
				
			triggerUpdatingSkin(true);
		}
	}
	
	public virtual void onSelectedItemChangeCarSelectionFromFirstCarCustomizeMenu (int selectedItemIndex) 
	{
    	// Uses the same index-to-car mapping as onSelectedItemChangeBuyCarMenu, but also consumes
    	// the accept press and plays the click.
    	buycarmenuselectionitemroll = selectedItemIndex;
		returnkey = true;
		audio.Play ();
		
		
		if(buycarmenuselectionitemroll ==0)
			Blackbox.setChosenCarIndexTemporary(1);
		if(buycarmenuselectionitemroll ==1)
			Blackbox.setChosenCarIndexTemporary(2);
		if(buycarmenuselectionitemroll ==2)
			Blackbox.setChosenCarIndexTemporary(3);
		if(buycarmenuselectionitemroll ==3)
			Blackbox.setChosenCarIndexTemporary(4);
	}
	
	//to do the actual menu switching, and setup for menus
	public virtual void triggerSwitchToMenu (string menuName)
	{
		// MainMenuState is set first for every name; names without a branch below, such as
		// "colorpalette" or "speedometer", change only the state. The "Help" and "customize"
		// branches then overwrite it.
		MainMenuState = menuName;
        if(menuName == "mainmenu")
		{
			if(mainMenu3DObjectsContainer)
				mainMenu3DObjectsContainer.SetActiveRecursively(true);
			if(mainMenu3DObjectsContainer2)
				mainMenu3DObjectsContainer2.SetActiveRecursively(true);
		
			dragRotateSceneController.dragAtMouseXGreater = 200;
			inertiaList.initialize( new Rect(0, 64, 200, Screen.height - 128), startmenu, onSelectedItemChangeMainMenuMobile, false );
			// Focus returns to the last main-menu item, while selection resets to 0.
			inertiaList.setCurrentlyFocussedListIndex(Mathf.Max(0,mainmenuselectionitemroll), false);
            inertiaList.setCurrentlySelectedListIndex(0, false);
            inertiaList.bgAlpha = 0;
			inertiaList.enabled = true;  
		}
        else if(menuName == "Help")
            triggerSwitchToHelpMenu();
        else if(menuName == "customizecarwheel")
		{	
			dragRotateSceneController.dragAtMouseXGreater = 200;
			inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), carwheel, onSelectedItemChangeWheelSelection, true );
			// The stored wheel index is 1-based and the list is 0-based.
			inertiaList.setCurrentlySelectedListIndex(Blackbox.getChosenWheelIndex() - 1, false);
			inertiaList.bgAlpha = 0;
			inertiaList.enabled = true;
		}
        else if(menuName == "customize" || menuName == "customize1")
			triggerSwitchToCarCustomizeMenu();
		else if(menuName == "customize1carbody")
		{
			inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), carbody1, onSelectedItemChangeCustomizeBoughtCarBody, true );
			inertiaList.setCurrentlySelectedListIndex(Blackbox.getCar4Main(), false);
			inertiaList.bgAlpha = 0;
			inertiaList.enabled = true;
		}
        else if(menuName == "customizecarbody")
		{
			inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), carbody, onSelectedItemChangeCustomizeFirstCarBody, true );
			inertiaList.setCurrentlySelectedListIndex(Blackbox.getChosenCarBody(), false);
			inertiaList.bgAlpha = 0;
			inertiaList.enabled = true;
			
		}
        else if(menuName == "customizecarnumber")
		{	
           inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), carNumberStickerLabels, onSelectedItemChangeCarNumberStickers, true );
           inertiaList.setCurrentlySelectedListIndex(Blackbox.getChosenCarNumbers() + 1, false);
		   inertiaList.bgAlpha = 0;
		   inertiaList.enabled = true;
		}
        else if(menuName == "Vinyls")
		{
			inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), vinylsmenu1, onSelectedItemChangeCarVinylsMenu, false );
           	inertiaList.setCurrentlyFocussedListIndex(Mathf.Max(0,vinylsmenuselectionitemroll), false);
			inertiaList.bgAlpha = 0;
			inertiaList.enabled = true;
		}
        else if(menuName == "customizecarflame")
		{
           inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), carflames, onSelectedItemChangeCarFlames, true );
           // When no flame is stored (0), flamemenuselectionitemroll keeps its previous value
           // instead of being recomputed; the monster, chick, stripe and flag branches behave the
           // same way.
           if(Blackbox.getChosenCarFlames() != 0)
				flamemenuselectionitemroll = Blackbox.getChosenCarFlames() - (120-1);
           
           
           inertiaList.setCurrentlySelectedListIndex(flamemenuselectionitemroll, true);
		   inertiaList.bgAlpha = 0;
		   inertiaList.enabled = true;	
		}
        else if(menuName == "customizecarmonsters")
		{
           inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), carmonsters, onSelectedItemChangeCarMonsters, true );
           if(Blackbox.getChosenCarMonsters() != 0)
           		monstersmenuselectionitemroll = Blackbox.getChosenCarMonsters() - (141-1);
           
           
           inertiaList.setCurrentlySelectedListIndex(monstersmenuselectionitemroll, true);
		   inertiaList.bgAlpha = 0;
		   inertiaList.enabled = true;
		}	
        else if(menuName == "customizecarchicks")
		{
           inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), carchicks, onSelectedItemChangeCarChicks, true );
           if(Blackbox.getChosenCarChicks() != 0)
           		chicksmenuselectionitemroll = Blackbox.getChosenCarChicks() - (153-1);
           
           
           inertiaList.setCurrentlySelectedListIndex(chicksmenuselectionitemroll, true);
		   inertiaList.bgAlpha = 0;
		   inertiaList.enabled = true;
		}	
        else if(menuName == "customizecarstripe")
		{
          inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), carstripes, onSelectedItemChangeCarStripes, true );
          if(Blackbox.getChosenCarStripes() != 0)
          		Stripemenuselectionitemroll = Blackbox.getChosenCarStripes() - (130-1);
          
          
          inertiaList.setCurrentlySelectedListIndex(Stripemenuselectionitemroll, true);
		  inertiaList.bgAlpha = 0;
		  inertiaList.enabled = true;	
		}
        else if(menuName == "customizecarnationalflag")
        {
			inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), carnationalflags, onSelectedItemChangeCarNationalFlags, true );
			if(Blackbox.getChosenCarNationalFlag() != 0)
				nationalflagselectionitemroll = Blackbox.getChosenCarNationalFlag() - (100-1);
			
			inertiaList.setCurrentlySelectedListIndex(nationalflagselectionitemroll, true);
		    inertiaList.bgAlpha = 0;
		    inertiaList.enabled = true;
		}
        else if(menuName == "buyedcarmenu")
		{		
			// Remembers the car chosen on entry and converts the 1-based car to the 0-based list
			// row, so car 3 gives row 2.
			chosenCarIndexWhenEnteringMenu = Blackbox.getChosenCarIndex();
			buycarmenuselectionitemroll = chosenCarIndexWhenEnteringMenu - 1;
			Blackbox.setChosenCarIndexTemporary(Blackbox.getChosenCarIndex());

           inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), cars, onSelectedItemChangeCarSelectionFromFirstCarCustomizeMenu, true );
			inertiaList.bgAlpha = 0;
			inertiaList.enabled = true;
		}
	}

	public virtual void onSelectedItemChangeMainMenuMobile (int selectedItemIndex) 
	{
    	mainmenuselectionitemroll = selectedItemIndex;
		audio.Play ();
		returnkey = true;
		
		// Items 1, 2 and 6 keep the 3D containers; 1 and 2 lead to menus that activate them
		// anyway.
		if(!inLevel && mainmenuselectionitemroll !=1 && mainmenuselectionitemroll !=2 && mainmenuselectionitemroll !=6 )
		{
				mainMenu3DObjectsContainer.SetActiveRecursively(false);
            	mainMenu3DObjectsContainer2.SetActiveRecursively(false);
		}
	
		// Items 0 to 5 open level selection, customize, buy car, settings, help or quit; any other
		// index only plays the sound and consumes the accept press.
		if(mainmenuselectionitemroll == 0)
		{
			// The list is turned off because level selection sets up no inertiaList of its own.
			inertiaList.enabled = false;
			triggerSwitchToLevelSelection();
		}
		if(mainmenuselectionitemroll == 1)
			triggerSwitchToCarCustomizeMenu();
		if(mainmenuselectionitemroll ==2)
			triggerSwitchToBuyCarMenu();
		if(mainmenuselectionitemroll ==3)
            triggerSwitchToSettingsMenu();
		if(mainmenuselectionitemroll ==4)
			triggerSwitchToHelpMenu();
		if(mainmenuselectionitemroll ==5)
			triggerApplicationQuit();
			
	}

	public virtual void inertiaListHandleKeyboardAndJoypadInput()
	{	
		// Each arrow moves focus once per press; its latch clears only when the arrow is released.
		if(upArrow && !upkey)
		{
			upkey = true;
			inertiaList.focusPreviousItem();
		}
				
		if(downArrow && !downkey)
		{
			downkey = true;
			inertiaList.focusNextItem();
		}	
		
		if(!downArrow)
			downkey = false;
		
		if(!upArrow)
			upkey = false;
	
        // Accept applies the focused item only while returnkey is clear. returnkey stays latched
        // even when a pending scene switch skips the selection.
        if(acceptButtonIsPressed && !returnkey)
		{

			returnkey = true;
			
			if(alreadyTriggeredSwitchToOtherScene)
				return;
			inertiaList.setSelectedItemToFocussedItem(); 
		}
	}
	public virtual void MainMenuMobile()	
	{
		// Draws nothing and ignores input once a scene switch is pending.
		if(alreadyTriggeredSwitchToOtherScene)
			return;
			
		menuOffsetX = 0;
		
		if(Blackbox.chosenPlayerProfile != null)
			Blackbox.tempcar = Blackbox.getChosenCarIndex();
		
		// The offset of 0 set above is overwritten here. menuOffsetY is at least 100, so a height
		// of 768 gives 168 and a height of 600 gives 100.
		menuOffsetX = -150;
		menuOffsetY = Mathf.Max(100, Screen.height-600);
		
		GUI.color = Color.grey;
		if(Blackbox.isDemoMode)
			GUI.Label(new Rect(5, Screen.height-20, 200, 100), "Preview version: " + Blackbox.displayedVersionString);
		GUI.color = Color.white;
		
		GUI.skin = button;
		
		// Input is handled after the skin is set, and the selection callbacks it fires may switch
		// menus during this pass.
		inertiaListHandleKeyboardAndJoypadInput();
		
		// Page and level selection are reset to lastVisitedPage on every pass.
		page = levelselectionroll = lastVisitedPage;
		// Caches the current car and body index for other code reading cartemp and tempcartexture.
		cartemp = Blackbox.getChosenCarIndex();
		tempcartexture = Blackbox.getCar4Main();
		customizeanimation = false;
		
		GUI.skin = button;
		
		GUI.skin = button;
		
		GUI.color = Color.grey;
		GUI.color = Color.white;
	}
}
