/*
 * Draws the scene's main menu, a set of car-customization submenus, the profile-name screen and a
 * color picker with Unity's immediate-mode GUI, so each method redraws its controls from shared
 * fields on every GUI pass. Keys and invisible on-screen buttons feed the same branches, and latch
 * flags (upkey, downkey, returnkey, escapekey) make a held key act once until it is released. The
 * main menu keeps its selection as a non-positive roll index into startmenu and, on accept, calls
 * a trigger method chosen by that value. The profile and color screens write their results through
 * Blackbox, and color changes request a skin refresh through triggerUpdatingSkin.
 */
using UnityEngine;

public partial class customize_menu_camera : MonoBehaviour
{
	public virtual void MainMenu()
	{
		// Starting value for the two arrow bounce counters, which then shrink by arrowdelay each
		// pass until they drop below zero.
		int arrowBounce = 15;
		if (!alreadyTriggeredSwitchToOtherScene)
		{
			menuOffsetX = 0f;
			GUI.color = Color.white;
			// Draws the left panel at 0.9 alpha, then puts alpha back to 1 so the later controls
			// are opaque.
			Color backgroundColor = GUI.color;
			backgroundColor.a = 0.9f;
			GUI.color = backgroundColor;
			GUI.DrawTexture(new Rect(menuOffsetX, 0f, 200f, Screen.height), blackBg);
			Color opaqueColor = GUI.color;
			opaqueColor.a = 1f;
			GUI.color = opaqueColor;
			// tempcar is refreshed only when a profile has been chosen.
			if (Blackbox.chosenPlayerProfile != null)
			{
				Blackbox.tempcar = Blackbox.getChosenCarIndex();
			}
			menuOffsetX = -150f;
			// Anchors the menu toward the bottom of the screen but never above y = 100; for
			// example a height of 1080 gives 480 and a height of 600 gives 100.
			menuOffsetY = Mathf.Max(100, Screen.height - 600);
			GUI.color = Color.grey;
			if (Blackbox.isDemoMode)
			{
				GUI.Label(new Rect(5f, Screen.height - 20, 200f, 100f), "Preview version: " + Blackbox.displayedVersionString);
			}
			GUI.color = Color.white;
			GUI.skin = button;
			GUI.DrawTexture(new Rect(menuOffsetX + 143f, menuOffsetY + 178f, 64f, 64f), arrowIcon);
			levelselectionroll = Blackbox.lastSelectedLevelNumber;
			cartemp = Blackbox.getChosenCarIndex();
			tempcartexture = Blackbox.getCar4Main();
			customizeanimation = false;
			// Up moves only while roll is below 0, so roll 0 is the top entry. It resets the three
			// label positions to values above their resting spots (150/190/235) so they slide down
			// into place, and it starts the upper arrow bounce.
			if ((upArrow && !upkey) || GUI.Button(new Rect(menuOffsetX + 161f, menuOffsetY + 58f, 157f, 98f), string.Empty))
			{
				if (mainmenuselectionitemroll < 0)
				{
					base.audio.Play();
					mainmenuselectionitem -= 40;
					mainmenuselectionitemroll++;
					upkey = true;
					mainmenuarrow = arrowBounce;
					startbutton2 = 110;
					startbutton3 = 150;
					startbutton4 = 190;
					startbuttonup = true;
					startbuttondown = false;
				}
			}
			// Clearing the latch only after release makes a held up key move the selection once.
			if (!upArrow)
			{
				upkey = false;
			}
			if ((downArrow && !downkey) || GUI.Button(new Rect(menuOffsetX + 161f, menuOffsetY + 263f, 157f, 98f), string.Empty))
			{
				// Roll is bounded below by -(Length-1); with nine entries it runs from 0 to -8,
				// which matches the values dispatched on accept. Down starts the labels below
				// their resting spots so they slide up.
				if (mainmenuselectionitemroll > -(startmenu.Length - 1))
				{
					base.audio.Play();
					mainmenuselectionitem += 40;
					mainmenuselectionitemroll--;
					downkey = true;
					mainmenuarrow1 = arrowBounce;
					startbutton2 = 190;
					startbutton3 = 235;
					startbutton4 = 275;
					startbuttonup = false;
					startbuttondown = true;
				}
			}
			if (!downArrow)
			{
				downkey = false;
			}
			// Each counter falls by arrowdelay per pass, truncated to int, and stops changing once
			// negative.
			if (mainmenuarrow >= 0)
			{
				mainmenuarrow = (int)(mainmenuarrow - arrowdelay);
			}
			if (mainmenuarrow1 >= 0)
			{
				mainmenuarrow1 = (int)(mainmenuarrow1 - arrowdelay);
			}
			// Slide animation: each label position moves by timercal per pass toward its resting
			// value (150, 190, 235). Because the tests use <= and >=, a position can overshoot its
			// rest by up to one step before it stops.
			if (startbutton2 <= 150 && startbuttonup)
			{
				startbutton2 = (int)(startbutton2 + timercal);
			}
			if (startbutton3 <= 190 && startbuttonup)
			{
				startbutton3 = (int)(startbutton3 + timercal);
			}
			if (startbutton4 <= 235 && startbuttonup)
			{
				startbutton4 = (int)(startbutton4 + timercal);
			}
			if (startbutton2 >= 150 && startbuttondown)
			{
				startbutton2 = (int)(startbutton2 - timercal);
			}
			if (startbutton3 >= 190 && startbuttondown)
			{
				startbutton3 = (int)(startbutton3 - timercal);
			}
			if (startbutton4 >= 235 && startbuttondown)
			{
				startbutton4 = (int)(startbutton4 - timercal);
			}
			GUI.skin = ski1AlignLeft;
			// Shows the previous (|roll|-1), current (|roll|) and next (|roll|+1) entries, each
			// only if its index lies inside startmenu; at roll 0 no previous entry is drawn. The
			// current entry uses the other skin.
			if (Mathf.Abs(mainmenuselectionitemroll) - 1 >= 0 && Mathf.Abs(mainmenuselectionitemroll) - 1 < startmenu.Length)
			{
				GUI.Label(new Rect(menuOffsetX + 210f, menuOffsetY + startbutton2, 265f, 40f), startmenu[Mathf.Abs(mainmenuselectionitemroll) - 1]);
			}
			GUI.skin = skiAlignLeft;
			if (Mathf.Abs(mainmenuselectionitemroll) < startmenu.Length)
			{
				GUI.Label(new Rect(menuOffsetX + 210f, menuOffsetY + startbutton3, 265f, 40f), startmenu[Mathf.Abs(mainmenuselectionitemroll)]);
			}
			GUI.skin = ski1AlignLeft;
			if (Mathf.Abs(mainmenuselectionitemroll) + 1 < startmenu.Length)
			{
				GUI.Label(new Rect(menuOffsetX + 210f, menuOffsetY + startbutton4, 265f, 40f), startmenu[Mathf.Abs(mainmenuselectionitemroll) + 1]);
			}
			GUI.skin = button;
			// Accept comes from the accept input or the invisible middle button, and returnkey
			// keeps one press from firing more than once.
			if ((acceptButtonIsPressed || GUI.Button(new Rect(menuOffsetX + 161f, menuOffsetY + 158f, 157f, 98f), string.Empty)) && !returnkey)
			{
				if (alreadyTriggeredSwitchToOtherScene)
				{
					return;
				}
				base.audio.Play();
				returnkey = true;
				// Maps roll to a menu: 0 levels, -1 customize, -2 buy car, -3 achievements, -4
				// settings, -5 help, -6 profiles, -7 credits, -8 quit. Any other value does
				// nothing beyond the sound and latch.
				if (mainmenuselectionitemroll == 0)
				{
					triggerSwitchToLevelSelection();
				}
				if (mainmenuselectionitemroll == -2)
				{
					triggerSwitchToBuyCarMenu();
				}
				if (mainmenuselectionitemroll == -1)
				{
					triggerSwitchToCarCustomizeMenu();
				}
				if (mainmenuselectionitemroll == -3)
				{
					triggerSwitchToAchievementWindow();
				}
				if (mainmenuselectionitemroll == -4)
				{
					triggerSwitchToSettingsMenu();
				}
				if (mainmenuselectionitemroll == -5)
				{
					triggerSwitchToHelpMenu();
				}
				if (mainmenuselectionitemroll == -7)
				{
					triggerSwitchToCreditsMenu();
				}
				if (mainmenuselectionitemroll == -6)
				{
					triggerSwitchToProfileMenu();
				}
				if (mainmenuselectionitemroll == -8)
				{
					triggerApplicationQuit();
				}
			}
			// Arrow images are pushed out by twice the bounce counters and settle back as the
			// counters fall.
			GUI.Label(new Rect(menuOffsetX + 210f, menuOffsetY + 50f - mainmenuarrow * 2f, 69f, 64f), backgroundimage3);
			GUI.Label(new Rect(menuOffsetX + 210f, menuOffsetY + 311f + mainmenuarrow1 * 2f, 69f, 64f), backgroundimage6);
			Color pulseColor = GUI.color;
			// PingPong sweeps alpha from 0 to 1 and back each second, so everything drawn after
			// this line pulses.
			pulseColor.a = Mathf.PingPong(Time.time, 1f);
			GUI.color = pulseColor;
			GUI.skin = ProfileSkin;
			GUI.Label(new Rect(menuOffsetX + 140f, menuOffsetY + 113f, 225f, 200f), board);
			// The arrows stretch by the counter's value and shift up by half of it, so they appear
			// to bounce.
			GUI.Label(new Rect(menuOffsetX + 198f, menuOffsetY + 83f - mainmenuarrow / 2, 83f, 94 + mainmenuarrow), ver_uparrow);
			GUI.Label(new Rect(menuOffsetX + 198f, menuOffsetY + 255f - mainmenuarrow1 / 2, 83f, 94 + mainmenuarrow1), ver_downarrow);
		}
	}

