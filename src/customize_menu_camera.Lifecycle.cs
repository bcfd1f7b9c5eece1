/*
 * Sets up and runs the persistent main-menu controller. Awake keeps one surviving instance, loads
 * saved profile names and platform values into the shared Blackbox state, and decides whether the
 * profile menu or the main menu comes first. Start then calls getGoing to read screen, audio and
 * quality settings and open that menu. Each frame, Update samples arrow, axis, enter and escape
 * input into fields that the menu drawing code reads, FixedUpdate steps the camera-animation flags
 * and the height and SecondaryScale values, and LateUpdate uses those values to orbit the main
 * camera around CameraTarget. OnGUI draws the loading overlay and then dispatches on the
 * MainMenuState string to the current menu's drawing routine.
 */
using UnityEngine;
using System;

public partial class customize_menu_camera : MonoBehaviour
{
    /// <summary>
    /// Runs before Start, so the profile flag and level list set here are ready when getGoing reads
    /// them.
    /// </summary>
    public virtual void Awake()
    {
        URL1 = "http://scores.example/php/mth/mainscreenglobalranking_time.php";
        URL = "http://scores.example/php/mth/mainscreenglobalranking_time.php";
        Application.targetFrameRate = 60;
        levelSelectionPagingVersionAwake();
        // A second copy of the controller destroys its own GameObject, and the rest of Awake runs
        // only on the surviving instance.
        if (customize_menu_camera.instance != null && customize_menu_camera.instance != this)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
        else
        {
            // FindObjectOfType returns some loaded controller and falls back to this one when it
            // finds none. DontDestroyOnLoad then keeps this object alive across scene loads.
            customize_menu_camera.instance =
                (customize_menu_camera)UnityEngine.Object.FindObjectOfType(typeof(customize_menu_camera));
            if (customize_menu_camera.instance == null)
                customize_menu_camera.instance = this;
            UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
            setglobalvariables();
            this.autoLoginSelectedProfile();
            // If first-play setup is still 0 or no profile is chosen, profilemenu becomes 1 and
            // getGoing opens the profile menu. Otherwise the chosen profile is rebuilt from the
            // name and id arrays at profileselectionroll, and getGoing opens the main menu.
            if (Blackbox.getMthFirstPlayInitDone() == 0 ||
                Blackbox.chosenPlayerProfile == null)
            {
                Blackbox.profilemenu = 1;
            }
            else
            {
                Blackbox.chosenPlayerProfile = new PlayerProfile();
                Blackbox.chosenPlayerProfile.playerName = Blackbox.playerProfileNames[profileselectionroll];
                Blackbox.chosenPlayerProfile.uniqueIndexId = Blackbox.playerProfileIds[profileselectionroll];
                Blackbox.profilemenu = 0;
                Blackbox.setInitSettingsForChosenProfile();
            }

            this.gameplayTimeScaleLocalizedFromBlackbox = Blackbox.gameplayTimeScale;
            // Primes the one-frame input fields so menu code has values before the first Update
            // call.
            rightArrow = Input.GetKeyDown(KeyCode.RightArrow);
            leftArrow = Input.GetKeyDown(KeyCode.LeftArrow);
            upArrow = Input.GetKeyDown(KeyCode.UpArrow);
            downArrow = Input.GetKeyDown(KeyCode.DownArrow);
            acceptButtonIsPressed = Input.GetButtonDown("MenuEnter");
            menuEscapeButtonDown = Input.GetButtonDown("MenuEscape");
            // googleplay and appstore map to themselves. Every other deploy target, desktop ones
            // included, gets the remaining fallback value.
            if (Blackbox.currentDeployTarget == Blackbox.TargetPlatform.googleplay)
                Blackbox.billboardsPlatform = Blackbox.TargetPlatform.googleplay;
            else if (Blackbox.currentDeployTarget == Blackbox.TargetPlatform.appstore)
                Blackbox.billboardsPlatform = Blackbox.TargetPlatform.appstore;
            else
                Blackbox.billboardsPlatform = Blackbox.TargetPlatform.facebook;
            // Platforms not listed here, such as the editor, leave usersPlatform at its previous
            // value.
            if (Application.platform == RuntimePlatform.WindowsPlayer)
                Blackbox.usersPlatform = Blackbox.TargetPlatform.win32;
            else if (Application.platform == RuntimePlatform.OSXPlayer)
                Blackbox.usersPlatform = Blackbox.TargetPlatform.osx;
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
                Blackbox.usersPlatform = Blackbox.TargetPlatform.ios;
            else if (Application.platform == RuntimePlatform.Android)
                Blackbox.usersPlatform = Blackbox.TargetPlatform.android;
            else if (Application.platform == RuntimePlatform.PS3)
                Blackbox.usersPlatform = Blackbox.TargetPlatform.ps3;
            else if (Application.platform == RuntimePlatform.XBOX360)
                Blackbox.usersPlatform = Blackbox.TargetPlatform.xbox360;

            // The Levels array assigned to this instance is handed to Blackbox only while
            // initializedLevelList is false.
            if (!Blackbox.initializedLevelList)
            {
                Blackbox.Levels = this.Levels;
                Blackbox.initializeLevelList();
            }
        }
    }

