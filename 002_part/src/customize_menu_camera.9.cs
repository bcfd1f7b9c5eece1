// This part holds the fields that the other customize_menu_camera parts use, plus drawBlackFrameBox and levelSelectionPagingVersionStart.
using UnityEngine;
using System;

public partial class customize_menu_camera : MonoBehaviour
{
    public static customize_menu_camera instance;

    public Texture2D arrowIcon;
    public Texture2D backgroundimage;
    public Texture2D backgroundimage3;
    public Texture2D backgroundimage6;
    public Texture2D blackBg;
    public Texture2D board;
    public Texture2D buykey;
    public Texture2D colorCircle;
    public Texture2D controlsHelpKeyboard;
    public Texture2D controlsHelpXboxPad;
    public Texture2D Enterkey;
    public Texture2D Enterkey1;
    public Texture2D EnterkeyProfileSelectEnteredName;
    public Texture2D escapebackgroundmenu;
    public Texture2D Esckey;
    public Texture2D Esckey1;
    public Texture2D hori_Leftarrow;
    public Texture2D hori_Leftarrow_main;
    public Texture2D hori_Rightarrow;
    public Texture2D hori_Rightarrow_main;
    public Texture2D keyboardcontrolsiOS;
    public Texture2D leftButtonPressedTexture;
    public Texture2D leftButtonTexture;
    public Texture2D Leveldetails;
    public Texture2D levelPreviewImageBg;
    public Texture2D lockimage;
    public Texture2D logoTexture;
    public Texture2D muffinHudMuffinEmptyTexture;
    public Texture2D muffinHudMuffinFilledTexture;
    public Texture2D playerprofileimage;
    public Texture2D playerprofileimage1;
    public Texture2D rightButtonPressedTexture;
    public Texture2D rightButtonTexture;
    public Texture2D starHudStarEmptyTexture;
    public Texture2D starHudStarFilledTexture;
    public Texture2D ver_downarrow;
    public Texture2D ver_uparrow;
    public Texture2D[] coins;
    public Texture2D[] Levels;
    public Texture2D[] speedometertexture;

    public Texture emptyPageTexture;
    public Texture loadingTextG;
    public Texture page1Texture;
    public Texture pagingGreyCircle;
    public Texture pagingWhiteCircle;
    public Texture selectedButtonMarker;

    public GUISkin BackgroundSkin;
    public GUISkin button;
    public GUISkin CarDetailsSkin;
    public GUISkin CarInfoSkin;
    public GUISkin EnterKeySkin;
    public GUISkin GlobalGUISkinNoIconButton;
    public GUISkin guiskin;
    public GUISkin guiSkinAchievementManager;
    public GUISkin loadingtextGUISkin;
    public GUISkin ProfileSkin;
    public GUISkin ski1AlignLeft;
    public GUISkin skiAlignLeft;
    public GUISkin skinColorPicker;

    public GUIStyle pagingLabelStyle;
    public GUIStyle rightButtonStyle;

    public GameObject loadingDisplayGO;
    public GameObject mainMenu3DObjectsContainer;
    public GameObject mainMenu3DObjectsContainer2;
    public GameObject touchControlsContainer;
    public GameObject touchDPadsContainer;
    public GameObject touchPadAccelerate;
    public GameObject touchPadBrake;
    public GameObject touchPadCam1;
    public GameObject touchPadCam2;
    public GameObject touchPadCam3;
    public GameObject touchPadNitro;
    public GameObject touchPadPause;
    public GameObject touchPadRetry;

    public Camera mainCam;
    public Transform target;
    public GUIInertiaList inertiaList;
    public JSONDataHandler jsonDataHandler;
    public MusicManager musicManager;
    public DragRotateObject dragRotateSceneController;
    public MonoBehaviour rotateSceneController;
    public TouchScreenKeyboard keyboard;

    public string[] badWordsList = new string[] { "idiot", "stupid", "crap", "damn" };
    public string[] carbody;
    public string[] carbody1;
    public string[] carchicks;
    public string[] carflames;
    public string[] carinstruction = new string[] { "Level Details", "Controls", "Achievements", "Profiles", "Credits" };
    public string[] carmonsters;
    public string[] carnationalflags;
    public string[] carNumberStickerLabels;
    public string[] cars;
    public string[] cars_suspension;
    public string[] carstripes;
    public string[] carwheel;
    public string[] CustomizeMyCarBodyMenu;
    public string[] CustomizeMyCarMenu;
    public string[] playerprofilename = new string[] { "PlayerProfile0Name", "PlayerProfile1Name", "PlayerProfile2Name", "PlayerProfile3Name", "PlayerProfile4Name", "PlayerProfile5Name", "PlayerProfile6Name", "PlayerProfile7Name", "PlayerProfile8Name", "PlayerProfile9Name" };
    public string[] startmenu = new string[] { "Select Level", "Customize Truck", "Buy Truck", "Settings", "Help", "Quit" };
    public string[] vinylsmenu1;
    public int[] cars_Price = new int[] { 0, 2000, 3000, 4000 };