	/// <summary>
	/// Loads the saved auto-switch setting (1 means on) into both the live flag and the toggle, and
	/// copies the saved music volume into Blackbox and the local field before switching the state
	/// to "setup".
	/// </summary>
	private void triggerSwitchToSettingsMenu()
	{
		if (Blackbox.getAutoSwitchCamPerspectivesEnabled() == 1)
		{
			autoSwitchCamPerspectives = true;
			autoSwitchCamPerspectivesToggleValue = true;
		}
		else
		{
			autoSwitchCamPerspectives = false;
			autoSwitchCamPerspectivesToggleValue = false;
		}
		Musicvolume = (Blackbox.gameSettingsMusicVolume = Blackbox.getSavedMusicVolumeSetting());
		MainMenuState = "setup";
	}

	/// <summary>
	/// Back from the stripes screen: escapekey is cleared first whenever escape is not held, so
	/// held escape fires once while repeated mouse clicks still work. Leaving refreshes the skin
	/// and returns to the vinyls menu.
	/// </summary>
	public virtual void customizecarstripes()
	{
		if (!menuEscapeButtonDown)
		{
			escapekey = false;
		}
		if (menuEscapeButtonDown || GUI.Button(new Rect(0f, Screen.height - 59, 163f, 72f), string.Empty))
		{
			if (!escapekey)
			{
				base.audio.Play();
				triggerUpdatingSkin(true);
				escapekey = true;
				backtovinylsmenu();
			}
		}
	}

