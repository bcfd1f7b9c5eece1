/*
 * Draws several immediate-mode GUI screens of the customize menu: the achievements window, an
 * activation form that posts a name and serial code to a web page, the car shop, the owned-car
 * picker and the settings page. Each method draws one frame of its screen, so escapekey and
 * returnkey latch key presses to stop one press from acting on every frame it is held. Purchases
 * and selections go through Blackbox, which holds owned flags, money and the chosen car index.
 * cartemp and buycarmenuselectionitemroll carry the current car between buycars and buyedcarmenu.
 * getinfo runs as a coroutine and writes its reply into formText, which activagame reads on later
 * frames.
 */
using System.Collections;
using UnityEngine;

public partial class customize_menu_camera : MonoBehaviour
{
	public virtual void showAchievementsWindow ()
	{
		GUI.skin = button;
		
		// escapekey is cleared once the escape input is released, so the next press counts as a
		// new one.
		if (! menuEscapeButtonDown)
			escapekey = false;
		// && binds tighter than ||, so this reads (escape down and not latched) or the bottom-left
		// button clicked. Either one plays the click sound and returns to the main menu.
		if (menuEscapeButtonDown && !escapekey || GUI.Button (new Rect (0, Screen.height - 59, 163, 72), string.Empty)) {
			audio.Play ();
			triggerSwitchToMenu ("mainmenu");
		}
		
		// Alpha is forced back to 1 so the window draws opaque even if an earlier draw left
		// GUI.color faded.
		Color color = GUI.color;
		color.a = 1;
		GUI.color = color;
		GUI.skin = button;
		
		// The window fills the screen except a 200 px left margin and 80 px bands at top and
		// bottom. At 1280x720 this gives x 200, y 80, 1080 wide and 560 tall.
		achievementWindowRect = new Rect (200, 80, Screen.width - 200, Screen.height - 160);
		
		AchievementManager.Instance.DrawAchievementWindow (achievementWindowRect);
	}
	
	public virtual void activagame ()
	{
		// The background, the profile picture and the enter-key hint are drawn first, so the text
		// fields and the button below sit on top of them.
		GUI.skin = BackgroundSkin;
		GUI.Label (new Rect (Screen.width / 3 - 71, Screen.height / 3 - 195, 500, 500), backgroundimage);
		
		GUI.skin = ProfileSkin;
		GUI.Label (new Rect (Screen.width / 3 - 71, Screen.height / 3 - 195, 550, 550), playerprofileimage1);
		
		GUI.skin = EnterKeySkin;
		GUI.Label (new Rect (Screen.width - 247, Screen.height - 87, 237, 138), Enterkey1);
		
		// The fields cap input at 50 and 200 characters. Their returned strings are written back
		// each frame, which is how IMGUI keeps the typed text.
		activationname = GUI.TextField (new Rect (Screen.width / 3 + 129, Screen.height / 3 + 16, 198, 30), activationname, 50);
		activationserialcode = GUI.TextField (new Rect (Screen.width / 3 + 129, Screen.height / 3 + 67, 198, 30), activationserialcode, 200);
		GUI.skin = button ;
		
		// The accept key or the bottom-right button submits. returnkey is set before any work, and
		// while it stays true this block does not run again, so the fields are not added on every
		// frame of a hold.
		if (acceptButtonIsPressed || GUI.Button (new Rect (Screen.width - 313, Screen.height - 60, 156, 75), string.Empty))
			if (! returnkey) {
				returnkey = true;
				
				// these are the post variables which will be stored in the array 'form'. add more lines accordingly.
				form.AddField ("myform_name", activationname);
				form.AddField ("myform_score", activationserialcode);
				form.AddField ("myform_table", tablename);
				
				// siteconnect allows one getinfo coroutine per press. It is cleared after the
				// coroutine starts and set again below on any frame the accept key is up.
				if (siteconnect) {
					StartCoroutine(getinfo());
					siteconnect = false;
				}
				returnkey = true;
			}
		if (!acceptButtonIsPressed)
			siteconnect = true;
		
		// The reply must equal "ok " exactly, trailing space included, to clear activation. Any
		// other text, including the loading message, keeps activation on and is shown over the
		// profile art.
		if (formText == "ok ") {
			activation = false;
		} else {
			activation = true;
			GUI.skin = ProfileSkin;
			GUI.Label (new Rect (Screen.width / 3 - 77, Screen.height / 3 - 128, 550, 550), formText);
		}
	}
	