    /// <summary>
    /// Creates fresh WWWForm objects for both form fields and copies saved names for profile slots
    /// 0 to 9 into Blackbox.playerProfileNames. A slot whose saved value is empty keeps whatever
    /// the array already held. The array needs at least ten entries for index 9.
    /// </summary>
    public virtual void setglobalvariables()
    {
        form = new WWWForm();
        form1 = new WWWForm();
        if (Blackbox.getProfileNum("monster_profile0") != string.Empty)
            Blackbox.playerProfileNames[0] = Blackbox.getProfileNum("monster_profile0");
        if (Blackbox.getProfileNum("monster_profile1") != string.Empty)
            Blackbox.playerProfileNames[1] = Blackbox.getProfileNum("monster_profile1");
        if (Blackbox.getProfileNum("monster_profile2") != string.Empty)
            Blackbox.playerProfileNames[2] = Blackbox.getProfileNum("monster_profile2");
        if (Blackbox.getProfileNum("monster_profile3") != string.Empty)
            Blackbox.playerProfileNames[3] = Blackbox.getProfileNum("monster_profile3");
        if (Blackbox.getProfileNum("monster_profile4") != string.Empty)
            Blackbox.playerProfileNames[4] = Blackbox.getProfileNum("monster_profile4");
        if (Blackbox.getProfileNum("monster_profile5") != string.Empty)
            Blackbox.playerProfileNames[5] = Blackbox.getProfileNum("monster_profile5");
        if (Blackbox.getProfileNum("monster_profile6") != string.Empty)
            Blackbox.playerProfileNames[6] = Blackbox.getProfileNum("monster_profile6");
        if (Blackbox.getProfileNum("monster_profile7") != string.Empty)
            Blackbox.playerProfileNames[7] = Blackbox.getProfileNum("monster_profile7");
        if (Blackbox.getProfileNum("monster_profile8") != string.Empty)
            Blackbox.playerProfileNames[8] = Blackbox.getProfileNum("monster_profile8");
        if (Blackbox.getProfileNum("monster_profile9") != string.Empty)
            Blackbox.playerProfileNames[9] = Blackbox.getProfileNum("monster_profile9");
    }