	public virtual void customizecarnationalflags()
	{
		if (!menuEscapeButtonDown)
		{
			escapekey = false;
		}
		if (menuEscapeButtonDown || GUI.Button(new Rect(0f, Screen.height - 59, 163f, 72f), string.Empty))
		{
			if (!escapekey)
			{
				base.audio.Play();
				triggerUpdatingSkin(true);
				escapekey = true;
				backtovinylsmenu();
			}
		}
	}

	/// <summary>
	/// Back from the numbers screen returns to the customize menu, not the vinyls menu, and plays
	/// no sound.
	/// </summary>
	public virtual void customizecarnumbers()
	{
		if (menuEscapeButtonDown || GUI.Button(new Rect(0f, Screen.height - 59, 163f, 72f), string.Empty))
		{
			if (!escapekey)
			{
				escapekey = true;
				triggerUpdatingSkin(true);
				triggerUpdatingSkin(true);
				backtocustomizemenu();
			}
		}
		if (!menuEscapeButtonDown)
		{
			escapekey = false;
		}
	}

	/// <summary>
	/// The monsters, chicks and flames screens share this back handling: a skin refresh, then the
	/// vinyls menu, with no sound.
	/// </summary>
	public virtual void customizecarmonsters()
	{
		if (!menuEscapeButtonDown)
		{
			escapekey = false;
		}
		if (menuEscapeButtonDown || GUI.Button(new Rect(0f, Screen.height - 59, 163f, 72f), string.Empty))
		{
			if (!escapekey)
			{
				escapekey = true;
				triggerUpdatingSkin(true);
				backtovinylsmenu();
			}
		}
	}