	// remember to use StartCoroutine when calling this function!
	public virtual IEnumerator getinfo ()
	{
		// This text is shown while the request is pending, and activagame picks it up on its next
		// draw.
		formText = ("               Loading Leaderboard"); //text  to display while waiting for the page PHP page
		
		// retrieve the PHP page
		WWW w = new WWW (URL, form);
		
		// return & and wait for the page one frame at a time, until it has been fully downloaded
		yield return w;
		
		// On success the page body replaces the loading text. On a request error formText keeps
		// the loading message.
		if (w.error == null) {
			//otherwise - print the result text to the object.
			formText = w.text;
			w.Dispose ();
		}
		
		// An empty reply body becomes the no-connection message, so the label never shows blank.
		if (formText == string.Empty)
			formText = "No Internet Connection....!!";
	}
	
	public virtual void buycars ()
	{
		GUI.skin = button;
		// The accept key, a button at x 161 or the large bottom-right button confirms the current
		// selection. The first button reads menuOffsetY before it is reassigned further down, so
		// it uses whatever value the previous call or menu left.
		if (acceptButtonIsPressed || GUI.Button (new Rect (161, menuOffsetY + 52, 157, 98), string.Empty) || GUI.Button (new Rect (Screen.width - 368, Screen.height - 87, 318, 104), string.Empty))
			if (! returnkey) {
				returnkey = true;
				audio.Play ();
				// Selection 0 is the first car. It is marked owned and chosen with no price check.
				if (buycarmenuselectionitemroll == 0) {
					Blackbox.setChosenCarIndex (1);
					Blackbox.setIsChosenCar (1, 1);
					Blackbox.setChosenCarIndex (1);
				}
				if (buycarmenuselectionitemroll == 1) {
					// These ifs have no braces: the first else belongs to the money check and the
					// second to the owned check. An unowned, affordable car is bought. An unowned
					// car that costs too much restores cartemp and leaves. An owned car is just
					// selected as car 2.
					if (Blackbox.getIsChosenCar (2) == 0)
					if (Blackbox.getSavedMoneyCollectedAmount () > cars_Price [Mathf.Abs (buycarmenuselectionitemroll)]) {
						int moneyLeft = Blackbox.getSavedMoneyCollectedAmount () - cars_Price [Mathf.Abs (buycarmenuselectionitemroll)];
						Blackbox.setSavedMoneyCollectedAmount (moneyLeft);
						Blackbox.setIsChosenCar (2, 1);
						Blackbox.setChosenCarIndex (2);
						Blackbox.setChosenCarIndex (2);
						// Each purchase raises the same three achievement counters by one.
						AchievementManager.Instance.IncrementProgress (1, 1);
						AchievementManager.Instance.IncrementProgress (8, 1);
						AchievementManager.Instance.IncrementProgress (9, 1);
					} else {
						Blackbox.setChosenCarIndex (cartemp);
						backtomainmenu2 ();
					} else {
						Blackbox.setChosenCarIndex (2);
						Blackbox.setChosenCarIndex (2);
					}
					backtomainmenu2 ();
				}
				// Selections 2 and 3 follow the same three cases as selection 1, for cars 3 and 4.
				// In each case the car number is the selection plus one.
				if (buycarmenuselectionitemroll == 2)
				if (Blackbox.getIsChosenCar (3) == 0)
				if (Blackbox.getSavedMoneyCollectedAmount () > cars_Price [Mathf.Abs (buycarmenuselectionitemroll)]) {
					int moneyLeft = Blackbox.getSavedMoneyCollectedAmount () - cars_Price [Mathf.Abs (buycarmenuselectionitemroll)];
					Blackbox.setSavedMoneyCollectedAmount (moneyLeft);
					Blackbox.setIsChosenCar (3, 1);
					Blackbox.setChosenCarIndex (3);
					Blackbox.setChosenCarIndex (3);
					AchievementManager.Instance.IncrementProgress (1, 1);
					AchievementManager.Instance.IncrementProgress (8, 1);
					AchievementManager.Instance.IncrementProgress (9, 1);
				} else {
					Blackbox.setChosenCarIndex (cartemp);
					backtomainmenu2 ();
				} else {
					Blackbox.setChosenCarIndex (3);
					Blackbox.setChosenCarIndex (3);
				}
				
				if (buycarmenuselectionitemroll == 3)
				if (Blackbox.getIsChosenCar (4) == 0)
				if (Blackbox.getSavedMoneyCollectedAmount () > cars_Price [Mathf.Abs (buycarmenuselectionitemroll)]) {
					int moneyLeft = Blackbox.getSavedMoneyCollectedAmount () - cars_Price [Mathf.Abs (buycarmenuselectionitemroll)];
					Blackbox.setSavedMoneyCollectedAmount (moneyLeft);
					Blackbox.setIsChosenCar (4, 1);
					Blackbox.setChosenCarIndex (4);
					Blackbox.setChosenCarIndex (4);
					AchievementManager.Instance.IncrementProgress (1, 1);
					AchievementManager.Instance.IncrementProgress (8, 1);
					AchievementManager.Instance.IncrementProgress (9, 1);
				} else {
					Blackbox.setChosenCarIndex (cartemp);
					backtomainmenu2 ();
				} else {
					Blackbox.setChosenCarIndex (4);
					Blackbox.setChosenCarIndex (4);
				}
				
				backtomainmenu2 ();
			}
		
		// The details panel is anchored 240 px from the right edge and 128 px down. The next
		// call's confirm button reads this menuOffsetY.
		menuOffsetX = Screen.width - 240;
		menuOffsetY = 128;
		
		GUI.color = Color.white;
		// will make the texture fade nicely
		Color color = GUI.color;
		// The black backing is drawn at 80% alpha, then alpha goes back to 1 for the text.
		color.a = 0.8f;
		GUI.color = color;
		GUI.DrawTexture (new Rect (menuOffsetX, menuOffsetY + 0, 240, 200), blackBg);
		color = GUI.color;
		color.a = 1;
		GUI.color = color;
		GUI.skin = CarDetailsSkin;
		GUI.Label (new Rect (Screen.width - 425, menuOffsetY - 75, 487, 265), "Car Details");
		GUI.skin = CarInfoSkin ;
		// Mathf.Abs maps a negative selection to its positive index, so a roll of -2 reads entry 2
		// of cars, cars_Price and cars_suspension.
		GUI.Label (new Rect (Screen.width - 220, menuOffsetY + 87, 487, 265), "Car Name:  " + cars [Mathf.Abs (buycarmenuselectionitemroll)]);
		GUI.Label (new Rect (Screen.width - 220, menuOffsetY + 107, 487, 265), "Price $" + cars_Price [Mathf.Abs (buycarmenuselectionitemroll)]);
		GUI.Label (new Rect (Screen.width - 220, menuOffsetY + 127, 487, 265), "Suspension: " + cars_suspension [Mathf.Abs (buycarmenuselectionitemroll)]);
		backtomainmenu1 ();
	}
	