    public string URL;
    public string URL1;
    public string tablename = string.Empty;
    public string tablename1 = string.Empty;
    public string queryStringTimes = string.Empty;
    public string formText = string.Empty;
    public string formText1 = string.Empty;
    public string leaderboardRankLabels = string.Empty;
    public string leaderboardNameLabels = string.Empty;
    public string leaderboardCountryLabels = string.Empty;
    public string leaderboardTimeLabels = string.Empty;
    public string newsURL = string.Empty;
    public string newsText = string.Empty;
    public string newsTextIfOffline = string.Empty;
    public string newsTextTargetURL = string.Empty;
    public string activationname = string.Empty;
    public string activationserialcode = string.Empty;
    public string playersprofilename = string.Empty;
    public string badWordUsedWarningMessage = "Please choose another name.";
    public string MainMenuState;
    public string previousMenuState;
    public string instructionmenustate;
    public string currentGameMode = "puzzle";

    public WWWForm form;
    public WWWForm form1;

    public Rect achievementWindowRect = new Rect(10, 20, 570, 300);
    public Rect mainMenuNewsTempRect;
    public Rect menuBgRect;
    public Rect pagingCircleRect = new Rect(5f, 300f, 105f, 40f);
    public Vector2 scrollViewVector = Vector2.zero;

    public Resolution[] resolution;
    public Resolution[] resolutions;
    public int resolutioncount;
    public int lastChangedResolutionToIndex;
    public int qualitycount;
    public int temphig1;
    public bool userfullscreen;
    public bool fullscreen;
    public bool alreadyTriggeredChangingScreenRes;
    public bool autoSwitchCamPerspectives;
    public bool autoSwitchCamPerspectivesToggleValue;
    public float Mastervolume;
    public float Musicvolume;
    public float gameplayTimeScaleLocalizedFromBlackbox;

    public bool acceptButtonIsPressed;
    public bool menuEscapeButtonDown;
    public bool returnkey;
    public bool escapekey;
    public bool upArrow;
    public bool downArrow;
    public bool leftArrow;
    public bool rightArrow;
    public bool upkey;
    public bool downkey;
    public bool leftkey;
    public bool rightkey;
    public KeyCode previousCheckKeycode;
    public float lastTimeEnterWasPressed;
    public bool runningOnTouchDevice;

    public bool alreadyTriggeredSwitchToNextScene;
    public bool alreadyTriggeredSwitchToOtherScene;
    public bool activation;
    public bool siteconnect = true;
    public bool siteconnect1 = true;
    public bool inLevel;
    public bool inLevelSelectionMenu;
    public bool inInstructionsMenu;
    public bool inCreditsMenu;
    public bool inSettingsMenu;
    public bool inColorPaletteMenu;
    public bool playerprofilemenu;
    public bool shouldShowAchievementsWindow;
    public bool shouldShowBadWordUsedWarning;
    public bool shouldShowLoadingG;
    public bool loadingtex;
    public bool wasAlreadyInProfileSelectionList;
    public bool carSkinIsEdited;
    public bool instructionmenudisplay;
    public bool rankdisplay;
    public bool globalrankdisplay;
    public int displayprofile;
    public int DuplicateNameCount;
    public int profileselectionroll;
    public int instructionitemrollitem;
    public float creditsrolllitem;

    public float menuOffsetX;
    public float menuOffsetY;
    public float arrowdelay = 0.01f;
    public float timercal;
    public int mainmenuarrow;
    public int mainmenuarrow1;
    public int mainmenuarrow2;
    public int mainmenuarrow3;
    public int mainmenuselectionitem;
    public int mainmenuselectionitemroll;
    public int startbutton2;
    public int startbutton3;
    public int startbutton4;
    public bool startbuttonup;
    public bool startbuttondown;