	public virtual void customizecarchicks()
	{
		if (!menuEscapeButtonDown)
		{
			escapekey = false;
		}
		if (menuEscapeButtonDown || GUI.Button(new Rect(0f, Screen.height - 59, 163f, 72f), string.Empty))
		{
			if (!escapekey)
			{
				escapekey = true;
				triggerUpdatingSkin(true);
				backtovinylsmenu();
			}
		}
	}

	public virtual void customizecarflames()
	{
		if (!menuEscapeButtonDown)
		{
			escapekey = false;
		}
		if (menuEscapeButtonDown || GUI.Button(new Rect(0f, Screen.height - 59, 163f, 72f), string.Empty))
		{
			if (!escapekey)
			{
				escapekey = true;
				triggerUpdatingSkin(true);
				backtovinylsmenu();
			}
		}
	}

	/// <summary>
	/// Back from the bodies screen plays a sound and returns to the customize menu without a skin
	/// refresh.
	/// </summary>
	public virtual void customizecarbodys()
	{
		menuOffsetX = 0f;
		GUI.skin = button;
		if (menuEscapeButtonDown || GUI.Button(new Rect(0f, Screen.height - 59, 163f, 72f), string.Empty))
		{
			if (!escapekey)
			{
				base.audio.Play();
				escapekey = true;
				backtocustomizemenu();
			}
		}
		if (!menuEscapeButtonDown)
		{
			escapekey = false;
		}
	}

	/// <summary>
	/// Back from the wheels screen returns to the customize menu silently.
	/// </summary>
	public virtual void customizecarwheels()
	{
		menuOffsetX = 0f;
		menuOffsetY = 100f;
		if (menuEscapeButtonDown || GUI.Button(new Rect(0f, Screen.height - 59, 163f, 72f), string.Empty))
		{
			if (!escapekey)
			{
				escapekey = true;
				backtocustomizemenu();
			}
		}
		if (!menuEscapeButtonDown)
		{
			escapekey = false;
		}
	}