	public virtual void buyedcarmenu ()
	{
		menuOffsetX = 0;
		menuOffsetY = 100;
		// The first car has no lock, and selecting it writes it as chosen on each draw.
		if (buycarmenuselectionitemroll == 0) {
			Blackbox.setChosenCarIndex (1);
		}
		// Cars 2 to 4 show a centered padlock while their owned flag is 0.
		if (buycarmenuselectionitemroll == 1)
		if (Blackbox.getIsChosenCar (2) == 0)
		GUI.Label (new Rect (Screen.width / 2 - 75, Screen.height / 2 - 35, 150, 150), lockimage);
		if (buycarmenuselectionitemroll == 2)
		if (Blackbox.getIsChosenCar (3) == 0)
		GUI.Label (new Rect (Screen.width / 2 - 75, Screen.height / 2 - 35, 150, 150), lockimage);
		if (buycarmenuselectionitemroll == 3)
		if (Blackbox.getIsChosenCar (4) == 0)
		GUI.Label (new Rect (Screen.width / 2 - 75, Screen.height / 2 - 35, 150, 150), lockimage);
		GUI.skin = button;
		// escapekey latches the press until the escape input is released at the end of this
		// method, so leaving runs once per press.
		if (menuEscapeButtonDown || GUI.Button (new Rect (0, Screen.height - 59, 163, 72), string.Empty))
			if (! escapekey) {
				escapekey = true;
				// Maximum ends as the highest car number whose owned flag is set. With cars 1 and
				// 3 owned it is 3.
				int Maximum = 0;
				if (Blackbox.getIsChosenCar (1) != 0)
					Maximum = 1;
				if (Blackbox.getIsChosenCar (2) != 0)
					Maximum = 2;
				if (Blackbox.getIsChosenCar (3) != 0)
					Maximum = 3;
				if (Blackbox.getIsChosenCar (4) != 0)
					Maximum = 4;
				// A selection past Maximum - 1 falls back to the car chosen when the menu opened.
				// With Maximum 2, selection 3 and chosenCarIndexWhenEnteringMenu 2, the selection
				// becomes 1.
				if (buycarmenuselectionitemroll > (Maximum - 1))
					buycarmenuselectionitemroll = chosenCarIndexWhenEnteringMenu - 1;
				// Each branch stores car number selection+1 as both the chosen and the temporary
				// index, and keeps it in cartemp for buycars to restore. Car 1 leads to the
				// customize state, the others to customize1.
				if (buycarmenuselectionitemroll == 0) {
					Blackbox.setChosenCarIndex (1);
					Blackbox.setIsChosenCar (1, 1);
					Blackbox.setChosenCarIndex (1);
					Blackbox.setChosenCarIndexTemporary (1);
					MainMenuState = "customize";
					cartemp = 1;
				}
				// An unowned selection matches no branch, so the previous chosen index stays and
				// only the menu switch below happens.
				if (buycarmenuselectionitemroll == 1)
				if (Blackbox.getIsChosenCar (2) != 0) {
					Blackbox.setChosenCarIndex (2);
					Blackbox.setChosenCarIndexTemporary (2);
					Blackbox.setChosenCarIndex (2);
					MainMenuState = "customize1";
					cartemp = 2;
				}
				if (buycarmenuselectionitemroll == 2)
				if (Blackbox.getIsChosenCar (3) != 0) {
					Blackbox.setChosenCarIndex (3);
					Blackbox.setChosenCarIndex (3);
					Blackbox.setChosenCarIndexTemporary (3);
					MainMenuState = "customize1";
					cartemp = 3;
				}
				if (buycarmenuselectionitemroll == 3)
				if (Blackbox.getIsChosenCar (4) != 0) {
					Blackbox.setChosenCarIndex (4);
					Blackbox.setChosenCarIndex (4);
					Blackbox.setChosenCarIndexTemporary (4);
					MainMenuState = "customize1";
					cartemp = 4;
				}
				triggerSwitchToCarCustomizeMenu ();
			}
		if (! menuEscapeButtonDown)
			escapekey = false;
	}