    /// <summary>
    /// Called from Start. It reads the current screen, audio and quality state into fields and then
    /// switches to the menu that Awake chose through Blackbox.profilemenu.
    /// </summary>
    public virtual void getGoing()
    {
        Input.eatKeyPressOnTextFieldFocus = false;
        Screen.showCursor = true;
        mainCam = Camera.main;
        target = GameObject.Find("CameraTarget").transform;
        userfullscreen = Screen.fullScreen;
        resolution = Screen.resolutions;
        resolutions = Screen.resolutions;
        // A stored quality setting of 0 leaves qualitycount at its prior value.
        if (Blackbox.gameSettingsQualitySetting != 0)
            qualitycount = (int)Blackbox.gameSettingsQualitySetting;
        animation.Play("IntroAnimation", PlayMode.StopAll);
        this.temphig1 = Screen.height;
        Musicvolume = Blackbox.gameSettingsMusicVolume;
        // When a profile is chosen, its own master volume replaces the global setting before the
        // value is copied into Mastervolume and AudioListener.volume.
        if (Blackbox.chosenPlayerProfile != null)
            Blackbox.gameSettingsMasterVolume = Blackbox.getUniMasterVolume();
        Mastervolume = Blackbox.gameSettingsMasterVolume;
        if (Blackbox.chosenPlayerProfile != null)
            AudioListener.volume = Blackbox.getUniMasterVolume();
        else
            AudioListener.volume = Mastervolume;
        // resolutioncount ends as the last index whose width matches the screen width. For
        // example, widths 800, 1024, 1024 with a 1024 screen give 2. With no match it keeps its
        // earlier value.
        var screenWidth = Screen.width;
        for (var index = 0; index <= resolutions.Length - 1; ++index)
        {
            if (screenWidth == resolutions[index].width)
                resolutioncount = index;
        }

        // Making the two indices equal lets OnGUI clear alreadyTriggeredChangingScreenRes, so no
        // resolution change counts as pending at startup.
        this.lastChangedResolutionToIndex = resolutioncount;
        // LateUpdate does nothing while timeScale is 0 or less, so the value is reset to 1 before
        // the menu appears.
        Time.timeScale = 1f;
        if (Blackbox.profilemenu != 0)
        {
            this.triggerSwitchToProfileMenu();
        }
        else
        {
            playerprofilemenu = false;
            profileselectionroll = Blackbox.getProfileNumber();
            this.triggerSwitchToMenu("mainmenu");
        }

        // With activation false, OnGUI draws menus instead of handing the frame to activagame.
        activation = false;
    }

    public virtual void Start()
    {
        // The window starts 200 px from the left and 80 px from the top and reaches the right
        // edge. On a 1280x720 screen it is 1080 by 560.
        this.achievementWindowRect = new Rect(200, 80, Screen.width - 200,
            Screen.height - 160);
        getGoing();
        this.DownloadNews();
        // The 540 px news box starts 255 px left of centre, so it sits 15 px right of centre. With
        // a 1024 px screen it spans x 257 to 797.
        this.mainMenuNewsTempRect = new Rect(Screen.width / 2 - 255, 4,
            540, 55);
        this.levelSelectionPagingVersionStart();
    }

    /// <summary>
    /// Uses paired one-shot flags. Levelselectionones and Levelselectiononesback make the
    /// levelselection camera animation play once on each entry into level selection and re-arm when
    /// it is left. setupones and setuponesback do the same for the Options animation.
    /// </summary>
    public virtual void FixedUpdate()
    {
        if (this.inLevel)
            return;
        timercal = 4f;
        if (levelselection && this.Levelselectionones)
        {
            this.mainCam.animation.Play("levelselection", PlayMode.StopAll);
            this.customizeonesback = false;
            this.Levelselectionones = false;
            this.Levelselectiononesback = true;
        }

        if (!levelselection && this.Levelselectiononesback)
        {
            this.customizeonesback = true;
            this.Levelselectionones = true;
            this.Levelselectiononesback = false;
        }

        // SecondaryScale rises 50 units per second and wraps to -78 once it reaches 282, giving a
        // 360-unit cycle every 7.2 seconds. height climbs 2 per second while customcam1 is set
        // until it reaches 7.2, then falls while customcam2 is set until it reaches 0. Each leg
        // takes 3.6 seconds.
        if (customizeanimation)
        {
            this.Levelselectionones = false;
            this.customizeonesback = true;
            this.SecondaryScale = this.SecondaryScale + 50f * Time.deltaTime;
            if (!(this.SecondaryScale < 282f))
                this.SecondaryScale = -78;
            if (this.height <= 7.5f && this.customcam1)
            {
                this.height = this.height + 2f * Time.deltaTime;
                if (!(this.height < 7.2f))
                {
                    this.customcam1 = false;
                    this.customcam2 = true;
                }
            }

            if (this.height >= -1f && this.customcam2)
            {
                this.height = this.height - 2f * Time.deltaTime;
                if (!(this.height > 0f))
                {
                    this.customcam1 = true;
                    this.customcam2 = false;
                }
            }
        }

        // After customizing ends, the values step back by fixed amounts per physics step, not
        // scaled by time. For example, height 7 reaches -5 after 12 steps, and the check stops it
        // there.
        if (!customizeanimation && this.customizeonesback)
        {
            if (this.SecondaryScale > -78f)
                this.SecondaryScale = this.SecondaryScale - 2f;
            if (this.height > -5f)
                this.height = this.height - 1f;
            this.customizeones = true;
        }

        // Entering setup plays the Options camera animation once at normal speed and suppresses
        // the customize return.
        if (setup && this.setupones)
        {
            this.setupones = false;
            this.setuponesback = true;
            this.customizeonesback = false;
            this.mainCam.animation["Options"].speed = 1f;
            this.mainCam.animation.Play("Options", PlayMode.StopAll);
        }

        // Once setup is cleared after having been entered, the flags re-arm for the next entry and
        // allow the customize return again.
        if (setup || !this.setuponesback)
            return;
        this.setupones = true;
        this.setuponesback = false;
        this.customizeonesback = true;
    }