	/// <summary>
	/// displayprofile selects the view: 0 is the profile list with the 3D menu objects shown, and 1
	/// is name entry with them hidden behind a dimmed band.
	/// </summary>
	public virtual void playerprofileselection()
	{
		menuOffsetX = 0f;
		if (displayprofile == 0)
		{
			if ((bool)mainMenu3DObjectsContainer)
			{
				mainMenu3DObjectsContainer.SetActiveRecursively(true);
			}
			if ((bool)mainMenu3DObjectsContainer2)
			{
				mainMenu3DObjectsContainer2.SetActiveRecursively(true);
			}
			wasAlreadyInProfileSelectionList = true;
			GUI.skin = ProfileSkin;
			GUI.Label(new Rect(40f, 4f, 245f, 50f), "Select Profile");
		}
		if (displayprofile == 1)
		{
			if ((bool)mainMenu3DObjectsContainer && mainMenu3DObjectsContainer.gameObject.active)
			{
				mainMenu3DObjectsContainer.SetActiveRecursively(false);
				mainMenu3DObjectsContainer2.SetActiveRecursively(false);
			}
			menuOffsetX = 0f;
			GUI.color = Color.white;
			Color backgroundColor = GUI.color;
			backgroundColor.a = 0.85f;
			GUI.color = backgroundColor;
			GUI.DrawTexture(new Rect(0f, Screen.height * 0.16f, Screen.width, 300f), blackBg);
			Color opaqueColor = GUI.color;
			opaqueColor.a = 1f;
			GUI.color = opaqueColor;
			if (shouldShowBadWordUsedWarning)
			{
				GUI.skin = button;
				GUI.color = Color.black;
				GUI.Label(new Rect(210f, Screen.height * 0.12f, 600f, 50f), badWordUsedWarningMessage);
				GUI.color = Color.white;
			}
			// Note the order below: focus is forced onto the name field on every pass so typing
			// always lands there, and input is capped at 16 characters.
			GUI.Label(new Rect(Screen.width / 3 - 71, -90f, 550f, 550f), playerprofileimage);
			GUI.skin = EnterKeySkin;
			// Turning this off lets key presses still reach Input while the text field has focus,
			// which the Return checks below depend on.
			Input.eatKeyPressOnTextFieldFocus = false;
			GUI.SetNextControlName("playersprofilename");
			GUI.FocusControl("playersprofilename");
			Input.eatKeyPressOnTextFieldFocus = false;
			playersprofilename = GUI.TextField(new Rect(Screen.width / 3 + 118, 135f, 198f, 30f), playersprofilename, 16);
			GUI.skin = button;
			// Escape and enter hints are drawn only after the list has been visited.
			if (wasAlreadyInProfileSelectionList)
			{
				escandenterkey(true, true);
			}
			GUI.Label(new Rect(Screen.width - 191, Screen.height - 73, 192f, 241f), EnterkeyProfileSelectEnteredName);
			Color pulseColor = GUI.color;
			pulseColor.a = Mathf.PingPong(Time.time, 1f);
			GUI.color = pulseColor;
			GUI.DrawTexture(new Rect(Screen.width - 218, Screen.height - 68, 64f, 64f), arrowIcon);
			Color restoredColor = GUI.color;
			restoredColor.a = 1f;
			GUI.color = restoredColor;
			GUI.Label(new Rect(Screen.width / 3 - 78, 130f, 292f, 141f), "Enter your name\nfor score submissions");
			// Submission comes from any one of: the Return key, a Return key event, the accept
			// input, the on-screen button, or a finished touch keyboard.
			if ((Input.GetKeyDown(KeyCode.Return) && !returnkey) || ((Event.current.type == EventType.KeyDown || previousCheckKeycode != Event.current.keyCode) && Event.current.keyCode == KeyCode.Return) || acceptButtonIsPressed || GUI.Button(new Rect(Screen.width - 313, Screen.height - 70, 356f, 85f), string.Empty) || (runningOnTouchDevice && keyboard != null && keyboard.done))
			{
				if (!returnkey)
				{
					// A rejected name only shows the warning; the entry screen stays open for
					// editing.
					if (enteredNameIsBad(playersprofilename))
					{
						shouldShowBadWordUsedWarning = true;
					}
					else
					{
						shouldShowBadWordUsedWarning = false;
						// Commits the name under the key "monster_profile" plus the slot number,
						// updates the name arrays, builds chosenPlayerProfile from the slot's
						// stored name and id, then resets progress through createplayer and sets
						// master volume to 1.
						if (!returnkey)
						{
							displayprofile = 0;
							returnkey = true;
							Blackbox.setProfileNum("monster_profile" + profileselectionroll, playersprofilename);
							Blackbox.playerProfileNames[profileselectionroll] = playersprofilename;
							Blackbox.playersprofilename = playersprofilename;
							Blackbox.setProfileNumber(profileselectionroll);
							Blackbox.setNameOfLeaderboardPlayerName(playerprofilename[profileselectionroll], playersprofilename);
							Blackbox.chosenPlayerProfile = new PlayerProfile();
							Blackbox.chosenPlayerProfile.playerName = Blackbox.playerProfileNames[profileselectionroll];
							Blackbox.chosenPlayerProfile.uniqueIndexId = Blackbox.playerProfileIds[profileselectionroll];
							createplayer();
							Blackbox.gameSettingsMasterVolume = 1f;
							Mastervolume = 1f;
							Blackbox.setInitSettingsForChosenProfile();
							lastVisitedPage = (levelselectionroll = (page = Blackbox.lastSelectedLevelNumber));
							// If the list was disabled, the saved profile number is re-read and
							// the list scrolls to it; Max clamps a negative number to index 0.
							if (!inertiaList.enabled)
							{
								profileselectionroll = Blackbox.getProfileNumber();
								inertiaList.setCurrentlySelectedListIndex(Mathf.Max(0, profileselectionroll), true);
							}
							inertiaList.enabled = true;
							wasAlreadyInProfileSelectionList = true;
							triggerSwitchToProfileMenu();
							autoLoginSelectedProfile();
							inertiaList.setSelectedItemToFocussedItem();
						}
					}
				}
			}
			// Escape cancels entry without saving, but only once the list has been visited.
			if (menuEscapeButtonDown || GUI.Button(new Rect(0f, Screen.height - 59, 163f, 72f), string.Empty))
			{
				if (!escapekey && wasAlreadyInProfileSelectionList)
				{
					escapekey = true;
					displayprofile = 0;
					inertiaList.enabled = true;
				}
			}
			if (!menuEscapeButtonDown)
			{
				escapekey = false;
			}
		}
		// The headline is drawn in both views at full alpha.
		Color headlineColor = GUI.color;
		headlineColor.a = 1f;
		GUI.color = headlineColor;
		GUI.skin = button;
		GUI.Label(new Rect(10f, 10f, 200f, 40f), "Profiles", button.GetStyle("headline"));
	}