	//slightly snippet to get around problems when moving to fullscreen.
	public virtual void setScreenResolution(){
		// This only records the target resolution index. It runs one second after
		// setScreenResolutionAfterTimeOut schedules it.
		lastChangedResolutionToIndex = this.resolutioncount;
	}
	
	public virtual void setScreenResolutionAfterTimeOut ()
	{
		// In the editor nothing is scheduled and alreadyTriggeredChangingScreenRes is left as it
		// was.
		if(Application.isEditor){
			return;
		}
		
		// The flag is set before the one-second Invoke, so callers that check it do not queue a
		// second change.
		alreadyTriggeredChangingScreenRes = true;
		Invoke("setScreenResolution", 1f);
	}
	
	public virtual void gamesetup ()
	{
		float mainmenuarrow_seconds = 0.30f * 50; //the arrow takes 0.30 seconds here.
		// Everything until EndGroup is drawn inside a group shifted 100 px left, so each
		// Screen-based x below lands 100 px further left. BeginGroup and EndGroup must stay
		// paired.
		GUI.BeginGroup (new Rect (-100, 0, 800, 600));
		
		Color color = GUI.color;
		color.a = 1;
		GUI.color = color;
		GUI.skin = button;
		
		// The toggle value is compared with the cached autoSwitchCamPerspectives, so Blackbox is
		// written only when it changes, as 1 for on and 0 for off.
		autoSwitchCamPerspectivesToggleValue = GUI.Toggle (new Rect (Screen.width / 3f + 302, Screen.height * 0.23f + 3, 174, 26), autoSwitchCamPerspectivesToggleValue, "  ");
		
		GUI.Label (new Rect (Screen.width / 3.3f, Screen.height * 0.23f, 394, 36), "Switch cam perspectives automatically");
		
		if (autoSwitchCamPerspectivesToggleValue == false) {
			if (autoSwitchCamPerspectives) {
				autoSwitchCamPerspectives = false;
				Blackbox.setAutoSwitchCamPerspectivesEnabled (0);

			}

			GUI.Label (new Rect (Screen.width / 3f + 327, Screen.height * 0.23f, 294, 36), "Off");
		}
		
		if (autoSwitchCamPerspectivesToggleValue == true) {
			GUI.Label (new Rect (Screen.width / 3f + 327, Screen.height * 0.23f, 294, 36), "On");
			if (autoSwitchCamPerspectives == false) {
				autoSwitchCamPerspectives = true;
				Blackbox.setAutoSwitchCamPerspectivesEnabled (1);
			}
		}
		GUI.Label (new Rect (Screen.width / 3.3f, Screen.height * 0.3f, 150, 50), "Master Volume      :");
		// Both sliders range from 0 to 1. The master value goes to AudioListener.volume on each
		// draw and scales all audio.
		Mastervolume = GUI.HorizontalSlider (new Rect (Screen.width / 3f + 172, Screen.height * 0.316f - 9, 150, 45), Mastervolume, 0, 1);

		Blackbox.gameSettingsMasterVolume = Mastervolume;

		AudioListener.volume = Blackbox.gameSettingsMasterVolume;
		
		GUI.Label (new Rect (Screen.width / 3.3f, Screen.height * 0.4f, 150, 50), "Music Volume       : ");
		
		Musicvolume = GUI.HorizontalSlider (new Rect (Screen.width / 3f + 171, Screen.height * 0.416f - 9, 150, 45), Musicvolume, 0, 1);

		Blackbox.gameSettingsMusicVolume = Musicvolume;

		// Master and music volumes are saved on each draw. The music value is broadcast through
		// OnMusicVolumeChangeTriggered to this object and its children.
		Blackbox.setUniMasterVolume (Mastervolume);

		Blackbox.saveMusicVolumeSetting (Musicvolume);

		gameObject.BroadcastMessage ("OnMusicVolumeChangeTriggered", Blackbox.gameSettingsMusicVolume); //cameracontrol sets the actual playing volume of the music.
		
		Blackbox.settingsMenuShowResolutionSettingsOption = false;
		Blackbox.settingsMenuShowQualitySettingsOption = false;
		Blackbox.settingsMenuShowFullscreenSettingsOption = false;
		
		if (Blackbox.settingsMenuShowResolutionSettingsOption)
			GUI.Label (new Rect (Screen.width / 3.3f, Screen.height * 0.5f, 150, 50), "Resolution            :");
		
		if (Blackbox.settingsMenuShowQualitySettingsOption)
			GUI.Label (new Rect (Screen.width / 3.3f, Screen.height * 0.6f, 150, 50), "Quality                :");
		
		if (Blackbox.settingsMenuShowFullscreenSettingsOption)
			GUI.Label (new Rect (Screen.width / 3.3f, Screen.height * 0.7f, 150, 50), "FullScreen            :");
		
		if (Blackbox.settingsMenuShowFullscreenSettingsOption) {
			userfullscreen = GUI.Toggle (new Rect (Screen.width / 3f + 162, Screen.height * 0.7f, 194, 26), userfullscreen, "  ");
			
			GUI.Label (new Rect (Screen.width / 3f + 187, Screen.height * 0.7f, 194, 36), "FullScreen");
			
			if (userfullscreen && fullscreen == true) {
				fullscreen = false;
				if ((Screen.currentResolution.width != resolutions [resolutioncount].width)
				||	(Screen.currentResolution.height != resolutions [resolutioncount].height)
					||	(Screen.fullScreen != userfullscreen)) {
					if (!alreadyTriggeredChangingScreenRes) {
						setScreenResolutionAfterTimeOut ();
					}
				}
				
			}
			
			if (userfullscreen == false && fullscreen == false) {
				fullscreen = true;
				if ((Screen.currentResolution.width != resolutions [resolutioncount].width)
				||	(Screen.currentResolution.height != resolutions [resolutioncount].height)
					||	(Screen.fullScreen != userfullscreen)) {
					if (!alreadyTriggeredChangingScreenRes) {
						setScreenResolutionAfterTimeOut ();
					}
				}
			}
		}
		
		if (Blackbox.settingsMenuShowQualitySettingsOption) {
			GUI.Label (new Rect (Screen.width / 3 + 327 + mainmenuarrow1 * 2, Screen.height * 0.57f, 56, 56), hori_Leftarrow_main);
			GUI.Label (new Rect (Screen.width / 3 + 156 - mainmenuarrow * 2, Screen.height * 0.57f, 56, 56), hori_Rightarrow_main);
			GUI.Label (new Rect (Screen.width / 3 + 296, Screen.height * 0.565f, 65, 65 + mainmenuarrow1), hori_Leftarrow);
			GUI.Label (new Rect (Screen.width / 3 + 182, Screen.height * 0.565f, 65, 65 + mainmenuarrow), hori_Rightarrow);
		}
		
		if (Blackbox.settingsMenuShowResolutionSettingsOption) {
			if (mainmenuarrow >= 0)
				mainmenuarrow = (int)(mainmenuarrow - arrowdelay);
			if (mainmenuarrow1 >= 0)
				mainmenuarrow1 = (int)(mainmenuarrow1 - arrowdelay);
			if (mainmenuarrow2 >= 0)
				mainmenuarrow2 = (int)(mainmenuarrow2 - arrowdelay);
			if (mainmenuarrow3 >= 0)
				mainmenuarrow3 = (int)(mainmenuarrow3 - arrowdelay);
			if (rightArrow == false)
				rightkey = false;
			if (leftArrow == false)
				leftkey = false;
			if (leftArrow && !leftkey || GUI.Button (new Rect (Screen.width / 3 + 157, Screen.height * 0.4655f, 74, 55), string.Empty) && resolutioncount > 0) {
				audio.Play ();
				customqualityselectionitemroll++;
				leftkey = true;
				mainmenuarrow2 = (int)mainmenuarrow_seconds;
				resolutioncount--;
				if (resolutioncount < 0)
					resolutioncount = 0;
				if ((Screen.currentResolution.width != resolutions [resolutioncount].width)
				||	(Screen.currentResolution.height != resolutions [resolutioncount].height)
					||	(Screen.fullScreen != userfullscreen)) {
					if (!alreadyTriggeredChangingScreenRes) {
						setScreenResolutionAfterTimeOut ();
					}
				}
			}
			
			if (rightArrow && !rightkey || GUI.Button (new Rect (Screen.width / 3 + 301, Screen.height * 0.4655f, 74, 55), string.Empty))
				if (resolutioncount < resolutions.Length) {
					audio.Play ();
					customqualityselectionitemroll--;
					rightkey = true;
					mainmenuarrow3 = (int)mainmenuarrow_seconds;
					resolutioncount++;
					if (resolutioncount > resolutions.Length - 1)
						resolutioncount = resolutions.Length - 1;
					if ((Screen.currentResolution.width != resolutions [resolutioncount].width)
					||	(Screen.currentResolution.height != resolutions [resolutioncount].height)
						||	(Screen.fullScreen != userfullscreen)) {
						if (!alreadyTriggeredChangingScreenRes) {
							setScreenResolutionAfterTimeOut ();
						}
					}
				}
			
			GUI.Label (new Rect (Screen.width / 3 + 231, Screen.height * 0.5f, 150, 50), resolutions [resolutioncount].width + "x" + resolutions [resolutioncount].height);
			
			GUI.Label (new Rect (Screen.width / 3 + 327 + mainmenuarrow3 * 2, Screen.height * 0.4695f, 56, 56), hori_Leftarrow_main);
			GUI.Label (new Rect (Screen.width / 3 + 156 - mainmenuarrow2 * 2, Screen.height * 0.4695f, 56, 56), hori_Rightarrow_main);
			GUI.Label (new Rect (Screen.width / 3 + 296, Screen.height * 0.4655f, 65, 65 + mainmenuarrow3), hori_Leftarrow);
			GUI.Label (new Rect (Screen.width / 3 + 182, Screen.height * 0.4655f, 65, 65 + mainmenuarrow2), hori_Rightarrow);
		}
		
		GUI.EndGroup ();
	}
	
	public virtual void escandenterkey (bool Enter, bool Esc)
	{
		GUI.skin = button;
		// The Esc hint label is drawn at the bottom-left only when Esc is true.
		if (Esc)
			GUI.Label (new Rect (-20, Screen.height - 52, 390, 57), Esckey);
	}
}