    /// <summary>
    /// Skips while paused, inside a level, or when target is missing. Unity's bool conversion also
    /// treats a destroyed transform as missing.
    /// </summary>
    public virtual void LateUpdate()
    {
        if (Time.timeScale <= 0f || this.inLevel || !this.target)
            return;
        // Camera mode 1 and mode 2 run the same follow computation. Any other changecameratarget
        // value leaves the camera where it is.
        if (this.changecameratarget == 1)
        {
            this.wantedRotationAngle = -this.target.eulerAngles.y - this.MenuScale;
            this.wantedHeight = this.target.position.y + this.height;
            var eulerAngles = this.mainCam.transform.eulerAngles;
            // Yaw is forced to 300 every frame, so the orbit angle is 300 plus SecondaryScale. For
            // example, SecondaryScale -78 puts the camera at 222 degrees.
            eulerAngles.y = 300f;
            this.mainCam.transform.eulerAngles = eulerAngles;
            this.currentRotationAngle = this.mainCam.transform.eulerAngles.y + this.SecondaryScale;
            this.currentHeight = this.mainCam.transform.position.y;
            // Height eases toward the target's y plus height. heightDamping 2 at 60 fps closes
            // about 3.3 percent of the gap each frame.
            this.currentHeight =
                Mathf.Lerp(this.currentHeight, this.wantedHeight, this.heightDamping * Time.deltaTime);
            this.currentRotation = Quaternion.Euler(0.0f, this.currentRotationAngle, 0.0f);
            // The camera is placed distance units back from the target along the rotated forward
            // axis. Its y is then replaced with the damped height, and it turns to look at the
            // target.
            this.mainCam.transform.position = this.target.position;
            this.mainCam.transform.position = this.mainCam.transform.position -
                                              this.currentRotation * Vector3.forward * this.distance;
            var cameraPosition = this.mainCam.transform.position;
            cameraPosition.y = this.currentHeight;
            this.mainCam.transform.position = cameraPosition;
            this.mainCam.transform.LookAt(this.target);
        }

        if (this.changecameratarget != 2)
            return;
        this.wantedRotationAngle = -this.target.eulerAngles.y - this.MenuScale;
        this.wantedHeight = this.target.position.y + this.height;
        var cameraEulerAngles = this.mainCam.transform.eulerAngles;
        cameraEulerAngles.y = 300f;
        this.mainCam.transform.eulerAngles = cameraEulerAngles;
        this.currentRotationAngle = this.mainCam.transform.eulerAngles.y + this.SecondaryScale;
        this.currentHeight = this.mainCam.transform.position.y;
        this.currentHeight =
            Mathf.Lerp(this.currentHeight, this.wantedHeight, this.heightDamping * Time.deltaTime);
        this.currentRotation = Quaternion.Euler(0.0f, this.currentRotationAngle, 0.0f);
        this.mainCam.transform.position = this.target.position;
        this.mainCam.transform.position = this.mainCam.transform.position -
                                          this.currentRotation * Vector3.forward * this.distance;
        var newCameraPosition = this.mainCam.transform.position;
        newCameraPosition.y = this.currentHeight;
        this.mainCam.transform.position = newCameraPosition;
        this.mainCam.transform.LookAt(this.target);
    }