	/// <summary>
	/// Counts how many of the ten stored slots (0-9) already hold the entered name and appends that
	/// count. For example, "Sam" stored in two slots becomes "Sam2".
	/// </summary>
	public virtual void checkplayer()
	{
		DuplicateNameCount = 0;
		for (int i = 0; i < 10; i++)
		{
			string profileNum = Blackbox.getProfileNum("monster_profile" + i);
			DuplicateNameCount = (profileNum == playersprofilename) ? (DuplicateNameCount + 1) : DuplicateNameCount;
		}
		if (DuplicateNameCount != 0)
		{
			playersprofilename = playersprofilename + DuplicateNameCount;
		}
	}

	/// <summary>
	/// Gives a fresh profile its defaults: car 1 chosen and cars 2-4 not, levels 1-25 not made or
	/// beaten (currentLevelIndex runs 0-24 for the beaten flag), and 10 money.
	/// </summary>
	public virtual void createplayer()
	{
		Blackbox.setLevelMade(1, 0);
		Blackbox.setIsChosenCar(1, 1);
		Blackbox.setIsChosenCar(2, 0);
		Blackbox.setIsChosenCar(3, 0);
		Blackbox.setIsChosenCar(4, 0);
		Blackbox.setChosenCarIndex(1);
		for (int i = 1; i <= 25; i++)
		{
			Blackbox.currentLevelIndex = i - 1;
			Blackbox.setCurrentLevelBeaten(0);
			Blackbox.setLevelMade(i, 0);
		}
		Blackbox.setChosenCarIndex(1);
		Blackbox.setSavedMoneyCollectedAmount(10);
	}