    public int levelselectionroll;
    public int lastVisitedPage;
    public int previousFramePage;
    public int previouslyLoadedGlobalLeaderboardsForlevelselectionroll = -1;
    public int globalRankingEntriesCount;
    public bool levelButtonCountedPress;
    public bool doneWithPageSwitchingThisMouseUp;
    public UnityScript.Lang.Array levelButtonsPositions = new UnityScript.Lang.Array();
    public float Level2_3;
    public float Level2_4;
    public int page;
    public int totalPages = 4;
    public int totalPagesPuzzleMode = 5;
    public int totalPagesActionMode = 2;
    public int currentPagePuzzleMode;
    public int currentPageActionMode;
    public int targetCurrentPageVar;
    public Vector2 currentSelectedButtonPuzzleMode;
    public Vector2 currentSelectedButtonActionMode;
    public Vector2 targetCurrentSelectedButonnMarkerPos;
    public float pageImageXPos;
    public float targetXPos;
    public float xVelocity = 0.5f;
    public float lastFrameMouseX;
    public float mouseXPosInMouseDownMoment;
    public float mouseXPosInMouseUpMoment;
    public float realtimeOfLastPress;
    public float realtimeOfLastRelease;
    public int pageWidth = 480;
    public int pageWidthHalf = 240;
    public int pagingCircleWidth = 8;
    public int pagingCircleSpacing = 15;
    public bool invertedDragScrolling;
    public bool leftButtonIsPressed;
    public bool rightButtonIsPressed;
    public bool switchPageButtonPressed;
    public int DetailedEventButtonHash = "DetailedEventButton".GetHashCode();
    public float fadeDuration = 0.25f;
    public float initialDelay;
    public float timeLeft = 0.5f;
    public float guiAlpha;
    public float fixedDeltaTime;
    public float previousFrameRealtimeSinceStartup;
    public bool fadeModeIsFadeIn;
    public bool fadeOutActionAlreadyDone;
    public bool fadeInDone;
    public bool fadeOutDone;

    public int changecameratarget;
    public float distance;
    public float height;
    public float heightDamping;
    public float MenuScale;
    public float SecondaryScale;
    public float wantedRotationAngle;
    public float wantedHeight;
    public float currentRotationAngle;
    public float currentHeight;
    public Quaternion currentRotation;
    public bool customcam1;
    public bool customcam2;
    public bool customizeanimation;
    public bool customizeones;
    public bool customizeonesback;
    public bool levelselection;
    public bool Levelselectionones;
    public bool Levelselectiononesback;
    public bool setup;
    public bool setupones;
    public bool setuponesback;

    public int cartemp;
    public int tempcartexture;
    public int chosenCarIndexWhenEnteringMenu;
    public int buycarmenuselectionitemroll;
    public int customizemenuselectionitemroll;
    public int bodyselectionitemroll;
    public int wheelmenuselectionitemroll;
    public int carwheelselection;
    public int vinylsmenuselectionitemroll;
    public int flamemenuselectionitemroll;
    public int Stripemenuselectionitemroll;
    public int monstersmenuselectionitemroll;
    public int chicksmenuselectionitemroll;
    public int nationalflagselectionitemroll;
    public int numbermenuselectionitemroll;
    public int customqualityselectionitemroll;
    public int selectionFlame;
    public int selectionstripe;
    public int previousNotedStripes;
    public int selectionMonsters;
    public int selectionChicks;
    public int selectionnationalflag;

    public int selectionGridInt;
    public int previousNotedSelectedChassisColorGridInt;
    public int temp5;
    public int temp6;
    public int colortemp1;
    public int colortemp2;
    public int colortemp3;
    public int colortemp4;
    public int colortemp5;
    public int colortemp6;
    public Color targetBaseBodyColor;
    public Color previouslyNotedTargetBaseBodyColor;
    public Color targetGlassColor;
    public Color previouslyNotedTargetGlassColor;

    public bool customizeleft;
    public bool customizeright;
    public int speedometerselectionitem;
    public int speedometerselectionitemroll;
    public float speedometercustomizebutton2;
    public float speedometercustomizebutton3;
    public float speedometercustomizebutton4;
    public float speedometerscale;
    public float speedometerscale1;
    public float speedometerscale2;
    public float speed1_1;
    public float speed1_2;
    public float speed1_3;
    public float speed1_4;
    public float speed2_1;
    public float speed2_2;
    public float speed2_3;
    public float speed2_4;
    public float speed3_1;
    public float speed3_2;
    public float speed3_3;
    public float speed3_4;

    public virtual void drawBlackFrameBox()
    {
        if (blackBg == null)
            return;
        GUI.DrawTexture(new Rect(0f, 0f, (float) Screen.width, 64f), blackBg);
        GUI.DrawTexture(new Rect(0f, (float) (Screen.height - 64), (float) Screen.width, 64f), blackBg);
    }

    public virtual void gamesetup(int windowID)
    {
        gamesetup();
    }

    public virtual void levelSelectionPagingVersionStart()
    {
        init();
    }
}