    /// <summary>
    /// Inside a level, input is sampled only while inertiaList is enabled.
    /// </summary>
    public virtual void Update()
    {
        if (this.inLevel && !this.inertiaList.enabled)
            return;
        // Key-down flags last one frame, but axis input also sets them, so a held stick keeps an
        // arrow true every frame while a held key does not.
        rightArrow = Input.GetKeyDown(KeyCode.RightArrow);
        leftArrow = Input.GetKeyDown(KeyCode.LeftArrow);
        var horizontalAxis = Input.GetAxis("MenuHorizontal");
        if (horizontalAxis > 0f)
            rightArrow = true;
        if (horizontalAxis < 0f)
            leftArrow = true;
        // Any form of Enter only records its time. returnkey is cleared only on frames with no
        // Enter input, and while returnkey stays true, acceptButtonIsPressed keeps its last value.
        if (Input.GetButton("MenuEnter") || Input.GetKeyDown(KeyCode.Return) || Input.GetKey(KeyCode.Return) ||
            Input.GetButtonDown("MenuEnter"))
            this.lastTimeEnterWasPressed = Time.time;
        else
            returnkey = false;
        if (!returnkey)
            acceptButtonIsPressed = Input.GetButtonDown("MenuEnter");
        menuEscapeButtonDown = Input.GetButtonDown("MenuEscape");
        upArrow = Input.GetKeyDown(KeyCode.UpArrow);
        downArrow = Input.GetKeyDown(KeyCode.DownArrow);
        var verticalAxis = Input.GetAxis("MenuVertical");
        if (verticalAxis > 0f)
            upArrow = true;
        if (verticalAxis < 0f)
            downArrow = true;
    }