	/// <summary>
	/// GlasscolorPalette chooses between editing the glass color (true) and the body color (false).
	/// The panel is anchored 240 px from the right edge of the screen.
	/// </summary>
	public virtual void colorpalettefunction(bool GlasscolorPalette)
	{
		menuOffsetX = Screen.width - 240;
		GUI.color = Color.white;
		Color panelColor = GUI.color;
		panelColor.a = 0.88f;
		GUI.color = panelColor;
		GUI.DrawTexture(new Rect(menuOffsetX, 128f, 240f, 200f), blackBg);
		Color opaqueColor = GUI.color;
		opaqueColor.a = 1f;
		GUI.color = opaqueColor;
		menuOffsetX = Screen.width - 235;
		menuOffsetY = 134f;
		GUI.skin = button;
		escandenterkey(true, true);
		GUI.skin = guiskin;
		// GUI.changed reflects controls drawn earlier in this pass, such as the escape and enter
		// hints, and triggers the matching image repositioning.
		if (GUI.changed && !GlasscolorPalette)
		{
			imageposition();
		}
		else if (GUI.changed)
		{
			imagepositionGlass();
		}
		GUI.skin = skinColorPicker;
		useGUILayout = true;
		GUILayout.BeginArea(new Rect(menuOffsetX, menuOffsetY, 222f, 198f));
		if (GlasscolorPalette)
		{
			// The picked color is written only when it differs from the last one noted, so an
			// untouched picker does no saving. Components go from 0..1 to 0..255 by truncation;
			// for example, 0.5 becomes 127.
			targetGlassColor = GUIControlsPainter.RGBCircle(targetGlassColor, string.Empty, colorCircle);
			if (previouslyNotedTargetGlassColor != targetGlassColor)
			{
				previouslyNotedTargetGlassColor = targetGlassColor;
				Blackbox.setChosenCarGlassColorRed((int)(targetGlassColor.r * 255f));
				Blackbox.setChosenCarGlassColorGreen((int)(targetGlassColor.g * 255f));
				Blackbox.setChosenCarGlassColorBlue((int)(targetGlassColor.b * 255f));
				triggerUpdatingSkin(true);
			}
		}
		else
		{
			targetBaseBodyColor = GUIControlsPainter.RGBCircle(targetBaseBodyColor, string.Empty, colorCircle);
			if (previouslyNotedTargetBaseBodyColor != targetBaseBodyColor)
			{
				Blackbox.setChosenCarBodyColorRed((int)(targetBaseBodyColor.r * 255f));
				Blackbox.setChosenCarBodyColorGreen((int)(targetBaseBodyColor.g * 255f));
				Blackbox.setChosenCarBodyColorBlue((int)(targetBaseBodyColor.b * 255f));
				previouslyNotedTargetBaseBodyColor = targetBaseBodyColor;
				triggerUpdatingSkin(true);
			}
		}
		GUILayout.EndArea();
		// A change in selectionGridInt also triggers a skin refresh.
		if (previousNotedSelectedChassisColorGridInt != selectionGridInt)
		{
			previousNotedSelectedChassisColorGridInt = selectionGridInt;
			triggerUpdatingSkin(true);
		}
		GUI.skin = guiskin;
		// Both accept and escape copy the stored body and glass bytes into colortemp1-6 and return
		// to the customize menu. Escape does not undo a pick, because the picker has already saved
		// each change.
		if (GlasscolorPalette)
		{
			if (acceptButtonIsPressed && !returnkey)
			{
				colortemp1 = Blackbox.getChosenCarBodyColorRed();
				colortemp2 = Blackbox.getChosenCarBodyColorGreen();
				colortemp3 = Blackbox.getChosenCarBodyColorBlue();
				colortemp4 = Blackbox.getChosenCarGlassColorRed();
				colortemp5 = Blackbox.getChosenCarGlassColorGreen();
				colortemp6 = Blackbox.getChosenCarGlassColorBlue();
				returnkey = true;
				backtocustomizemenu();
			}
			if (menuEscapeButtonDown || GUI.Button(new Rect(0f, Screen.height - 59, 163f, 72f), string.Empty))
			{
				if (!escapekey)
				{
					escapekey = true;
					colortemp1 = Blackbox.getChosenCarBodyColorRed();
					colortemp2 = Blackbox.getChosenCarBodyColorGreen();
					colortemp3 = Blackbox.getChosenCarBodyColorBlue();
					colortemp4 = Blackbox.getChosenCarGlassColorRed();
					colortemp5 = Blackbox.getChosenCarGlassColorGreen();
					colortemp6 = Blackbox.getChosenCarGlassColorBlue();
					backtocustomizemenu();
				}
			}
			if (!menuEscapeButtonDown)
			{
				escapekey = false;
			}
		}
		else
		{
			// The body branch also refreshes the skin before it leaves.
			if (acceptButtonIsPressed && !returnkey)
			{
				colortemp1 = Blackbox.getChosenCarBodyColorRed();
				colortemp2 = Blackbox.getChosenCarBodyColorGreen();
				colortemp3 = Blackbox.getChosenCarBodyColorBlue();
				colortemp4 = Blackbox.getChosenCarGlassColorRed();
				colortemp5 = Blackbox.getChosenCarGlassColorGreen();
				colortemp6 = Blackbox.getChosenCarGlassColorBlue();
				triggerUpdatingSkin(true);
				returnkey = true;
				backtocustomizemenu();
			}
			if (menuEscapeButtonDown || GUI.Button(new Rect(0f, Screen.height - 59, 163f, 72f), string.Empty))
			{
				if (!escapekey)
				{
					escapekey = true;
					colortemp1 = Blackbox.getChosenCarBodyColorRed();
					colortemp2 = Blackbox.getChosenCarBodyColorGreen();
					colortemp3 = Blackbox.getChosenCarBodyColorBlue();
					colortemp4 = Blackbox.getChosenCarGlassColorRed();
					colortemp5 = Blackbox.getChosenCarGlassColorGreen();
					colortemp6 = Blackbox.getChosenCarGlassColorBlue();
					triggerUpdatingSkin(true);
					backtocustomizemenu();
				}
			}
			if (!menuEscapeButtonDown)
			{
				escapekey = false;
			}
		}
	}
}