    public virtual void OnGUI()
    {
        // The overlay is drawn before the inLevel check, so it shows in levels too. On mobile with
        // page below 4 and no active loadingDisplayGO, a 512x300 controls image is centred.
        // Otherwise the 512x512 logo is shown.
        if (shouldShowLoadingG)
        {
            if (Blackbox.isRunningOnMobile && page < 4 &&
                (this.loadingDisplayGO == null || !this.loadingDisplayGO.active))
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 150,
                    512,
                    300), this.keyboardcontrolsiOS);
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 256,
                    512,
                    512), this.logoTexture);
            }

            // The label is drawn twice at 25 percent black with small offsets as a shadow, then
            // once in white on top.
            GUI.skin = this.loadingtextGUISkin;
            GUI.color = Color.black;
            var shadowColor = GUI.color;
            shadowColor.a = 0.25f;
            GUI.color = shadowColor;
            GUI.Label(new Rect(Screen.width / 2 - 38, Screen.height - 101, 200,
                50), "Loading");
            GUI.Label(new Rect(Screen.width / 2 - 42, Screen.height - 99, 200, 50),
                "Loading");
            var opaqueColor = GUI.color;
            opaqueColor.a = 1f;
            GUI.color = opaqueColor;
            GUI.color = Color.white;
            GUI.Label(new Rect(Screen.width / 2 - 40, Screen.height - 100, 200,
                50), "Loading");
        }

        if (this.inLevel && MainMenuState != "levelselection")
            return;
        // The gap is measured in real time, so Time.timeScale does not affect it. It spans two
        // OnGUI calls, which Unity can make several times per frame.
        this.fixedDeltaTime =
            Time.realtimeSinceStartup - this.previousFrameRealtimeSinceStartup;
        this.previousFrameRealtimeSinceStartup = Time.realtimeSinceStartup;
        if (this.inLevel && MainMenuState != "levelselection")
            return;
        // Once the switch to the next scene has been triggered, no menu is drawn.
        if (this.alreadyTriggeredSwitchToNextScene)
            return;
        Input.eatKeyPressOnTextFieldFocus = false;
        if (this.lastChangedResolutionToIndex == resolutioncount)
            this.alreadyTriggeredChangingScreenRes = false;
        // The menu sound source follows the master volume on every call.
        this.audio.volume = Blackbox.gameSettingsMasterVolume;
        this.menuOffsetX = 0;

        // Font sizes scale with screen width. A 1280 px screen gives 51 at 0.04 and 32 at 0.025.
        this.BackgroundSkin.label.fontSize =
            (int)Mathf.Round(Screen.width * 0.04f);
        this.ProfileSkin.label.fontSize = (int)Mathf.Round(Screen.width * 0.025f);
        this.EnterKeySkin.label.fontSize =
            (int)Mathf.Round(Screen.width * 0.04f);
        this.CarDetailsSkin.label.fontSize =
            (int)Mathf.Round(Screen.width * 0.04f);
        this.CarInfoSkin.label.fontSize =
            (int)Mathf.Round(Screen.width * 0.04f);
        // When activation is true, activagame handles the frame's menu drawing instead of the
        // state dispatch.
        if (!activation)
        {
            // The profile menu draws alongside any state branch below. Its list input is handled
            // only while displayprofile is 0.
            if (playerprofilemenu)
            {
                drawBlackFrameBox();
                if (displayprofile == 0)
                    this.inertiaListHandleKeyboardAndJoypadInput();
                this.playerprofileselection();
            }

            // These flags are cleared on each pass and set again only by the matching branch, so
            // the footer checks further down see just the current state.
            this.inLevelSelectionMenu = false;
            this.inInstructionsMenu = false;
            this.inCreditsMenu = false;
            this.inSettingsMenu = false;
            shouldShowAchievementsWindow = false;
            inColorPaletteMenu = false;
            // Camera distance and height are reset on every pass. Only the colorpaletteglass
            // branch overrides them, with 6 and 14.
            distance = 22;
            height = -5;
            var menuState = MainMenuState;
            // An unknown state draws nothing here but is still stored in previousMenuState.
            if (menuState == "mainmenu")
            {
                // The second 3D container is checked only when the first one exists.
                if (this.mainMenu3DObjectsContainer)
                {
                    if (this.mainMenu3DObjectsContainer && !this.mainMenu3DObjectsContainer.active)
                        this.mainMenu3DObjectsContainer.SetActiveRecursively(true);
                    if (this.mainMenu3DObjectsContainer2 && !this.mainMenu3DObjectsContainer2.active)
                        this.mainMenu3DObjectsContainer2.SetActiveRecursively(true);
                }

                drawBlackFrameBox();
                globalrankdisplay = false;
                rankdisplay = false;
                this.previouslyLoadedGlobalLeaderboardsForlevelselectionroll = -1;
                this.targetXPos = 0;
                levelButtonCountedPress = false;
                rotateSceneController.enabled = true;
                creditsrolllitem = 0;
                // The drag threshold is 200 in the main menu and 240 in both colour palettes.
                dragRotateSceneController.dragAtMouseXGreater = 200;
                this.MainMenuMobile();
                GUI.Label(new Rect(Screen.width - 205, Screen.height - 84, 192,
                        241),
                    Enterkey);
            }
            else if (menuState == "colorpalette")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                inColorPaletteMenu = true;
                dragRotateSceneController.dragAtMouseXGreater = 240;
                this.colorpalettefunction(false);
            }
            else if (menuState == "colorpaletteglass")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                inColorPaletteMenu = true;
                dragRotateSceneController.dragAtMouseXGreater = 240;
                distance = 6;
                height = 14;
                this.colorpalettefunction(true);
            }
            else if (menuState == "setup")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                rotateSceneController.enabled = false;
                inSettingsMenu = true;
                GUI.skin = button;
                GUI.Label(new Rect(10,
                        10, 200,
                        40),
                    "Settings", button.GetStyle("headline"));
                GUI.skin = guiSkinAchievementManager;
                var windowColor = GUI.color;
                windowColor.a = 1f;
                GUI.color = windowColor;
                // Draws window id 0 with gamesetup as its contents. Storing the returned rect
                // keeps any move the window makes.
                this.achievementWindowRect = GUI.Window(0, this.achievementWindowRect,
                    new GUI.WindowFunction(this.gamesetup),
                    string.Empty);
                GUI.skin = button;
                // Leaving needs escapekey to be false, and this line clears it only on frames
                // without an escape press.
                if (!menuEscapeButtonDown)
                    escapekey = false;
                if ((menuEscapeButtonDown || GUI.Button(new Rect(0,
                        Screen.height - 59, 163, 72), string.Empty)) &&
                    !escapekey)
                {
                    // Leaving plays the click sound, returns to the main menu, broadcasts the
                    // music volume to this object and its children, and saves preferences.
                    this.audio.Play();
                    this.triggerSwitchToMenu("mainmenu");
                    this.gameObject.BroadcastMessage("OnMusicVolumeChangeTriggered",
                        Blackbox.gameSettingsMusicVolume);
                    PlayerPrefsEvolved.Save();
                }
            }
            else if (menuState == "Help")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                rotateSceneController.enabled = false;
                inInstructionsMenu = true;
                this.instruction();
            }
            else if (menuState == "buycarmenu")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                this.buycars();
            }
            else if (menuState == "buyedcarmenu")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                Blackbox.chosenWheelsIndex = Blackbox.getChosenWheelIndex();
                this.buyedcarmenu();
            }
            else if (menuState == "customize1")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                Blackbox.chosenWheelsIndex = Blackbox.getChosenWheelIndex();
                // Roll fields hold the stored index negated. A stored body of 3 gives -3.
                bodyselectionitemroll =
                    -1 * Blackbox.getCar4Main();
                this.escandenterkey(true, true);
                this.CustomizeMyCarBuyedBody();
            }
            else if (menuState == "customize1carbody")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                this.escandenterkey(true, true);
                this.customizecarbodys1();
            }
            else if (menuState == "customize")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                Blackbox.chosenWheelsIndex = Blackbox.getChosenWheelIndex();
                bodyselectionitemroll =
                    -1 * Blackbox.getChosenCarBody();
                // A stored 0 leaves the roll unchanged. Otherwise the offset is subtracted and the
                // result negated: a stored stripe of 130 gives -1, and a stored flame of 120 also
                // gives -1.
                if (Blackbox.getChosenCarStripes() != 0)
                    Stripemenuselectionitemroll =
                        -1 * (Blackbox.getChosenCarStripes() - 129);
                if (Blackbox.getChosenCarFlames() != 0)
                    flamemenuselectionitemroll =
                        -1 * (Blackbox.getChosenCarFlames() - 119);
                if (Blackbox.getChosenCarMonsters() != 0)
                    monstersmenuselectionitemroll =
                        -1 * (Blackbox.getChosenCarMonsters() - 140);
                if (Blackbox.getChosenCarChicks() != 0)
                    chicksmenuselectionitemroll =
                        -1 * (Blackbox.getChosenCarChicks() - 152);
                if (Blackbox.getChosenCarNationalFlag() != 0)
                    nationalflagselectionitemroll =
                        -1 * (Blackbox.getChosenCarNationalFlag() - 99);
                // Numbers are accepted from 0 upward, unlike the other items, which skip 0.
                if (Blackbox.getChosenCarNumbers() > -1)
                    numbermenuselectionitemroll = Blackbox.getChosenCarNumbers();
                // A stored car index of 1 leaves the roll unchanged. Otherwise the roll is the
                // index plus 1, so 2 gives 3.
                if (Blackbox.getChosenCarIndex() != 1)
                    buycarmenuselectionitemroll =
                        Blackbox.getChosenCarIndex() + 1;
                // The chained assignment sets both wheel fields to the stored index.
                if (Blackbox.chosenWheelsIndex != 0)
                    wheelmenuselectionitemroll =
                        carwheelselection = Blackbox.chosenWheelsIndex;
                this.escandenterkey(true, true);
                this.CustomizeMyCar();
            }
            else if (menuState == "levelselection")
            {
                // Scene rotation is switched off only outside levels. The paging update runs only
                // if CustomLevelselectionMobile left inLevelSelectionMenu true.
                inLevelSelectionMenu = true;
                if (!inLevel)
                    rotateSceneController.enabled = false;
                drawBlackFrameBox();
                this.CustomLevelselectionMobile();
                if (inLevelSelectionMenu)
                    this.levelSelectionPagingVersionUpdate();
                this.escandenterkey(true, true);
            }
            else if (menuState == "Vinyls")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                this.escandenterkey(true, true);
                this.customizecarVinylsmenu();
            }
            else if (menuState == "customizecarflame")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                this.escandenterkey(true, true);
                this.customizecarflames();
            }
            else if (menuState == "customizecarmonsters")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                this.escandenterkey(true, true);
                this.customizecarmonsters();
            }
            else if (menuState == "customizecarchicks")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                this.escandenterkey(true, true);
                this.customizecarchicks();
            }
            else if (menuState == "customizecarstripe")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                this.escandenterkey(true, true);
                this.customizecarstripes();
            }
            else if (menuState == "customizecarnationalflag")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                this.escandenterkey(true, true);
                this.customizecarnationalflags();
            }
            else if (menuState == "customizecarnumber")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                this.escandenterkey(true, true);
                this.customizecarnumbers();
            }
            else if (menuState == "customizecarbody")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                this.escandenterkey(true, true);
                this.customizecarbodys();
            }
            else if (menuState == "customizecarwheel")
            {
                drawBlackFrameBox();
                this.inertiaListHandleKeyboardAndJoypadInput();
                this.escandenterkey(true, true);
                this.customizecarwheels();
            }
            else if (menuState == "speedometer")
            {
                this.inertiaListHandleKeyboardAndJoypadInput();
                drawBlackFrameBox();
                this.escandenterkey(true, true);
                this.customizespeedometer();
            }
            else if (menuState == "showAchievementsWindow")
            {
                drawBlackFrameBox();
                rotateSceneController.enabled = false;
                inCreditsMenu = false;
                shouldShowAchievementsWindow = true;
                this.showAchievementsWindow();
            }
            else if (menuState == "credites")
            {
                drawBlackFrameBox();
                inCreditsMenu = true;
                GUI.skin = button;
                GUI.Label(new Rect(10, 10,
                        200, 40),
                    "Credits", button.GetStyle("headline"));
                this.credits();
            }

            // Records the state as it stands after this pass's drawing, including any change a
            // menu made.
            this.previousMenuState = MainMenuState;
        }
        else
        {
            this.activagame();
        }

        var resetColor = GUI.color;
        resetColor.a = 1f;
        GUI.color = resetColor;
        this.previousCheckKeycode = Event.current.keyCode;
        this.menuOffsetX = 0;

        // The escape hint appears on every state except the empty one and the main menu.
        if (MainMenuState != string.Empty && MainMenuState != "mainmenu")
        {
            GUI.skin = button;
            GUI.Label(new Rect(-20, Screen.height - 52,
                390, 57), Esckey1);
        }

        if (MainMenuState == "buycarmenu")
        {
            GUI.skin = button;
            GUI.Label(
                new Rect(Screen.width - 211, Screen.height - 73, 192, 241),
                this.buykey);
            // PingPong makes the arrow's alpha run 0 to 1 to 0 every 2 seconds.
            var blinkColor = GUI.color;
            blinkColor.a = Mathf.PingPong(Time.time, 1f);
            GUI.color = blinkColor;
            GUI.DrawTexture(
                new Rect(Screen.width - 218, Screen.height - 68, 64, 64),
                this.arrowIcon);
            var solidColor = GUI.color;
            solidColor.a = 1f;
            GUI.color = solidColor;
        }

        // The welcome line and money line are hidden in the instructions, profile, settings,
        // credits, palette and achievements screens, and whenever no profile is chosen.
        if (!inInstructionsMenu && !playerprofilemenu && (!inSettingsMenu && !inCreditsMenu) &&
            (!inColorPaletteMenu && MainMenuState != "showAchievementsWindow") &&
            Blackbox.chosenPlayerProfile != null)
        {
            GUI.skin = EnterKeySkin;
            if (!string.IsNullOrEmpty(Blackbox.chosenPlayerProfile.playerName))
                GUI.Label(new Rect(10, 5f, 200, 300),
                    "Welcome " + Blackbox.chosenPlayerProfile.playerName + " !");
            GUI.Label(new Rect(10, 25f, 300, 300),
                "$" + Blackbox.getSavedMoneyCollectedAmount() + "  I  Levels beaten: " +
                Blackbox.getNumberOfLevelsBeaten());
        }

        if (!(MainMenuState == "mainmenu"))
            return;
        // Mobile shows a small logo at the top right. Other platforms show a large logo centred
        // and pushed partly above the screen.
        if (Blackbox.isRunningOnMobile)
            GUI.DrawTexture(new Rect(Screen.width - 170, -45f, 148, 148),
                logoTexture);
        else
            GUI.DrawTexture(
                new Rect(Screen.width / 2 - 228, -115f, 456, 456), logoTexture);
        GUI.skin = button;
        // Short-circuiting means the news button is drawn only when both the text and URL are
        // non-empty. The target URL is checked only after a click.
        if (newsText != string.Empty && newsURL != string.Empty &&
            GUI.Button(mainMenuNewsTempRect, newsText, GUI.skin.GetStyle("NewsBox")) &&
            newsTextTargetURL != string.Empty)
            this.OpenLink();
    }
}
