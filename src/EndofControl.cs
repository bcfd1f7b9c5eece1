/*
 * Runs one race level. When the scene starts it resets the shared Blackbox gameplay state. Update
 * counts the race clock and turns it into a medal tier, the trick methods add points and nitro,
 * and OnGUI draws the HUD, the pause menu and the end-of-level results. A trigger collision on
 * layer 8 ends the level through endLevel, which saves collectibles, money and achievement
 * progress and builds a level-end list on the shared customize_menu_camera controller. That list
 * calls back into the onSelectedItemChange methods, which reload the scene, advance to the next
 * level or leave. The results screen inserts the race time into a five-slot local table kept
 * through Blackbox, fetches two global leaderboards with coroutines, and guards pausing and scene
 * switches with per-press and once-only flags.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class EndofControl : MonoBehaviour 
{
	private Light[] lights;
	public Texture2D sponsorLogoTexture;
	public Texture2D blackBg;
	public Texture2D arrowIcon;
	private string queryStringNews = String.Empty;
	/// <summary>
	/// Query strings for the times and scores requests; guiShowLevelEndResults builds them, and
	/// getInfoScores appends a hash to the scores one before sending.
	/// </summary>
	private string queryStringTimes = String.Empty;
	private string queryStringScores = String.Empty;
	/// <summary>
	/// Seconds between Start and endLevel; endLevel ignores the finish trigger while this is under
	/// 10 and sends its floored value in the score payload.
	/// </summary>
	private float levelPlayTime;
	private float levelPlayTimeOffset;
	/// <summary>
	/// Sum of trick points this run from both trick slots; shown on the HUD as Score, submitted to
	/// the scores leaderboard and included in the request hash.
	/// </summary>
	private float pointsThisLevel;
	/// <summary>
	/// Number of entries parsed from each global leaderboard reply; it sizes the scroll content at
	/// 22 pixels per entry, counting at most 300 entries.
	/// </summary>
	private int globalTimeRankingEntriesCount;
	private int globalScoreRankingEntriesCount;
	/// <summary>
	/// Time.time when each trick label slot was last filled; OnGUI fades that label out between 3
	/// and 4 seconds later and clears its show flag after 5.
	/// </summary>
	private float trickDisplay1OffsetTime;
	private float trickDisplay2OffsetTime;
	private bool shouldShowTrickDisplay1;
	private bool shouldShowTrickDisplay2;
	private string trick1LabelTrickName = String.Empty;
	private float trick1LabelTrickPoints;
	private string trick2LabelTrickName = String.Empty;
	private float trick2LabelTrickPoints;
	/// <summary>
	/// When true, addNDisplayTrickscore2 multiplies a trick's nitro fill by five;
	/// addNDisplayTrickscore does not read it.
	/// </summary>
	private bool isRunningOnMobile;
	private float levelEndButtonMenuOffsetX;
	private float levelEndButtonMenuOffsetY;
	private float levelEndLocalScoresMenuOffsetX;
	private float levelEndLocalScoresMenuOffsetY;
	private float levelEndGlobalScoresMenuOffsetX;
	private float levelEndGlobalScoresMenuOffsetY;
	/// <summary>
	/// Time.time when playtimesound flashed the glow; Update restores the start glow three seconds
	/// later and resets this to 0, which means no flash is pending.
	/// </summary>
	private float lastGlowEnableTime;
	/// <summary>
	/// Set once a scene load has been requested; OnGUI and drawBlackFrameBox stop drawing, and most
	/// load paths test it so a held button cannot call Application.LoadLevel twice.
	/// </summary>
	private bool alreadyTriggeredSwitchToOtherScene;
	private GlowEffect glow;
	/// <summary>
	/// Glow state captured in Start and put back by resetGlow, onPlayerRespawn, Update and
	/// playtimesound after a flash.
	/// </summary>
	private float glowInitIntensity;
	private bool glowEnabledAtStart;
	public Texture2D switchCamButtonsHudTexture;
	private Joystick CamSwitchingPad1;
	private Joystick CamSwitchingPad2;
	private Joystick CamSwitchingPad3;
	private Joystick PauseButtonPad;
	private Joystick RetryButtonPad;
	[HideInInspector]
	public Car car;
	public Texture2D pauseButtonTexture;
	public Texture2D retryButtonTexture;
	public JSONDataHandler jsonDataHandler;
	public Texture2D Esckey1;
	[HideInInspector]
	public bool lastTriggeredCheckpointWasAtStartPole;
	/// <summary>
	/// Latched from Input in Update and read by OnGUI, where a MenuEscape press unpauses the game.
	/// </summary>
	private bool menuEscapeButtonDown;
	private customize_menu_camera globalMenuController;
	public AudioClip buttonPressSfx;
	private Rect achievementWindowRect = new Rect(10, 20, 570, 300);
	/// <summary>
	/// Pause sub-menu flags. While either is set, the pause list is hidden, OnGUI draws the back
	/// button, and triggerUnPause closes the sub-menu instead of resuming play.
	/// </summary>
	private bool shouldShowAchievementsWindow;
	private bool shouldShowLevelSelectionMenu;
	[HideInInspector]
	public bool muffinIndex0Collected;
	[HideInInspector]
	public bool muffinIndex1Collected;
	[HideInInspector]
	public bool muffinIndex2Collected;
	public Texture2D muffinHudMuffinEmptyTexture;
	public Texture2D muffinHudMuffinFilledTexture;
	private Joystick speedUpTouchPad;
	private Joystick slowDownTouchPad;
	private Joystick nitroTouchPad;
	public Texture2D starHudStarEmptyTexture;
	public Texture2D starHudStarFilledTexture;
	public Texture2D carBackground;
	private bool upArrowDown;
	private bool downArrowDown;
	[HideInInspector]
	public float lastNotedTime;
	[HideInInspector]
	public float raceStartOffsetTime;
	/// <summary>
	/// Once set, OnGUI stops after the sub-menu checks, and the level-end and main-menu handlers
	/// skip starting another scene change.
	/// </summary>
	private bool alreadyTriggeredSwitchToNextScene;
	public Texture2D timerBg;
	public Texture2D blackTexture;
	public GameObject loadingDisplayGO;
	[HideInInspector]
	public float displayCheckpointLabelTimeLeft;
	[HideInInspector]
	public bool playerIsInDeepIcyWater;
	[HideInInspector]
	public float breathingAirLeftAmount = 100;
	[HideInInspector]
	public int previousFrameBreathingAirLeftAmount;
	public AudioClip win;
	public AudioClip levelWinSfxSecondary;
	public AudioClip Lost;
	private object nexlevel;
	public bool endofcontrol = true;
	/// <summary>
	/// Stays true until endLevel passes its ten-second check or Update ends an hour-long run;
	/// OnTriggerEnter ends the level only while it is true, so the finish fires once.
	/// </summary>
	public bool oness = true;
	/// <summary>
	/// Per-press latches, set when pause or unpause fires and cleared at the end of OnGUI once
	/// Pause is up. GetButton stays true while held, so without them one press would toggle the
	/// pause repeatedly.
	/// </summary>
	private bool triggeredPauseThisFrame;
	private bool triggeredUnPauseThisFrame;
	private string time3;
	private string time2;
	private string time1;
	public AudioClip timersound;
	public AudioClip timersound1;
	/// <summary>
	/// Re-arm flags for the two timer sounds. Both share playsoundtimer, which gains 2*deltaTime
	/// per call and re-arms them once it passes 2.
	/// </summary>
	private bool playsound = true;
	private bool playsound1 = true;
	private float playsoundtimer;
	private int playsoundcount;
	/// <summary>
	/// One-shot flags so rankingdisplay plays timersound1 once each when the third, second and
	/// first medal times are passed.
	/// </summary>
	private bool ones = true;
	private bool twos = true;
	private bool threes = true;
	public Camera Screencamera;
	public CameraFollowing Screencamera1;
	public int temp4;
	public Texture2D[] backgroundimage4;
	public Texture2D backgroundimage3;
	public Texture2D[] backgroundimage5;
	public Texture2D backgroundimage6;
	private float waitloop;
	private float waitloop1;
	/// <summary>
	/// Counter swept between 1 and 98, one step per arrow call; the direction is held in
	/// backgoundimageroll4roll.
	/// </summary>
	private int backgoundimageroll4;
	private bool backgoundimageroll4roll = true;
	/// <summary>
	/// Pixel offsets for the up and down arrow images; set to 15 on a press and stepped back toward
	/// 0 on each menu draw call.
	/// </summary>
	private int mainmenuarrow;
	private int mainmenuarrow1;
	/// <summary>
	/// Subtracted before an int cast, so (int)(15-0.01) gives 14: each call lowers the offset by
	/// one until it reaches 0, where (int)(-0.01) is 0 again and it stays.
	/// </summary>
	private float arrowdelay = 0.01f;
	public int menuPosition1;
	public int menuPosition2;
	public int menuPosition3;
	public int menuPosition4;
	public Texture2D backgroundimage1;
	public Texture2D backgroundimage1Flipped;
	public Texture2D[] backtomainmenu;
	public Texture2D[] restart;
	public Texture2D[] nextlevel;
	public Texture2D[] Continue;
	public GUISkin button;
	public GUISkin buttonRetina;
	private bool downkey;
	private bool upkey;
	/// <summary>
	/// Keyboard selection in the pause list, held as 0 or a negative number; Menu1[Abs(value)] is
	/// the highlighted item, so 0 is Continue and -3 is Achievements. The fields ending in 1 hold
	/// the level-end menu selection, which the list callbacks store as a non-negative index.
	/// </summary>
	private int mainmenuselectionitem;
	private int mainmenuselectionitem1;
	private int mainmenuselectionitemroll;
	private int mainmenuselectionitemroll1;
	private int backtomainmenubutton;
	private bool entername = true;
	public Texture2D excapebackgroundmenu;
	/// <summary>
	/// Edge latch for MenuEnter: set when a choice runs and cleared once MenuEnter is up, so
	/// holding the button triggers a single choice.
	/// </summary>
	private bool returnkey;
	private int entercount;
	private string playernametemp1;
	private string playernametemp2;
	/// <summary>
	/// True until playerscores records into playerrank the first slot it writes; later slots in the
	/// same pass only move older entries down.
	/// </summary>
	private bool enableranking = true;
	/// <summary>
	/// Medal tier from the race time: 1 at or under the first target, 2 at or under the second, 3
	/// at or under the third, 4 beyond. playerscores reuses this field to carry a displaced entry's
	/// medal down the table.
	/// </summary>
	public int medal = 1;
	/// <summary>
	/// Copy of medal taken in Update, before playerscores can change medal. It drives the bonuses,
	/// the gold achievement and the coins icon on the results screen.
	/// </summary>
	private int earnedMedal = 1;
	private string displaytime;
	public Texture2D[] LevelAccomplished;
	/// <summary>
	/// 0 when the time is within the third target and 1 otherwise; endLevel copies it into
	/// Blackbox.levelCompleted, where 0 takes the win path.
	/// </summary>
	public int levelcompleted;
	private int playersrank;
	/// <summary>
	/// Medal of the entry pushed out of a slot during playerscores, carried into the next slot.
	/// </summary>
	private int displacedMedal;
	/// <summary>
	/// Medal ranks read in Start and passed to Blackbox.setRankPlayersNum while the results screen
	/// draws.
	/// </summary>
	private int players1rank = 3;
	private int players2rank = 3;
	private int players3rank = 3;
	private int players4rank = 3;
	private int players5rank = 3;
	private bool keyboardreset = true;
	public Texture2D escapebar;
	public Texture2D background1;
	/// <summary>
	/// True while the first, second and third medal targets can still be reached; rankingdisplay
	/// draws the coin and target time only for those.
	/// </summary>
	private bool rank1 = true;
	private bool rank2 = true;
	private bool rank3 = true;
	/// <summary>
	/// Blackbox keys for the local five-slot table. Start prefixes them with the loaded scene name,
	/// so each level keeps its own table.
	/// </summary>
	private string player1;
	private string player2;
	private string player3;
	private string player4;
	private string player5;
	private string player1name;
	private string player2name;
	private string player3name;
	private string player4name;
	private string player5name;
	private string player1rank;
	private string player2rank;
	private string player3rank;
	private string player4rank;
	private string player5rank;
	private string player1score;
	private string player2score;
	private string player3score;
	private string player4score;
	private string player5score;
	private bool fail = true;
	/// <summary>
	/// Slot (1 to 5) where this run's time landed, or 0 if it did not enter; guiShowLevelEndResults
	/// writes the profile name into that slot.
	/// </summary>
	private int playerrank;
	/// <summary>
	/// Race time as minutes*100+seconds, so 2:35 is 235. playerscores overwrites playerscore as it
	/// carries displaced times, while playerscorerank keeps the run's value for medals and
	/// submission.
	/// </summary>
	private int playerscore;
	private int playerscorerank;
	private string playername = "Player's Name";
	private int checktime;
	private int checktime1;
	private int[] score = new int[5];
	/// <summary>
	/// Pause list items; the indexes match onSelectedItemChangePauseMenuMobile, from 0 Continue to
	/// 5 More Games.
	/// </summary>
	private string[] Menu1 = new string[]{"Continue", "Restart", "Select Level", "Achievements", "Back To Main Menu", "More Games"};
	/// <summary>
	/// Level-end list when a following level exists; the indexes match
	/// onSelectedItemChangeLevelEndMenuWithNextLevelOption.
	/// </summary>
	private string[] Menu2 = new string[]{"Next Level", "Restart", "Back To Main Menu", "More Games"};
	/// <summary>
	/// Level-end list without a next level; the indexes match
	/// onSelectedItemChangeLevelEndMenuWithoutNextLevelOption.
	/// </summary>
	private string[] Menu3 = new string[]{"Restart", "Back To Main Menu"};
	public bool pressedEsc;
	public float temp1 = 30f;
	public float temp2 = 30f;
	/// <summary>
	/// Race minutes; Update ends the run as a loss once this passes 59.
	/// </summary>
	public int gametimemintes;
	public int gametimemintes1;
	[HideInInspector]
	public int gametimemintes2;
	[HideInInspector]
	public int gametimemintes3;
	public bool counter;
	private bool startcounter = true;
	private bool pressedEsc1;
	private bool pressedEsc2;
	private bool disableescape;
	/// <summary>
	/// Whole seconds of the current minute, taken from gametime1, which Update lowers by 60
	/// whenever the seconds pass 59.
	/// </summary>
	public int gametime;
	public float gametime1;
	public bool temp = true;
	public GUISkin guiskin;
	public GUISkin guiskinCenteredText;
	public bool startgame;
	public bool displayinfo;
	public GUISkin skinScoreTable;
	public GUISkin skiAlignLeft;
	public GUISkin skinRanking;
	public GUISkin ski1AlignLeft;
	public GUISkin skinGlobalAccent;
	private bool customizeleft;
	private bool customizeright;
	/// <summary>
	/// Y offsets of the three rolling menu labels. They rest at 135, 185 and 235, jump 50 pixels
	/// off on a press, and slide back by timercal per draw call.
	/// </summary>
	private int menubutton1 = 135;
	private int menubutton2 = 185;
	private int menubutton3 = 235;
	/// <summary>
	/// Slide step in pixels, set in FixedUpdate to deltaTime*200. There deltaTime is the fixed
	/// step, so a step of 0.02 seconds gives 4.
	/// </summary>
	public float timercal;
	private bool onestimestart = true;
	public Texture2D[] coins;
	/// <summary>
	/// Saved money read in Start; endLevel adds the run's earnings to it once, guarded by
	/// dollerones, and saves the total.
	/// </summary>
	private int playerdoller;
	private bool dollerones = true;
	public Texture2D dollarBG;
	/// <summary>
	/// Set when the run ends; FixedUpdate then keeps the game-over state set and OnGUI hides the
	/// pause button.
	/// </summary>
	private bool endthegame;
	private string nex_time1_string = String.Empty;
	private string nex_time2_string = String.Empty;
	private string nex_time3_string = String.Empty;
	/// <summary>
	/// Target times parsed from the LevelInfo strings as digits without the colon ("01:45" becomes
	/// 145); the _timer values are 10 lower and mark where the warning beeps start.
	/// </summary>
	private float nex_time1_timer;
	private float nex_time2_timer;
	private float nex_time3_timer;
	private float nex_time1;
	private float nex_time2;
	private float nex_time3;
	/// <summary>
	/// Scene name of the following level, empty on the last level; pushed to Blackbox in Start and
	/// on every Update.
	/// </summary>
	private string nextlevelname = String.Empty;
	public AudioClip buttonsound;
	/// <summary>
	/// Cleared when Next Level is chosen, so a later Restart choice no longer reloads the scene.
	/// </summary>
	public bool restartlevel = true;
	/// <summary>
	/// Makes guiShowLevelEndResults, which runs on every OnGUI call, call playerscores once.
	/// </summary>
	private bool playerscoresones = true;
	private string formText = String.Empty;
	/// <summary>
	/// Column texts for the global tables, one entry per line. The coroutines fill them and the
	/// results screen draws them side by side in scroll views so the rows line up.
	/// </summary>
	private string leaderboardTimeRankLabels = String.Empty;
	private string leaderboardTimeNameLabels = String.Empty;
	private string leaderboardTimeCountryLabels = String.Empty;
	private string leaderboardTimeTimeLabels = String.Empty;
	private string leaderboardScoreRankLabels = String.Empty;
	private string leaderboardScoreNameLabels = String.Empty;
	private string leaderboardScoreCountryLabels = String.Empty;
	private string leaderboardScoreScoreLabels = String.Empty;
	private Rect textrect = new Rect(10, 150, 500, 500);
	public string URL = "http://www.game-backend.example/STATIC/games/MonsterTruckHero/Serve_Side_Script.php";
	public WWWForm form;
	public WWWForm scoreForm;
	/// <summary>
	/// Lets the results screen start both leaderboard coroutines once.
	/// </summary>
	private bool siteconnect = true;
	public Vector2 scrollViewVector = Vector2.zero;
	public Vector2 scrollViewScoresVector = Vector2.zero;
	public string tablename = String.Empty;
	/// <summary>
	/// Level number as text (levelId+1), used in the score payload; tablename holds the same number
	/// with a Level prefix for the times request.
	/// </summary>
	private string scoreTableNamePart = String.Empty;
	public Texture mousecursor;
	private LevelInfo curLevelInfo;
	/// <summary>
	/// Time scale captured in Awake. Pausing sets Time.timeScale to 0, and every unpause, restart
	/// and scene switch restores it to this value.
	/// </summary>
	private float gameplayTimeScaleLocalizedFromBlackbox;

	/// <summary>
	/// Looks up the trick number in the table, tops up nitro and shows the result in the lower
	/// trick label slot. Numbers outside 1 to 25 leave the name null, the points 0 and the fill 0,
	/// yet the slot is still shown. Trick 24 gives a fill of 2; every other listed trick gives 1.
	/// </summary>
	public virtual void addNDisplayTrickscore( int targetTrickNum ) {
		string trickName = null;
		float pointsForThisTrick = 0;
		float muffinFillAmountForThisTrick = 0;
		
		switch( targetTrickNum ){
			case 1:	  trickName = "NICE LANDING!";						pointsForThisTrick = 25;  muffinFillAmountForThisTrick = 1;		break;
			case 2:	  trickName = "GREAT LANDING!";						pointsForThisTrick = 75;  muffinFillAmountForThisTrick = 1;		break;
			case 3:	  trickName = "PERFECT LANDING!";					pointsForThisTrick = 125;  muffinFillAmountForThisTrick = 1;		break;
			case 4:	  trickName = "AIR";									pointsForThisTrick = 50;  muffinFillAmountForThisTrick = 1;		break;
			case 5:	  trickName = "BIG AIR!";							pointsForThisTrick = 150;  muffinFillAmountForThisTrick = 1;		break;
			case 6:	  trickName = "MONSTER DIVE!";						pointsForThisTrick = 200;  muffinFillAmountForThisTrick = 1;		break;
			case 7:	  trickName = "FLIP!";								pointsForThisTrick = 400;  muffinFillAmountForThisTrick = 1;		break;
			case 8:	  trickName = "BACKFLIP";							pointsForThisTrick = 400;  muffinFillAmountForThisTrick = 1;		break;
			case 9:	  trickName = "WACKY BACK WHEELIE!";					pointsForThisTrick = 5;  muffinFillAmountForThisTrick = 1;		break;
			case 10:  trickName = "NICE BACK WHEELIE!";					pointsForThisTrick = 50;  muffinFillAmountForThisTrick = 1;		break;
			case 11:  trickName = "BIG BACK WHEELIE!";					pointsForThisTrick = 100;  muffinFillAmountForThisTrick = 1;		break;
			case 12:  trickName = "HUGE BACK WHEELIE!";					pointsForThisTrick = 200;  muffinFillAmountForThisTrick = 1;		break;
			case 13:  trickName = "MONSTER BACK WHEELIE!";				pointsForThisTrick = 400;  muffinFillAmountForThisTrick = 1;		break;
			case 14:  trickName = "GREETS TO THE CLOUDS BACK WHEELIE!";	pointsForThisTrick = 800;  muffinFillAmountForThisTrick = 1;		break;
			case 15:  trickName = "WACKY FRONT WHEELIE!";				pointsForThisTrick = 5;  muffinFillAmountForThisTrick = 1;		break;
			case 16:  trickName = "NICE FRONT WHEELIE!";					pointsForThisTrick = 50;  muffinFillAmountForThisTrick = 1;		break;
			case 17:  trickName = "BIG FRONT WHEELIE!";					pointsForThisTrick = 100;  muffinFillAmountForThisTrick = 1;		break;
			case 18:  trickName = "HUGE FRONT WHEELIE!";					pointsForThisTrick = 200;  muffinFillAmountForThisTrick = 1;		break;
			case 19:  trickName = "MONSTER FRONT WHEELIE!";				pointsForThisTrick = 400;  muffinFillAmountForThisTrick = 1;		break;
			case 20:  trickName = "GREETS TO THE CLOUDS FRONT WHEELIE!";	pointsForThisTrick = 800;  muffinFillAmountForThisTrick = 1;		break;
			case 21:  trickName = "";				pointsForThisTrick = 1;  muffinFillAmountForThisTrick = 1;		break;
			case 22:  trickName = "NICE, 90!°";							pointsForThisTrick = 100;  muffinFillAmountForThisTrick = 1;		break;
			case 23:  trickName = "WELL, 180°!";							pointsForThisTrick = 180;  muffinFillAmountForThisTrick = 1;		break;
			case 24:  trickName = "SMASHER!";							pointsForThisTrick = 200;  muffinFillAmountForThisTrick = 2;		break;
			case 25:  trickName = "";				pointsForThisTrick = 1;  muffinFillAmountForThisTrick = 1;		break;
		}
		
		// Nitro is capped at Blackbox's maximum: with a maximum of 10 and a current value of 9.5,
		// adding 1 stores 10, not 10.5.
		Blackbox.gameplayCurrentPowerBoosterValue = Mathf.Min( Blackbox.maximumAmountOfNitroOneCanGet, Blackbox.gameplayCurrentPowerBoosterValue+muffinFillAmountForThisTrick );
		
		// Resetting the fade clock here makes the label fully opaque again even if the slot was
		// still showing an older trick.
		trickDisplay1OffsetTime = Time.time;
		trick1LabelTrickName = trickName;
		trick1LabelTrickPoints = pointsForThisTrick;
		pointsThisLevel += pointsForThisTrick;
		shouldShowTrickDisplay1 = true;
	}
	
	/// <summary>
	/// Same table and scoring as addNDisplayTrickscore, but fills the second label slot, drawn 50
	/// pixels above the first, so two tricks can show at once. The fill is multiplied by five when
	/// isRunningOnMobile is set, before the cap applies.
	/// </summary>
	public virtual void addNDisplayTrickscore2( int targetTrickNum ) {
		string trickName = null;
		float pointsForThisTrick = 0;
		float muffinFillAmountForThisTrick = 0;
		
		switch( targetTrickNum ){
			case 1:	  trickName = "NICE LANDING!";						pointsForThisTrick = 25;  muffinFillAmountForThisTrick = 1;		break;
			case 2:	  trickName = "GREAT LANDING!";						pointsForThisTrick = 75;  muffinFillAmountForThisTrick = 1;		break;
			case 3:	  trickName = "PERFECT LANDING!";					pointsForThisTrick = 125;  muffinFillAmountForThisTrick = 1;		break;
			case 4:	  trickName = "AIR";									pointsForThisTrick = 50;  muffinFillAmountForThisTrick = 1;		break;
			case 5:	  trickName = "BIG AIR!";							pointsForThisTrick = 150;  muffinFillAmountForThisTrick = 1;		break;
			case 6:	  trickName = "MONSTER DIVE!";						pointsForThisTrick = 200;  muffinFillAmountForThisTrick = 1;		break;
			case 7:	  trickName = "FLIP!";								pointsForThisTrick = 400;  muffinFillAmountForThisTrick = 1;		break;
			case 8:	  trickName = "BACKFLIP";							pointsForThisTrick = 400;  muffinFillAmountForThisTrick = 1;		break;
			case 9:	  trickName = "WACKY BACK WHEELIE!";					pointsForThisTrick = 5;  muffinFillAmountForThisTrick = 1;		break;
			case 10:  trickName = "NICE BACK WHEELIE!";					pointsForThisTrick = 50;  muffinFillAmountForThisTrick = 1;		break;
			case 11:  trickName = "BIG BACK WHEELIE!";					pointsForThisTrick = 100;  muffinFillAmountForThisTrick = 1;		break;
			case 12:  trickName = "HUGE BACK WHEELIE!";					pointsForThisTrick = 200;  muffinFillAmountForThisTrick = 1;		break;
			case 13:  trickName = "MONSTER BACK WHEELIE!";				pointsForThisTrick = 400;  muffinFillAmountForThisTrick = 1;		break;
			case 14:  trickName = "GREETS TO THE CLOUDS BACK WHEELIE!";	pointsForThisTrick = 800;  muffinFillAmountForThisTrick = 1;		break;
			case 15:  trickName = "WACKY FRONT WHEELIE!";				pointsForThisTrick = 5;  muffinFillAmountForThisTrick = 1;		break;
			case 16:  trickName = "NICE FRONT WHEELIE!";					pointsForThisTrick = 50;  muffinFillAmountForThisTrick = 1;		break;
			case 17:  trickName = "BIG FRONT WHEELIE!";					pointsForThisTrick = 100;  muffinFillAmountForThisTrick = 1;		break;
			case 18:  trickName = "HUGE FRONT WHEELIE!";					pointsForThisTrick = 200;  muffinFillAmountForThisTrick = 1;		break;
			case 19:  trickName = "MONSTER FRONT WHEELIE!";				pointsForThisTrick = 400;  muffinFillAmountForThisTrick = 1;		break;
			case 20:  trickName = "GREETS TO THE CLOUDS FRONT WHEELIE!";	pointsForThisTrick = 800;  muffinFillAmountForThisTrick = 1;		break;
			case 21:  trickName = "";				pointsForThisTrick = 1;  muffinFillAmountForThisTrick = 1;		break;
			case 22:  trickName = "NICE, 90!°";							pointsForThisTrick = 100;  muffinFillAmountForThisTrick = 1;		break;
			case 23:  trickName = "WELL, 180°!";							pointsForThisTrick = 180;  muffinFillAmountForThisTrick = 1;		break;
			case 24:  trickName = "SMASHER!";							pointsForThisTrick = 200;  muffinFillAmountForThisTrick = 2;		break;
			case 25:  trickName = "";				pointsForThisTrick = 1;  muffinFillAmountForThisTrick = 1;		break;
		}
		
		if( isRunningOnMobile )						
			muffinFillAmountForThisTrick *= 5;
			
		Blackbox.gameplayCurrentPowerBoosterValue = Mathf.Min( Blackbox.maximumAmountOfNitroOneCanGet, Blackbox.gameplayCurrentPowerBoosterValue+muffinFillAmountForThisTrick );
			
		trickDisplay2OffsetTime = Time.time;
		trick2LabelTrickName = trickName;
		trick2LabelTrickPoints = pointsForThisTrick;
		pointsThisLevel += pointsForThisTrick;
		shouldShowTrickDisplay2 = true;
	}

	/// <summary>
	/// Draws 64-pixel black bars across the top and bottom edges. It draws nothing once this object
	/// or the menu controller has started a scene change, so the bars do not cover the loading
	/// display.
	/// </summary>
	public virtual void drawBlackFrameBox() {
		if( alreadyTriggeredSwitchToOtherScene || (globalMenuController && globalMenuController.alreadyTriggeredSwitchToOtherScene)  )
			return;
		
		var distFromBorderOffsetX = 0;		
		// draw black frame
		GUI.DrawTexture (new Rect (distFromBorderOffsetX, 0, Screen.width, 64), blackBg);
		GUI.DrawTexture (new Rect (distFromBorderOffsetX, Screen.height-64, Screen.width, 64), blackBg);
	}

	/// <summary>
	/// Hides the whole touch container when disabled. When enabled, it lays out brake, accelerate
	/// and nitro for the chosen touch scheme and then activates every pad; globalMenuController
	/// must be set. Each pixelInset edit copies the Rect, changes one field and writes it back,
	/// because Rect is a struct and the property returns a copy.
	/// </summary>
	public virtual void setTouchpadsEnabled( bool enabled ){
		if( !enabled ){
			globalMenuController.touchControlsContainer.SetActiveRecursively( false );
			return;
		}

		Rect inset;
		// In the classic layout the pads are anchored at viewport x 1, the right edge, and
		// negative inset x values place them to its left. The D-pad container is hidden while they
		// move and shown again after.
		if( Blackbox.currentTouchControlsType == Blackbox.TouchControlsType.ClassicdPad) {
			
			globalMenuController.touchControlsContainer.SetActiveRecursively(false);
			globalMenuController.touchDPadsContainer.SetActiveRecursively( false );
			globalMenuController.touchPadBrake.transform.position = new Vector3(1,0,0);
			inset = globalMenuController.touchPadBrake.guiTexture.pixelInset;
			inset.x = -320.44f;
			globalMenuController.touchPadBrake.guiTexture.pixelInset = inset;
			inset = globalMenuController.touchPadBrake.guiTexture.pixelInset;
			inset.y = 23;
			globalMenuController.touchPadBrake.guiTexture.pixelInset = inset;
			
			inset = globalMenuController.touchPadAccelerate.guiTexture.pixelInset;
			inset.x = -169.13f;
			globalMenuController.touchPadAccelerate.guiTexture.pixelInset = inset;
			inset = globalMenuController.touchPadAccelerate.guiTexture.pixelInset;
			inset.y = 21;
			globalMenuController.touchPadAccelerate.guiTexture.pixelInset = inset;
			
			globalMenuController.touchPadAccelerate.transform.position = new Vector3(1,0,0);
			
			inset = globalMenuController.touchPadNitro.guiTexture.pixelInset;
			inset.y = 206;
			globalMenuController.touchPadNitro.guiTexture.pixelInset = inset;
			globalMenuController.touchDPadsContainer.SetActiveRecursively( true );
			globalMenuController.touchPadBrake.transform.position = new Vector3(1,0,0);
		} else {
			// Other layouts anchor the brake at the viewport origin, put the brake and accelerate
			// insets at y 0, and put nitro at 125.
			globalMenuController.touchPadBrake.transform.position = new Vector3(0,0,0);
			inset = globalMenuController.touchPadBrake.guiTexture.pixelInset;
			inset.x = -41.92f;
			globalMenuController.touchPadBrake.guiTexture.pixelInset = inset;
			inset = globalMenuController.touchPadBrake.guiTexture.pixelInset;
			inset.y = 0;
			globalMenuController.touchPadBrake.guiTexture.pixelInset = inset;
			inset = globalMenuController.touchPadAccelerate.guiTexture.pixelInset;
			inset.y = 0;
			globalMenuController.touchPadAccelerate.guiTexture.pixelInset = inset;
			inset = globalMenuController.touchPadNitro.guiTexture.pixelInset;
			inset.y = 125;
			globalMenuController.touchPadNitro.guiTexture.pixelInset = inset;
		}
		globalMenuController.touchPadRetry.SetActiveRecursively( true );
		globalMenuController.touchPadCam1.SetActiveRecursively( true );
		globalMenuController.touchPadCam2.SetActiveRecursively( true );
		globalMenuController.touchPadCam3.SetActiveRecursively( true );
		globalMenuController.touchPadBrake.SetActiveRecursively( true );
		globalMenuController.touchPadAccelerate.SetActiveRecursively( true );
		globalMenuController.touchPadNitro.SetActiveRecursively( true );
		globalMenuController.touchPadPause.SetActiveRecursively( true );
	}
	
	/// <summary>
	/// Stores the respawn point in Blackbox. x and y are overwritten, but z only grows: with a
	/// stored z of 50, a checkpoint at z 40 keeps 50 while x and y change. The start pole shows no
	/// checkpoint label; any other checkpoint sets the label counter to 15.
	/// </summary>
	public virtual void triggerCheckpoint( float targetX, float targetY, float targetZ, bool isStartPoleCheckpoint ) {
		if( isStartPoleCheckpoint ) {
			lastTriggeredCheckpointWasAtStartPole = true;
		} else {
			displayCheckpointLabelTimeLeft = 15;
			lastTriggeredCheckpointWasAtStartPole = false;
		}

		Blackbox.uni_check_x = targetX;
		Blackbox.uni_check_y = targetY;
		if( Blackbox.uni_check_z < targetZ )
			Blackbox.uni_check_z=targetZ;
		// Update reads this flag: a retry press before any checkpoint makes it return early.
		Blackbox.gameplayAlreadyTriggeredACheckpoint = 1;
	}
	
	/// <summary>
	/// Forwards the application quit event to PlayerPrefsEvolved.
	/// </summary>
	public virtual void OnApplicationQuit(){ 
		PlayerPrefsEvolved.OnApplicationQuit();
	}

	public virtual void onMoreGamesButtonClick() {
		Application.OpenURL( Blackbox.moreGamesButtonLink );
	}

	/// <summary>
	/// Marks the level beaten and, the first time a gold is earned here, records the gold medal and
	/// advances its achievement. The beaten-levels count and its achievements advance only while
	/// the next level's made flag is not 1. Callers set that flag right after this call, so
	/// repeated calls from per-frame GUI code count the level once. The last achievement moves only
	/// once the count reaches 25.
	/// </summary>
	private void increaseNumberOfLevelsBeaten() {
		Blackbox.setCurrentLevelBeaten( 1 );
		if( Blackbox.getGoldMedalInLevelCollected(curLevelInfo.levelId) != 1 && earnedMedal == 1 ) {
			if( curLevelInfo != null && curLevelInfo.levelId >= 0) {
				Blackbox.setGoldMedalInLevelCollected( curLevelInfo.levelId, 1 );
			}
			Blackbox.setCollectedGoldMedalForThisLevelForTheFirstTimeThisPlaythrough( 1 );
			AchievementManager.Instance.IncrementProgress( (int) AchievementManager.AchievID.ID_TROPHYS_PODIUM, 1 );
		}
		
		if( Blackbox.getLevelByNameMade(Blackbox.getNextLevelName())!=1)
		{
			if( Blackbox.getCurrentLevelBeaten() == 0 ){
				Blackbox.setCurrentLevelBeaten( 0 );
			}
			Blackbox.setNumberOfLevelsBeaten( Blackbox.getNumberOfLevelsBeaten()+1);
			AchievementManager.Instance.IncrementProgress( (int) AchievementManager.AchievID.ID_CHECKERED_LAND, 1 );
			AchievementManager.Instance.IncrementProgress( (int) AchievementManager.AchievID.ID_DECATHLON, 1 );
			AchievementManager.Instance.IncrementProgress( (int) AchievementManager.AchievID.ID_LANDFILL, 1 );
			if( Blackbox.getNumberOfLevelsBeaten() >= 25 ) {
				AchievementManager.Instance.IncrementProgress( (int) AchievementManager.AchievID.ID_MASTER_OF_MTH_UNIVERSE, 1 );
			}
		}
	}
	
	/// <summary>
	/// Puts the glow back to the enabled state and intensity captured in Start.
	/// </summary>
	public virtual void resetGlow() {
		glow.enabled = glowEnabledAtStart;
		glow.glowIntensity = glowInitIntensity;
	}
	
	/// <summary>
	/// Clears the nitro, the checkpoint label and both trick labels for a respawn. It sets
	/// emitTimer to 40 on each Power_Booster and Power_Booster1 whose emite flag is set, then
	/// restores the start glow.
	/// </summary>
	public virtual void onPlayerRespawn () {
		Blackbox.gameplayCurrentPowerBoosterValue = 0;
		displayCheckpointLabelTimeLeft = 0;
		shouldShowTrickDisplay1 = false;
		shouldShowTrickDisplay2 = false;
		var pb = FindObjectsOfType(typeof(Power_Booster)) as Power_Booster[];
		
		for ( var pbIdx = 0; pbIdx < pb.Length; pbIdx++ ) {
			if( pb[pbIdx].emite ) {
				pb[pbIdx].emitTimer = 40;
			}
		}
		
		var pb1 = FindObjectsOfType(typeof(Power_Booster1)) as Power_Booster1[];
		for ( var pbIdx = 0; pbIdx < pb1.Length; pbIdx++ ) {
			if( pb1[pbIdx].emite ) {
				pb1[pbIdx].emitTimer = 40;
			}
		}
		
		glow.enabled = glowEnabledAtStart;
		glow.glowIntensity = glowInitIntensity;
	}

	/// <summary>
	/// Resolves the shared menu controller and touch pads, resets the Blackbox gameplay state for a
	/// fresh run, builds the per-level leaderboard keys, parses the three target times and finds
	/// the glow effect. Awake must run first, since it fills Blackbox.LevelInfoList when empty and
	/// this method indexes that list.
	/// </summary>
	public virtual void Start() {
		if (globalMenuController==null)
			globalMenuController = FindObjectOfType(typeof(customize_menu_camera)) as customize_menu_camera;
		if( globalMenuController != null )
			globalMenuController.inertiaList.enabled = false;
		
		Blackbox.setAutoSwitchCamPerspectivesEnabledOnlyForThisLevel( true );
		
		levelPlayTimeOffset = Time.time;
		
		if( globalMenuController ) {
			globalMenuController.alreadyTriggeredSwitchToNextScene = false;
			globalMenuController.hideLoadingDisplay();
			globalMenuController.alreadyTriggeredSwitchToOtherScene = false;
			globalMenuController.alreadyTriggeredSwitchToNextScene = false;
		}
		// Each pad is optional: Find returns null when the scene lacks it and the field stays
		// null; endLevel checks the drive pads before hiding them.
		if( GameObject.Find("CamSwitchingPad1") )
			CamSwitchingPad1 = GameObject.Find("CamSwitchingPad1").GetComponent( typeof( Joystick ) ) as Joystick;
		
		if( GameObject.Find("CamSwitchingPad2") )
			CamSwitchingPad2 = GameObject.Find("CamSwitchingPad2").GetComponent( typeof( Joystick ) ) as Joystick;
		
		if( GameObject.Find("CamSwitchingPad3") )
			CamSwitchingPad3 = GameObject.Find("CamSwitchingPad3").GetComponent( typeof( Joystick ) ) as Joystick;
		
		if( GameObject.Find("PauseButtonPad") )
			PauseButtonPad 	 = GameObject.Find("PauseButtonPad").GetComponent( typeof( Joystick ) ) as Joystick;
			
		if( GameObject.Find("RetryButtonPad") )
			RetryButtonPad 	 = GameObject.Find("RetryButtonPad").GetComponent( typeof( Joystick ) ) as Joystick;
			
		if( GameObject.Find("AccelerateTouchPad") )
			speedUpTouchPad 	 = GameObject.Find("AccelerateTouchPad").GetComponent( typeof( Joystick ) ) as Joystick;
		
		if( GameObject.Find("BrakeTouchPad") )
			slowDownTouchPad 	 = GameObject.Find("BrakeTouchPad").GetComponent( typeof( Joystick ) ) as Joystick;
		
		if( GameObject.Find("AccelerateTouchPadNitro") )
			nitroTouchPad 	 = GameObject.Find("AccelerateTouchPadNitro").GetComponent( typeof( Joystick ) ) as Joystick;

		// Looks ahead one entry for the next scene name; on the last level nextlevelname stays
		// empty. curLevelInfo briefly holds the next level and is set back to the current level
		// right after.
		if( Blackbox.currentLevelIndex+1 <= Blackbox.LevelInfoList.Count-1 ) {
			curLevelInfo = Blackbox.LevelInfoList[Blackbox.currentLevelIndex+1] as LevelInfo;
			nextlevelname=curLevelInfo.gameLevelSceneName;
		}

		Blackbox.setNextLevelName(nextlevelname);
		curLevelInfo = Blackbox.LevelInfoList[Blackbox.currentLevelIndex] as LevelInfo;
		useGUILayout=false;
		AudioListener.volume=Blackbox.getUniMasterVolume();
		form=new WWWForm();
		scoreForm=new WWWForm();
				
		// Each key is the scene name, an underscore and a slot suffix, so two scenes never share a
		// table.
		player1 =Application.loadedLevelName+"_"+"Player1";
		player2=Application.loadedLevelName+"_"+"Player2";
		player3=Application.loadedLevelName+"_"+"Player3";
		player4=Application.loadedLevelName+"_"+"Player4";
		player5=Application.loadedLevelName+"_"+"Player5";
		player1name =Application.loadedLevelName+"_"+"Player1name";
		player2name =Application.loadedLevelName+"_"+"Player2name";
		player3name =Application.loadedLevelName+"_"+"Player3name";
		player4name =Application.loadedLevelName+"_"+"Player4name";
		player5name =Application.loadedLevelName+"_"+"Player5name";
		player1rank=Application.loadedLevelName+"_"+"Player1rank";
		player2rank=Application.loadedLevelName+"_"+"Player2rank";
		player3rank=Application.loadedLevelName+"_"+"Player3rank";
		player4rank=Application.loadedLevelName+"_"+"Player4rank";
		player5rank=Application.loadedLevelName+"_"+"Player5rank";
		player1score=Application.loadedLevelName+"_"+"Player1score";
		player2score=Application.loadedLevelName+"_"+"Player2score";
		player3score=Application.loadedLevelName+"_"+"Player3score";
		player4score=Application.loadedLevelName+"_"+"Player4score";
		player5score=Application.loadedLevelName+"_"+"Player5score";
		playerdoller=Blackbox.getSavedMoneyCollectedAmount();
		Blackbox.setGameOver(0);
		Blackbox.playercoin = 0;
		Blackbox.setCarMotorSpeed1( 0 );
		Blackbox.levelCompleted=0;
		Blackbox.gameplayCarControl=0;
		Blackbox.uniStop=0;
		Blackbox.setStop(0);
		Blackbox.startgamecounter1=0;
		Blackbox.gameplayAlreadyTriggeredACheckpoint=0;
		Blackbox.Startgame=0;
		Blackbox.Lockkey=1;
		Blackbox.FinalEffects=0;
		Blackbox.gameplayCurrentPowerBoosterValue=0;
		Blackbox.uni_powerExplosion=0;
		players1rank = Blackbox.getRankForLeaderboardPlayerRank(player1rank);
		players2rank = Blackbox.getRankForLeaderboardPlayerRank(player2rank);
		players3rank = Blackbox.getRankForLeaderboardPlayerRank(player3rank);
		players4rank = Blackbox.getRankForLeaderboardPlayerRank(player4rank);
		players5rank = Blackbox.getRankForLeaderboardPlayerRank(player5rank);
		Blackbox.setPlayerStuck( false, false );
		Blackbox.PlayerStuck_camera = 0;
		Blackbox.gameplayTirggeredRestartLevelFromBeginning = 0; 
		levelcompleted=1;
		audio.volume = Blackbox.getUniMasterVolume();
		Blackbox.profilemenu=0;
		Blackbox.uni_Level_oneplace = curLevelInfo.nex_time1_string;
		Blackbox.setUniLevelTwoPlace( curLevelInfo.nex_time2_string );
		Blackbox.setUniLevelThreePlace( curLevelInfo.nex_time3_string );
		// Target times are "mm:ss" strings. Splitting on ':' and joining the parts drops the
		// colon, so "01:45" parses to 145, the same minutes*100+seconds form Update uses.
		// int.Parse throws if a part holds anything but digits.
		var timeParts = curLevelInfo.nex_time1_string.Split(":"[0]);
		var timeAsNumber = int.Parse( string.Join( String.Empty, timeParts ) );
		nex_time1 = timeAsNumber;
		Blackbox.uni_Level_oneplace1 = (int)nex_time1;
		// The warning threshold is 10 below the target. For 145 it is 135, so beeps cover race
		// values 136 to 144, that is 1:36 to 1:44. For 2:05 (205) the threshold is 195, and the
		// race values above it stay inside the window only from 200 to 204, that is 2:00 to 2:04.
		nex_time1_timer = timeAsNumber-10;
		Blackbox.setUniLevelTimerNum( 1, (int)nex_time1_timer );
		timeParts = curLevelInfo.nex_time2_string.Split(":"[0]);
		timeAsNumber = int.Parse( string.Join( String.Empty, timeParts ) );
		nex_time2 = timeAsNumber;
		Blackbox.uni_Level_twoplace1 = (int)nex_time2;
		nex_time2_timer = timeAsNumber-10;
		Blackbox.setUniLevelTimerNum( 2, (int)nex_time2_timer );
		timeParts = curLevelInfo.nex_time3_string.Split(":"[0]);
		timeAsNumber = int.Parse( string.Join( String.Empty, timeParts ) );
		nex_time3 = timeAsNumber;
		Blackbox.uni_Level_threeplace1 = (int)nex_time3;
		nex_time3_timer = timeAsNumber-10;
		Blackbox.setUniLevelTimerNum( 3, (int)nex_time3_timer );
		
		//					Get the glow-properties from the camera path
		glow = Screencamera.GetComponent( "GlowEffect" ) as GlowEffect;

   		if( glow != null ) {
			glowInitIntensity = glow.glowIntensity;
		}

		if( glow == null ) {
			glow = FindObjectOfType(typeof(GlowEffect)) as GlowEffect;
			if( glow != null ) {
				glowInitIntensity = glow.glowIntensity;
				Debug.Log("glowInitIntensity:"+glowInitIntensity);
			}
		}
		                              
		if(glow == null) {
			var comps = Screencamera.GetComponentsInChildren(typeof(GlowEffect), true);
			foreach( var comp in comps) {
				glow = comp as GlowEffect;

				glowInitIntensity = glow.glowIntensity;
				Debug.Log("glowInitIntensity:"+glowInitIntensity);
			}
		}
		
		glowEnabledAtStart = glow.enabled;
	}
	
	/// <summary>
	/// Sets the slide step for the rolling menu labels and keeps the audio volume in sync. Once
	/// endthegame is set, it reasserts game over, the car control lock and the hidden HUD on every
	/// fixed step.
	/// </summary>
	public virtual void FixedUpdate() {
		timercal = Time.deltaTime*200;

		audio.volume = Blackbox.getUniMasterVolume();
		
		if( endthegame ) {
			Blackbox.setGameOver(1);
			Blackbox.gameplayCarControl=1;
			Blackbox.gameplayDisplayInfo=0;
			Blackbox.startgamecounter1=0;
		}
	}
	
	/// <summary>
	/// Runs before Start. It sets the leaderboard endpoint, captures the gameplay time scale, makes
	/// sure the level list exists and derives the table names from the current level. If no profile
	/// is chosen, it creates one from the first stored profile name and id.
	/// </summary>
	public virtual void Awake () {
		URL = "http://www.game-backend.example/php/mth/Levels.php";
    	gameplayTimeScaleLocalizedFromBlackbox = Blackbox.gameplayTimeScale;

        upArrowDown = Input.GetKeyDown( KeyCode.UpArrow );
        downArrowDown = Input.GetKeyDown( KeyCode.DownArrow );

		if( Blackbox.LevelInfoList.Count < 1 ) {
			Blackbox.initializeLevelList();
		}
        curLevelInfo = Blackbox.LevelInfoList[Blackbox.currentLevelIndex] as LevelInfo;
        // levelId is zero-based, so levelId 0 gives "Level1" and scoreTableNamePart "1".
        tablename="Level"+( curLevelInfo.levelId + 1 );
        scoreTableNamePart = ( curLevelInfo.levelId + 1 )+"";
        
        if( (Blackbox.chosenPlayerProfile==null )) {
			Blackbox.chosenPlayerProfile=new PlayerProfile();
			Blackbox.chosenPlayerProfile.playerName=Blackbox.playerProfileNames[0];
			Blackbox.chosenPlayerProfile.uniqueIndexId=Blackbox.playerProfileIds[0];
			Blackbox.profilemenu=0;
			Blackbox.setInitSettingsForChosenProfile();
		}
	}
	
	/// <summary>
	/// Freezes time, stops gameplay through Blackbox and opens the pause list with Menu1 on the
	/// left. Setting upkey and downkey keeps an arrow held at pause time from moving the selection.
	/// Nothing happens in the same press that unpaused.
	/// </summary>
	public virtual void triggerPause() {
		if( triggeredUnPauseThisFrame )
			return;

		triggeredPauseThisFrame = true;

		Screen.showCursor = true;
		Time.timeScale = 0;
		
		upkey = downkey = true;
		
		Blackbox.uniStop=1;
		Blackbox.setStop(1);
		
		globalMenuController.inertiaList.initialize( new Rect(0, 64, 200, Screen.height-128), Menu1, this.onSelectedItemChangePauseMenuMobile, false );
		globalMenuController.inertiaList.bgAlpha = 0.94f;
		globalMenuController.inertiaList.enabled = true;
	}

	/// <summary>
	/// True only in the frame in which the BackToCheckpoint button goes down.
	/// </summary>
	public virtual bool isRetryButtonPressed() {
		var isPressed = false;
		if( Input.GetButtonDown("BackToCheckpoint") ) {
			isPressed = true;
		}
		
		return isPressed;
	}
	
	/// <summary>
	/// Restores a finished glow flash, samples menu input, and advances the race clock while the
	/// race runs and the player is not stuck. It then recomputes the medal tier and rank flags from
	/// the time. A retry press before any checkpoint skips the whole frame.
	/// </summary>
	public virtual void Update() {
		if( isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint == 0 ) {
			return;
		}

		// lastGlowEnableTime of 0 means no flash is pending; otherwise the flash ends three
		// seconds after playtimesound set it.
		if( glow.enabled && lastGlowEnableTime != 0 && Time.time > lastGlowEnableTime+3 ) {
			lastGlowEnableTime = 0;
			glow.glowIntensity = glowInitIntensity;
			glow.enabled = glowEnabledAtStart;
			glow.glowIntensity = glowInitIntensity;
		}

		upArrowDown = Input.GetKeyDown( KeyCode.UpArrow );
        downArrowDown = Input.GetKeyDown( KeyCode.DownArrow );

		// A positive or negative MenuVertical axis counts as an arrow press, so a stick or D-pad
		// drives the same menu code. Unlike GetKeyDown, the axis stays set while held.
		var menuVerticalAxis=Input.GetAxis("MenuVertical");
		if (menuVerticalAxis>0)
			upArrowDown = true;
		if (menuVerticalAxis<0)
			downArrowDown=true;

		menuEscapeButtonDown = Input.GetButtonDown("MenuEscape");


		Blackbox.setNextLevelName( nextlevelname );
		
		if (Blackbox.startgamecounter1!=0) {
			if (!Blackbox.gamePlayPlayerIsStuck) {
				// Adds the time since the last counted frame. Example: with raceStartOffsetTime 5,
				// lastNotedTime 20 and Time.time 25.5, it adds 0.5 and stores 20.5.
				gametime1+=Time.time-raceStartOffsetTime-lastNotedTime;
				lastNotedTime = Time.time-raceStartOffsetTime;
				gametime=((int)gametime1);
				// An hour-long run ends as a loss with the same frozen state endLevel uses, and
				// sets pressedEsc2 so OnGUI shows the results. It skips endLevel's collectible
				// saving and level-end list setup.
				if (gametimemintes>59) {
					endthegame=true;
					pressedEsc2=true;
					disableescape=true;
					startcounter=false;
					counter=false;
					Blackbox.levelCompleted=1;
					Blackbox.setGameOver(1);
					Blackbox.gameplayCarControl=1;
					Blackbox.gameplayDisplayInfo=0;
					Blackbox.startgamecounter1=0;
					oness=false;
					Blackbox.setGameOver(1);
					Blackbox.gameplayCarControl=1;
					audio.PlayOneShot(Lost);
				}
				  
				// Rolls whole minutes out of the second counter: at gametime1 61.3 it stores 1.3
				// and adds a minute. gametime reads 0 for that frame and is recomputed on the next
				// one.
				if (gametime>59) {
					gametime=0;
					gametime1-=60;
					gametimemintes+=1;
				}
				if (gametime>99) pressedEsc1=true;
				// Encodes the time as minutes*100+seconds, so 3:07 is 307; every target and table
				// comparison uses this form.
				playerscore=gametimemintes*100+gametime;
				playerscorerank=gametimemintes*100+gametime;
			}
		}
		
		// Each call fires inside a warning window just before a target time; playtimesound itself
		// limits how often the beep plays.
		if (playerscorerank>Blackbox.getUniLevelTimerNum(1) && playerscorerank<Blackbox.getUniLevelTimerNum(1)+10) playtimesound();
		if (playerscorerank>Blackbox.getUniLevelTimerNum(2) && playerscorerank<Blackbox.getUniLevelTimerNum(2)+10) playtimesound();
		if (playerscorerank>Blackbox.getUniLevelTimerNum(3) && playerscorerank<Blackbox.getUniLevelTimerNum(3)+10) playtimesound();
		// Lower times are better. Example with targets 130, 200 and 300: a time of 215 passes the
		// first and second targets but stays within the third, giving medal 3, rank1 and rank2
		// false, and levelcompleted 0. A time of 301 gives medal 4 and levelcompleted 1. A time
		// equal to a target still counts as within it.
		if (playerscorerank>Blackbox.uni_Level_oneplace1) {
			rank1=false;
			medal=2;
			levelcompleted=1;
			if (playerscorerank>Blackbox.uni_Level_twoplace1) {
				rank2=false;
				medal=3;
				levelcompleted=1;
				if (playerscorerank>Blackbox.uni_Level_threeplace1) {
					rank3=false;
					medal=4;
					levelcompleted=1;
				} else {
					rank3=true;
					medal=3;
					levelcompleted=0;
				}
			} else {
				rank2=true;
				rank3=true;
				medal=2;
				levelcompleted=0;
			}
		} else {
			rank1=true;
			rank2=true;
			rank3=true;
			medal=1;
			levelcompleted=0;
		}
		// Copied after all branches, before playerscores can reuse medal for carrying.
		earnedMedal=medal;
	}
	
	/// <summary>
	/// Inserts this run's time into the level's local five-slot table, where lower times rank
	/// higher and a stored 0 marks an empty slot. It walks the slots in order: at the first empty
	/// slot or larger time it writes the run's time and medal, then carries the displaced time and
	/// medal into the next slot. The fifth entry's time falls off the end. Names shift down one
	/// slot from the values read at the start, and playerrank records the first slot written.
	/// </summary>
	public virtual void playerscores() {
		var oldName1=Blackbox.getNameOfLeaderboardPlayerName(player1name);
		var oldName2=Blackbox.getNameOfLeaderboardPlayerName(player2name);
		var oldName3=Blackbox.getNameOfLeaderboardPlayerName(player3name);
		var oldName4=Blackbox.getNameOfLeaderboardPlayerName(player4name);
		var oldName5=Blackbox.getNameOfLeaderboardPlayerName(player5name);
		var oldRank1=Blackbox.getRankForLeaderboardPlayerRank(player1rank);
		var oldRank2=Blackbox.getRankForLeaderboardPlayerRank(player2rank);
		var oldRank3=Blackbox.getRankForLeaderboardPlayerRank(player3rank);
		var oldRank4=Blackbox.getRankForLeaderboardPlayerRank(player4rank);
		var oldRank5=Blackbox.getRankForLeaderboardPlayerRank(player5rank);
		var oldScore1=Blackbox.getScoreOfLeaderboardPlayerScoreName(player1score);
		var oldScore2=Blackbox.getScoreOfLeaderboardPlayerScoreName(player2score);
		var oldScore3=Blackbox.getScoreOfLeaderboardPlayerScoreName(player3score);
		var oldScore4=Blackbox.getScoreOfLeaderboardPlayerScoreName(player4score);
		var oldScore5=Blackbox.getScoreOfLeaderboardPlayerScoreName(player5score);
		// checkSlotN means the carried value still needs a place at slot N; each slot either
		// settles it or passes it on.
		var checkSlot2=false;
		var checkSlot3=false;
		var checkSlot4=false;
		var checkSlot5=false;
    	// temp must be true for slot 1 to be considered; it starts true and is cleared once slot 1
    	// has been handled.
    	if(Blackbox.getLeaderboardPlayerNum(player1)==0 && temp==true) {
			Blackbox.setLeaderboardPlayerNum(player1, playerscore);
			temp=false;
			Blackbox.setRankForLeaderboardPlayerRank(player1rank,medal);
			if (!enableranking) oldName1 = Blackbox.getNameOfLeaderboardPlayerName(player1name);
			if (enableranking==true) {
				playerrank=1;
				enableranking=false;
			}
		} else if(playerscore<Blackbox.getLeaderboardPlayerNum(player1) && temp==true) {
			temp4=Blackbox.getLeaderboardPlayerNum(player1);
			Blackbox.setLeaderboardPlayerNum(player1,playerscore);
			playerscore=temp4;
			temp=false;
			checkSlot2=true;
			displacedMedal = Blackbox.getRankForLeaderboardPlayerRank(player1rank);
			Blackbox.setRankForLeaderboardPlayerRank(player1rank,medal);
			medal = displacedMedal;
			if (enableranking==true) {
				playerrank=1;
				enableranking=false;
			}
		} else if (playerscore>Blackbox.getLeaderboardPlayerNum(player1) || playerscore == Blackbox.getLeaderboardPlayerNum(player1) ) {
			if (temp) {
				checkSlot2=true;
				temp=false;
			}
		}
		if( Blackbox.getLeaderboardPlayerNum(player2)==0 && checkSlot2!=false) {
			Blackbox.setLeaderboardPlayerNum(player2,playerscore);
			if (!enableranking) {
				Blackbox.setNameOfLeaderboardPlayerName(player2name, oldName1);
				Blackbox.setRankForLeaderboardPlayerRank(player2rank,oldRank1);
				Blackbox.setNameOfLeaderboardPlayerName(player2score, oldScore1);
			}
			checkSlot2=false;
			Blackbox.setRankForLeaderboardPlayerRank(player2rank,medal);
			if ( enableranking==true ) {
				playerrank=2;
				enableranking=false;
			}
		} else if( playerscore<Blackbox.getLeaderboardPlayerNum(player2) && checkSlot2!=false) {
			temp4=Blackbox.getLeaderboardPlayerNum(player2);
			Blackbox.setLeaderboardPlayerNum(player2,playerscore);
			Blackbox.setNameOfLeaderboardPlayerName(player2name, oldName1);
			playerscore=temp4;
			displacedMedal = Blackbox.getRankForLeaderboardPlayerRank(player2rank);
			Blackbox.setRankForLeaderboardPlayerRank(player2rank,medal);
  			medal = displacedMedal;
			Blackbox.setNameOfLeaderboardPlayerName(player2name,oldName1);
			Blackbox.setNameOfLeaderboardPlayerName(player2score,oldScore1);
			checkSlot2=false;
			checkSlot3=true;
			if ( enableranking==true ){
				playerrank=2;
				enableranking=false;
			}
		} else if ( playerscore>Blackbox.getLeaderboardPlayerNum(player2) || playerscore == Blackbox.getLeaderboardPlayerNum(player2) ) if( checkSlot2 ) checkSlot3=true;
		if( Blackbox.getLeaderboardPlayerNum(player3)==0 && checkSlot3!=false ) {
			Blackbox.setLeaderboardPlayerNum(player3,playerscore);
			checkSlot3=false;
			Blackbox.setRankForLeaderboardPlayerRank(player3rank,medal);
			if (!enableranking) {
				Blackbox.setNameOfLeaderboardPlayerName(player3name, oldName2);
				Blackbox.setRankForLeaderboardPlayerRank(player3rank,oldRank2);
				Blackbox.setScoreOfLeaderboardPlayerScoreName(player3score, oldScore2);
			}
			if (enableranking==true) {
				playerrank=3;
				enableranking=false;
			}
		} else if( playerscore<Blackbox.getLeaderboardPlayerNum(player3) && checkSlot3!=false ) {
			temp4=Blackbox.getLeaderboardPlayerNum(player3);
			Blackbox.setLeaderboardPlayerNum(player3,playerscore);
			Blackbox.setNameOfLeaderboardPlayerName(player3name, oldName2);
			playerscore=temp4;
			displacedMedal = Blackbox.getRankForLeaderboardPlayerRank(player3rank);
			Blackbox.setRankForLeaderboardPlayerRank(player3rank,medal);
  			medal = displacedMedal;
			Blackbox.setNameOfLeaderboardPlayerName(player3name,oldName2);
			Blackbox.setScoreOfLeaderboardPlayerScoreName(player3score,oldScore2);
			checkSlot3=false;
			checkSlot4=true;
			if (enableranking==true) {
				playerrank=3;
				enableranking=false;
			}
		} else if (playerscore>Blackbox.getLeaderboardPlayerNum(player3) || playerscore == Blackbox.getLeaderboardPlayerNum(player3) ) if (checkSlot3) checkSlot4=true;
		if( Blackbox.getLeaderboardPlayerNum(player4)==0 && checkSlot4!=false ) {
			Blackbox.setLeaderboardPlayerNum(player4,playerscore);
			checkSlot4=false;
			Blackbox.setRankForLeaderboardPlayerRank(player4rank,medal);
			if (!enableranking) {
				Blackbox.setNameOfLeaderboardPlayerName(player4name, oldName3);
				Blackbox.setRankForLeaderboardPlayerRank(player4rank,oldRank3);
				Blackbox.setScoreOfLeaderboardPlayerScoreName(player4score, oldScore3);
			}
			if (enableranking==true) {
				playerrank=4;
				enableranking=false;
			}
		} else if( playerscore<Blackbox.getLeaderboardPlayerNum(player4) && checkSlot4!=false) {
			temp4=Blackbox.getLeaderboardPlayerNum(player4);
			Blackbox.setLeaderboardPlayerNum(player4,playerscore);
			Blackbox.setNameOfLeaderboardPlayerName(player4name,oldName3);
			playerscore=temp4;
			displacedMedal = Blackbox.getRankForLeaderboardPlayerRank(player4rank);
			Blackbox.setRankForLeaderboardPlayerRank(player4rank,medal);
  			medal = displacedMedal;
			Blackbox.setNameOfLeaderboardPlayerName(player4name,oldName3);
			Blackbox.setScoreOfLeaderboardPlayerScoreName(player4score,oldScore3);
			checkSlot4=false;
			checkSlot5=true;
			if (enableranking==true) {
				playerrank=4;
				enableranking=false;
			}
		} else if (playerscore>Blackbox.getLeaderboardPlayerNum(player4) || playerscore == Blackbox.getLeaderboardPlayerNum(player4) ) if (checkSlot4) checkSlot5=true;
		if( Blackbox.getLeaderboardPlayerNum(player5)==0 && checkSlot5!=false) {
			Blackbox.setLeaderboardPlayerNum(player5,playerscore);
			temp=false;
			Blackbox.setRankForLeaderboardPlayerRank(player5rank,medal);
			if (!enableranking) {
				Blackbox.setNameOfLeaderboardPlayerName(player5name, oldName4);
				Blackbox.setRankForLeaderboardPlayerRank(player5rank,oldRank4);
				Blackbox.setScoreOfLeaderboardPlayerScoreName(player5score, oldScore4);
			}
			if (enableranking==true) {
				playerrank=5;
				enableranking=false;
			}
		} else if( playerscore<Blackbox.getLeaderboardPlayerNum(player5) ) {
			if( checkSlot5) {
				temp4=Blackbox.getLeaderboardPlayerNum(player5);
				Blackbox.setLeaderboardPlayerNum(player5,playerscore);
				Blackbox.setNameOfLeaderboardPlayerName(player5name,oldName4);
				playerscore=temp4;
				displacedMedal = Blackbox.getRankForLeaderboardPlayerRank(player5rank);
				Blackbox.setRankForLeaderboardPlayerRank(player5rank,medal);
  				medal = displacedMedal;
				Blackbox.setNameOfLeaderboardPlayerName(player5name,oldName4);
				Blackbox.setScoreOfLeaderboardPlayerScoreName(player5score,oldScore4);
				temp=true;
				if (enableranking==true) {
					playerrank=5;
					enableranking=false;
				}
			}
		}
	}
	
	/// <summary>
	/// Acts as Back while the achievements or level-selection sub-menu is open: it closes the
	/// sub-menu and reopens the pause list, and the game stays paused. Otherwise it resumes play:
	/// it restores the time scale from Awake, clears the Blackbox stop and hides the list.
	/// triggeredUnPauseThisFrame blocks a re-pause until Pause is released.
	/// </summary>
	public virtual void triggerUnPause() {
		if( shouldShowAchievementsWindow || shouldShowLevelSelectionMenu ) {
			AchievementManager.Instance.drawAchievementWindowInOwnOnGUINow = false;
			shouldShowAchievementsWindow = false;
			shouldShowLevelSelectionMenu = false;
			globalMenuController.triggerSwitchToMenu( "" );
			globalMenuController.inertiaList.enabled = true;
			globalMenuController.doneWithPageSwitchingThisMouseUp = true;
			// Sets the recorded mouse-up x equal to the mouse-down x, so the controller sees zero
			// horizontal movement for this click.
			globalMenuController.mouseXPosInMouseUpMoment = globalMenuController.mouseXPosInMouseDownMoment;
		} else {
			returnkey=true;
			triggeredUnPauseThisFrame=true;
			AudioListener.volume = Blackbox.getUniMasterVolume();
			
			Time.timeScale = gameplayTimeScaleLocalizedFromBlackbox;
			pressedEsc=false;
			Blackbox.uniStop=0;
			
			Blackbox.setStop(0);
			globalMenuController.inertiaList.enabled = false;
			
			AudioListener.volume = Blackbox.getUniMasterVolume();
		}
	}
	
	/// <summary>
	/// Draws the escape key image and an invisible button in the bottom-left corner. Clicking the
	/// button plays the press sound and calls triggerUnPause, which closes the open sub-menu.
	/// Afterwards GUI.color alpha is 1 and the skin is button.
	/// </summary>
	public virtual void showPauseMenuSubMenuBackButton() {
		GUI.skin = button;
		
		GUI.Label( new Rect(-20,Screen.height-52,390,57),Esckey1 );
		
		if( GUI.Button(new Rect(0,Screen.height-59,163,72), "") ) {
			audio.PlayOneShot(buttonPressSfx);
			triggerUnPause();
		}
		var my_alpha_value = 1;
		var temp_color = GUI.color;
		temp_color.a = my_alpha_value;
		GUI.color = temp_color;
		GUI.skin = button;
	}
	
	/// <summary>
	/// Draws a row of stars and, one icon height below, a row of muffins from the saved state of
	/// the given level; each icon is targetWidth square with 5 pixels between icons. Example:
	/// xOffset 10 and width 40 put star 2 at x 100. It also records the all-stars flag the first
	/// time every star is found saved.
	/// </summary>
	public virtual void showCollectedMuffinsAndStarsLevelSelectionVersion( int xOffset, int yOffset, int targetWidth, LevelInfo curLevelInfo ) {
		var totalAmountOfStarsInLevelCollected = 0;
		for( var starIdx=0; starIdx<curLevelInfo.amountOfCollectibleStarsInLevel; starIdx++ ) {
			if( Blackbox.getCurrentLevelStarUnlockedIndex( curLevelInfo, starIdx ) == 1 ) {
				totalAmountOfStarsInLevelCollected += 1;
				GUI.DrawTexture( new Rect( xOffset+(starIdx*(targetWidth+5)), yOffset, targetWidth, targetWidth ), starHudStarFilledTexture );
			} else {
				GUI.DrawTexture( new Rect( xOffset+(starIdx*(targetWidth+5)), yOffset, targetWidth, targetWidth ), starHudStarEmptyTexture );
			}
		}
		
		// Uses <=, so a level with zero stars counts as complete on its first draw.
		if( curLevelInfo.amountOfCollectibleStarsInLevel <= totalAmountOfStarsInLevelCollected &&
			Blackbox.getAllStarsInLevelCollected( curLevelInfo.levelId ) != 1 ) 
		{
			Blackbox.setAllStarsInLevelCollected( curLevelInfo.levelId, 1 );
			Blackbox.setCollectAllStarsForThisLevelForTheFirstTimeThisPlaythrough( 1 );
		}
		
		for( var muffinIdx=0; muffinIdx<curLevelInfo.amountOfCollectibleMuffinsInLevel;muffinIdx++ ) {
			if( Blackbox.getCurrentLevelMuffinIndexCollected( curLevelInfo, muffinIdx  ) == 1 ) {
				GUI.DrawTexture( new Rect( xOffset+muffinIdx*(targetWidth+5), targetWidth+yOffset, targetWidth, targetWidth ), muffinHudMuffinFilledTexture );
			} else {
				GUI.DrawTexture( new Rect( xOffset+muffinIdx*(targetWidth+5), targetWidth+yOffset, targetWidth, targetWidth ), muffinHudMuffinEmptyTexture );
			}
		}
	}
	
	/// <summary>
	/// Resume path of the pause list: restores time and clears the stop without touching sub-menus
	/// or the list; callers hide the list themselves.
	/// </summary>
	public virtual void pauseMenuTriggerUnpause() {
		triggeredUnPauseThisFrame = true;
		AudioListener.volume = Blackbox.getUniMasterVolume();
		Time.timeScale = gameplayTimeScaleLocalizedFromBlackbox;
		pressedEsc=false;
		Blackbox.uniStop=0;
		
		Blackbox.setStop(0);
		AudioListener.volume = Blackbox.getUniMasterVolume();
	}
	
	/// <summary>
	/// Reloads the current scene with the time scale restored, because Time.timeScale carries over
	/// into the next scene. It disables the car, starts the loading display and loads at most once.
	/// After Next Level has cleared restartlevel, this only unpauses.
	/// </summary>
	public virtual void pauseMenuTriggerRestartLevel() {
		Screen.showCursor = true;
		
		AudioListener.volume = Blackbox.getUniMasterVolume();
		Time.timeScale = gameplayTimeScaleLocalizedFromBlackbox;
		
		Blackbox.uniStop=0;
		Blackbox.setStop(0);
		if(restartlevel==true) {
			car.enabled = false;
			globalMenuController.StartCoroutine_Auto( globalMenuController.showLoadingDisplay() );
			if(alreadyTriggeredSwitchToOtherScene==false) {
				alreadyTriggeredSwitchToOtherScene = true;
				Debug.Log("triggeringSwitchingScene in EndofControl");
				globalMenuController.inertiaList.enabled = false;
				globalMenuController.returnkey=false;
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		
		pressedEsc=false;
		pressedEsc1=false;
	}
	
	/// <summary>
	/// Opens level selection inside the pause screen. While shouldShowLevelSelectionMenu is set,
	/// each OnGUI call asks the controller to switch to its levelselection menu, until a scene
	/// switch begins.
	/// </summary>
	public virtual void pauseMenuTriggerSwitchToLevelSelection() {
		globalMenuController.returnkey=true;
		globalMenuController.alreadyTriggeredSwitchToNextScene = false;
		globalMenuController.returnkey=true;
		shouldShowLevelSelectionMenu=true;
		globalMenuController.levelButtonCountedPress=true;
	}
	
	/// <summary>
	/// Shows the achievements window, which AchievementManager draws in its own OnGUI while its
	/// flag is set; triggerUnPause clears both flags.
	/// </summary>
	public virtual void pauseMenuTriggerSwitchToAchievementMenu() {
		shouldShowAchievementsWindow = true;
		AchievementManager.Instance.drawAchievementWindowInOwnOnGUINow = true;
	}
	
	/// <summary>
	/// Leaves the level for the Car_Customize scene. It restores time, activates the loading
	/// display once and then drops the reference, resets level achievement tracking, and starts
	/// menu music track 0 on a loop. The scene load happens at most once.
	/// </summary>
	public virtual void pauseMenuTriggerSwitchToMainMenu() {
		Screen.showCursor = true;
		
		AudioListener.volume = Blackbox.getUniMasterVolume();
		Time.timeScale = gameplayTimeScaleLocalizedFromBlackbox;
		
		Blackbox.uniStop = 0;
		Blackbox.setStop(0);
		
		if( alreadyTriggeredSwitchToNextScene==false ) {
			if( loadingDisplayGO ) {
				loadingDisplayGO.SetActiveRecursively(true);
				loadingDisplayGO = null;
			}
			
			globalMenuController.backToMainMenuFromInLevel();
			globalMenuController.resetLevelSpecificTempAchievementTrackingStuff();
			globalMenuController.musicManager.setLoopingEnabled( true );
			globalMenuController.musicManager.playTrackWithIndex( 0 );
			
			car.enabled = false;
							
			globalMenuController.StartCoroutine_Auto( globalMenuController.showLoadingDisplay() );
			if(alreadyTriggeredSwitchToOtherScene == false) {
			    alreadyTriggeredSwitchToOtherScene = true;
				Debug.Log("triggeringSwitchingScene in EndofControl");
				Application.LoadLevel("Car_Customize");
			}
			
		}
	}
	
	/// <summary>
	/// Callback of the pause list built in triggerPause; the index follows Menu1, from 0 Continue
	/// to 5 More Games. returnkey is set so the enter press that made the choice is not reused, and
	/// cleared again at the end if MenuEnter is already up.
	/// </summary>
	public virtual void onSelectedItemChangePauseMenuMobile ( int selectedItemIndex ) {
		mainmenuselectionitemroll = selectedItemIndex;
		returnkey=true;
		if (mainmenuselectionitemroll==5) {
			onMoreGamesButtonClick();
		}
		if (mainmenuselectionitemroll==0) {
			globalMenuController.inertiaList.enabled = false;
			pauseMenuTriggerUnpause();
		}
		
		if( mainmenuselectionitemroll == 1 ) {
			pauseMenuTriggerRestartLevel();
		}
		
		if( mainmenuselectionitemroll == 2 ) {
			globalMenuController.inertiaList.enabled = false;
			pauseMenuTriggerSwitchToLevelSelection();
		}
		if( mainmenuselectionitemroll == 3 ) {
			globalMenuController.inertiaList.enabled = false;
			pauseMenuTriggerSwitchToAchievementMenu();
		}
		if( mainmenuselectionitemroll == 4 ) {
			pauseMenuTriggerSwitchToMainMenu();
		}
		
		if (Input.GetButton("MenuEnter")==false)
			returnkey=false;
	}
	
	/// <summary>
	/// Draws "Level N   name" near the top right, with N the zero-based index plus one. It draws
	/// three faint black copies one pixel off as a shadow, then the white text. On high-DPI screens
	/// the label moves 220 pixels further left. GUI.color is left white and opaque.
	/// </summary>
	public virtual void showLevelInfoLabel() {
		GUI.color=Color.black;
		var temp_alpha=0.2f;
		var temp_color=GUI.color;
		temp_color.a=temp_alpha;
		GUI.color=temp_color;
		var labelRect = new Rect( Screen.width-220, 20, 450, 60);
		if( Blackbox.isRetinaDPI )
			labelRect.x = labelRect.x-220;
		
		GUI.Label(new Rect(labelRect.x-1,19,450,60),"Level "+(Blackbox.currentLevelIndex+1)+"   "+curLevelInfo.levelDisplayName);		
		GUI.Label(new Rect(labelRect.x+1,21,450,60),"Level "+(Blackbox.currentLevelIndex+1)+"   "+curLevelInfo.levelDisplayName);		
		GUI.Label(new Rect(labelRect.x-1,21,450,60),"Level "+(Blackbox.currentLevelIndex+1)+"   "+curLevelInfo.levelDisplayName);		
		GUI.color=Color.white;
		temp_alpha=1;
		temp_color=GUI.color;
		temp_color.a=temp_alpha;
		GUI.color=temp_color;
		GUI.Label(labelRect,"Level "+(Blackbox.currentLevelIndex+1)+"   "+curLevelInfo.levelDisplayName);
	}
	
	/// <summary>
	/// Pause draw step that OnGUI uses while the game is stopped. It forwards keyboard and joypad
	/// input to the controller's list, mutes audio, and shows the level label unless a sub-menu is
	/// open.
	/// </summary>
	public virtual void showPauseMenuMobile() {
		if( alreadyTriggeredSwitchToOtherScene ) {
			return;
		}

		globalMenuController.inertiaListHandleKeyboardAndJoypadInput();
		
		// Muting goes through the listener, and every resume path sets the master volume back.
		if (Blackbox.getStop()==1) {
			AudioListener.volume = 0;
		}
		
		if( shouldShowAchievementsWindow || shouldShowLevelSelectionMenu  ) {
			return;
		}
		
		counter=false;
		if (Blackbox.isRetinaDPI) {
			GUI.skin = buttonRetina;
		} else {
			GUI.skin = button;
		}
		showLevelInfoLabel();
		
		if (Input.GetButton("MenuEnter")==false)
			returnkey=false;
	}
	
	/// <summary>
	/// Draws a keyboard-driven pause menu on a dark left panel: three rolling labels around the
	/// selection, with animated arrows above and below. Up and down move mainmenuselectionitemroll
	/// within 0 to -3, and Enter or the centre button runs the selected action once per press.
	/// </summary>
	public virtual void showPauseMenu() {
		var controllerPressBackDisplayXOffset = 15;
        if(Blackbox.getStop()==1) {
          AudioListener.volume=0;
        }
        if( shouldShowAchievementsWindow || shouldShowLevelSelectionMenu  ) {
			return;
		}
        var menuOffsetX = 0;
        GUI.color=Color.white;
		var temp_alpha=0.87f;
		var temp_color=GUI.color;
		temp_color.a=temp_alpha;
		GUI.color=temp_color;
        GUI.DrawTexture(new Rect(menuOffsetX+0,0,200,Screen.height),blackBg);
		temp_alpha=1;
		temp_color=GUI.color;
		temp_color.a=temp_alpha;
		GUI.color=temp_color;
        menuOffsetX = -60;
        GUI.Label(new Rect(menuOffsetX+110,100-mainmenuarrow*2,69, 64),backgroundimage3);
        GUI.Label(new Rect(menuOffsetX+110,361+mainmenuarrow1*2,69, 64),backgroundimage6);
		var temp_alpha2=Mathf.PingPong(Time.time,1);
		var temp_color2=GUI.color;
		temp_color2.a=temp_alpha2;
		GUI.color=temp_color2;
        GUI.Label(new Rect(menuOffsetX+98,305-mainmenuarrow1/2,83,94+mainmenuarrow1),backgroundimage5[0]);
        GUI.Label(new Rect(menuOffsetX+98,133-mainmenuarrow/2,83,94+mainmenuarrow),backgroundimage4[0]);
        var temp_alpha3=1;
		var temp_color3=GUI.color;
		temp_color3.a=temp_alpha3;
		GUI.color=temp_color3;

		
		counter=false;
		GUI.skin=button;
		showLevelInfoLabel();

        // upkey makes a held arrow move the selection once: it is set on the move and cleared when
        // the key is not down. Clicking the invisible button over the up arrow does the same.
        if((upArrowDown && (!upkey)) || GUI.Button(new Rect(menuOffsetX+61,108, 157, 98),"")) 
         {
          if(mainmenuselectionitemroll<0) {
          mainmenuselectionitem-=40;
          mainmenuselectionitemroll+=1;
          upkey=true;
          mainmenuarrow=controllerPressBackDisplayXOffset;
          customizeleft=true;
          customizeright=false;
          menubutton1=85;
          menubutton2=135;
          menubutton3=185;
	          audio.PlayOneShot(buttonsound);
          }
         }
         if(upArrowDown==false) upkey=false; 
         if((downArrowDown && (!downkey)) || GUI.Button(new Rect(menuOffsetX+61,313, 157,98),"")) 
         {
          // Menu1.Length-3 is 3, so the selection stops at -3, and the label below it,
          // Menu1[Abs(roll)+1], stays at index 4 or less.
          if(mainmenuselectionitemroll>-(Menu1.Length-3)) {
          mainmenuselectionitem+=40;
          mainmenuselectionitemroll-=1;
          downkey=true;
          mainmenuarrow1=controllerPressBackDisplayXOffset;
          customizeleft=false;
          customizeright=true;
          menubutton1=185;
          menubutton2=235;
          menubutton3=285;
	          audio.PlayOneShot(buttonsound);
          }
         }
 
		// Labels slide back toward their rest position by timercal per call and stop just past it.
		// With timercal 4, menubutton1 goes 85, 89, ..., 133, 137 and then stays.
		if(menubutton1 <= 135 && customizeleft) menubutton1 = (int)(menubutton1 + timercal);
		if(menubutton2 <= 185 && customizeleft) menubutton2 = (int)(menubutton2 + timercal);
		if(menubutton3 <= 235 && customizeleft) menubutton3 = (int)(menubutton3 + timercal);
		if(menubutton1 >= 135 && customizeright) menubutton1 = (int)(menubutton1 - timercal);
		if(menubutton2 >= 185 && customizeright) menubutton2 = (int)(menubutton2 - timercal);
		if(menubutton3 >= 235 && customizeright) menubutton3 = (int)(menubutton3 - timercal);
		if(downArrowDown==false) downkey=false; 
		if(mainmenuarrow >= 0) mainmenuarrow=(int)(mainmenuarrow-arrowdelay); 
		if(mainmenuarrow1 >= 0) mainmenuarrow1=(int)(mainmenuarrow1-arrowdelay);
		GUI.DrawTexture(new Rect(menuOffsetX+43,225, 64,64),arrowIcon);
		GUI.skin = ski1AlignLeft;
		if(Mathf.Abs(mainmenuselectionitemroll)-1>=0) GUI.Label(new Rect(menuOffsetX+109,50+menubutton1,265,40), Menu1[Mathf.Abs(mainmenuselectionitemroll)-1]);
		GUI.skin = skiAlignLeft;
		GUI.Label(new Rect(menuOffsetX+106,50+menubutton2,265,40), Menu1[Mathf.Abs(mainmenuselectionitemroll)]);
		GUI.skin = ski1AlignLeft;
		GUI.Label(new Rect(menuOffsetX+107,50+menubutton3,265,40), Menu1[Mathf.Abs(mainmenuselectionitemroll)+1]);
		GUI.skin = button;          
        // Enter is ignored in the press that paused or unpaused, so the same press cannot also
        // pick a menu item.
        if( (Input.GetButton("MenuEnter") && (!triggeredUnPauseThisFrame) && !triggeredPauseThisFrame) ||
        	(GUI.Button(new Rect(menuOffsetX+61,208, 157,98),"")) || 
        	(GUI.Button(new Rect(Screen.width-25,Screen.height-99,223,115),"")))  
         {
          if(!returnkey) {
          returnkey=true;
          if (mainmenuselectionitemroll==0) pauseMenuTriggerUnpause();
          if (mainmenuselectionitemroll==-1) pauseMenuTriggerRestartLevel();
          if (mainmenuselectionitemroll==-2) pauseMenuTriggerSwitchToLevelSelection();
          if (mainmenuselectionitemroll==-3) pauseMenuTriggerSwitchToAchievementMenu();
          if (mainmenuselectionitemroll==-4) pauseMenuTriggerSwitchToMainMenu();
          }
         }
         if(Input.GetButton("MenuEnter")==false) returnkey=false; 
	}
	
	/// <summary>
	/// HUD version of the stars and muffins rows: stars come from the saved state, muffins from
	/// this run's three flags. During play on high-DPI screens all three sizes grow by 1.4, so 10,
	/// 55, 40 become 14, 77, 56; on the results screen they are used as given. Nothing is drawn
	/// while stopped.
	/// </summary>
	public virtual void showCollectedMuffinsAndStars( int xOffset, int yOffset, int targetWidth ) {
		if( Blackbox.isRetinaDPI && Blackbox.getGameOver() == 0 ) {
			xOffset = (int) (xOffset*1.4f);
			yOffset = (int) (yOffset*1.4f);
		 	targetWidth = (int) (targetWidth*1.4f);
		}
		if(Blackbox.getStop()==1)
			return;
		
		for( var starIdx=0; starIdx<curLevelInfo.amountOfCollectibleStarsInLevel; starIdx++ ) {
			if( Blackbox.getCurrentLevelStarUnlockedIndex( curLevelInfo, starIdx ) == 1 ) {
				GUI.DrawTexture( new Rect( xOffset+(starIdx*(targetWidth+5)), yOffset, targetWidth, targetWidth ), starHudStarFilledTexture );
			} else {
				GUI.DrawTexture( new Rect( xOffset+(starIdx*(targetWidth+5)), yOffset, targetWidth, targetWidth ), starHudStarEmptyTexture );
			}
		}
		
		var curMuffinCollectedBool = false;
		for( var muffinIdx=0; muffinIdx<curLevelInfo.amountOfCollectibleMuffinsInLevel;muffinIdx++ ) {
			if( muffinIdx == 0 ) curMuffinCollectedBool = muffinIndex0Collected;
			if( muffinIdx == 1 ) curMuffinCollectedBool = muffinIndex1Collected;
			if( muffinIdx == 2 ) curMuffinCollectedBool = muffinIndex2Collected;
			
			if( curMuffinCollectedBool ) {
				GUI.DrawTexture( new Rect( xOffset+muffinIdx*(targetWidth+5), targetWidth+yOffset, targetWidth, targetWidth ), muffinHudMuffinFilledTexture );
			} else {
				GUI.DrawTexture( new Rect( xOffset+muffinIdx*(targetWidth+5), targetWidth+yOffset, targetWidth, targetWidth ), muffinHudMuffinEmptyTexture );
			}
		}
	}
	
	/// <summary>
	/// Draws, in order: the sponsor logo while time runs; the black bars and pause list while
	/// stopped; the sub-menu back buttons; and during play the two trick labels, car damage and
	/// air. Then come the checkpoint label, the clock, the level label, the score and time HUD with
	/// medals and collectibles, the pause button, pause toggling from input and the level-end
	/// results. The per-press pause latches are cleared last, once Pause is released.
	/// </summary>
	public virtual void OnGUI() {
		if( alreadyTriggeredSwitchToOtherScene || (globalMenuController && globalMenuController.alreadyTriggeredSwitchToOtherScene) )
			return;
		useGUILayout = false;
		// timeScale drops to 0 on pause, so the logo is hidden in the pause menu.
		if( sponsorLogoTexture && Time.timeScale > 0.5f) {
			GUI.DrawTexture(new Rect(5, Screen.height-60, 64, 50), sponsorLogoTexture);
		} 
		
		var labelX = 0f;
		var labelY = 0f;
		if( Blackbox.getStop()==1 ) {
			drawBlackFrameBox();
		}
		
		// While level selection is open, each call asks the controller to show it and lets the
		// controller's audio ignore the listener volume, which the pause screen sets to 0.
		if( shouldShowLevelSelectionMenu && !globalMenuController.alreadyTriggeredSwitchToNextScene ) {
			globalMenuController.audio.ignoreListenerVolume = true;
			globalMenuController.triggerSwitchToMenu( "levelselection" );
			showPauseMenuSubMenuBackButton();
		}
		if( shouldShowAchievementsWindow ) {
			showPauseMenuSubMenuBackButton();
		}
		
		if( alreadyTriggeredSwitchToNextScene ) {
			return;
		}
		
		if( Blackbox.getStop() == 1 ) {
			showPauseMenuMobile();
		} else {
			// Clearing the sub-menu flags while the game runs keeps a sub-menu left open from
			// reappearing on the next pause.
			shouldShowLevelSelectionMenu = false;
			shouldShowAchievementsWindow = false;
			AchievementManager.Instance.drawAchievementWindowInOwnOnGUINow = false;
			
			GUI.skin = guiskinCenteredText;
			string trickDisplayLabelText = null;
			float trickDisplayLabelLingerAlpha = 1;
			var nitroPowerforThisTrick = 0;
			
			if( shouldShowTrickDisplay1 ) {
				if( Time.time > trickDisplay1OffsetTime+5 ) {
					shouldShowTrickDisplay1 = false;
				}
				
				nitroPowerforThisTrick = 1;
				if( trick1LabelTrickName == "SMASHER!" ) nitroPowerforThisTrick = 2;
				
				trickDisplayLabelText = trick1LabelTrickName+"\n"+"+ "+trick1LabelTrickPoints+" points   +"+nitroPowerforThisTrick+" Nitro Fuel";
				// Fades with age: opaque for the first 3 seconds, then linearly to 0 at 4 seconds,
				// so 3.5 seconds gives 0.5. The second slot starts from this value rather than
				// from 1, so when both slots show, the second is never brighter than the first.
				trickDisplayLabelLingerAlpha = Mathf.Max(0,Mathf.Min(trickDisplayLabelLingerAlpha,4-(Time.time-trickDisplay1OffsetTime)));
				
				GUI.color = Color.black;
				// Four shadow copies, drawn one pixel off in each direction at 0.1 below the text
				// alpha and at most 0.3, outline the label.
				var temp_alpha=Mathf.Min(Mathf.Max(0,trickDisplayLabelLingerAlpha-0.1f),0.3f);
				var temp_color=GUI.color;
				temp_color.a=temp_alpha;
				GUI.color=temp_color;
				labelX = Screen.width/2-175;
				labelY = (Screen.height-100+50);
				GUI.Label(new Rect(labelX-1,labelY,350,50),trickDisplayLabelText);
				GUI.Label(new Rect(labelX+1,labelY,350,50),trickDisplayLabelText);
				GUI.Label(new Rect(labelX+0,labelY-1,350,50),trickDisplayLabelText);
				GUI.Label(new Rect(labelX+0,labelY+1,350,50),trickDisplayLabelText);
				
				GUI.color = Color.white;
				temp_alpha=trickDisplayLabelLingerAlpha;
				temp_color=GUI.color;
				temp_color.a=temp_alpha;
				GUI.color=temp_color;
				GUI.Label(new Rect(labelX+0,labelY,350,50),trickDisplayLabelText);
				var temp_alpha_alpha=1;
				var temp_color_color=GUI.color;
				temp_color_color.a=temp_alpha_alpha;
				GUI.color=temp_color_color;
			}
			
			if( shouldShowTrickDisplay2 ) {
				if( Time.time > trickDisplay2OffsetTime+5 ) {
					shouldShowTrickDisplay2 = false;
				}
				
				nitroPowerforThisTrick = 1;
				if( trick2LabelTrickName == "SMASHER!" ) nitroPowerforThisTrick = 2;
				
				trickDisplayLabelText = trick2LabelTrickName+"\n"+"+ "+trick2LabelTrickPoints+" points   +"+nitroPowerforThisTrick+" Nitro Fuel";
				trickDisplayLabelLingerAlpha = Mathf.Max(0,Mathf.Min(trickDisplayLabelLingerAlpha,4-(Time.time-trickDisplay2OffsetTime)));
				
				GUI.color = Color.black;
				var temp_alpha=Mathf.Min(Mathf.Max(0,trickDisplayLabelLingerAlpha-0.1f),0.3f);
				var temp_color=GUI.color;
				temp_color.a=temp_alpha;
				GUI.color=temp_color;
				labelX = Screen.width/2-175;
				labelY = (Screen.height-100);
				GUI.Label(new Rect(labelX-1,labelY,350,50),trickDisplayLabelText);
				GUI.Label(new Rect(labelX+1,labelY,350,50),trickDisplayLabelText);
				GUI.Label(new Rect(labelX+0,labelY-1,350,50),trickDisplayLabelText);
				GUI.Label(new Rect(labelX+0,labelY+1,350,50),trickDisplayLabelText);
				
				GUI.color = Color.white;
				temp_alpha=trickDisplayLabelLingerAlpha;
				temp_color=GUI.color;
				temp_color.a=temp_alpha;
				GUI.color=temp_color;
				GUI.Label(new Rect(labelX+0,labelY,350,50),trickDisplayLabelText);
				var temp_alpha_alpha=1;
				var temp_color_color=GUI.color;
				temp_color_color.a=temp_alpha_alpha;
				GUI.color=temp_color_color;
			}

			GUI.skin = guiskin;
			if( car && car.carDamage > 0 ) {
				labelX = Screen.width/2-125;
				labelY = Mathf.Max(74,Screen.height/7);
				if( Blackbox.isRetinaDPI )
					labelY = labelY+20;
				
				// Damage sets the base alpha as 1.8 - (100 - damage)*0.01, capped at 1, so damage
				// 10 gives 0.9 and damage 20 or more gives 1.
				trickDisplayLabelLingerAlpha = Mathf.Min(1,1.8f-Mathf.Max(0,100-car.carDamage)*0.01f);
				
				// Below 80 damage the label fades between 3 and 4 seconds after the last hit; at
				// 80 or more it holds until 19 seconds and is gone at 20. It is drawn only while
				// its alpha is above 0.1.
				if( car.carDamage < 80 ) {
					trickDisplayLabelLingerAlpha = Mathf.Max(0,Mathf.Min(trickDisplayLabelLingerAlpha,4-(Time.time-car.lastDamageAddedTime)));
				} else {
					trickDisplayLabelLingerAlpha = Mathf.Max(0,Mathf.Min(trickDisplayLabelLingerAlpha,20-(Time.time-car.lastDamageAddedTime)));
				}
				
				if( trickDisplayLabelLingerAlpha > 0.1f ) {
					trickDisplayLabelText = "Car damage: "+Mathf.Floor(Mathf.Min(100,car.carDamage))+"%";
				GUI.color = Color.black;
				var temp_alpha=Mathf.Min(Mathf.Max(0,trickDisplayLabelLingerAlpha-0.1f),0.3f);
				var temp_color=GUI.color;
				temp_color.a=temp_alpha;
				GUI.color=temp_color;
				GUI.Label(new Rect(labelX-1,labelY,250,40), trickDisplayLabelText);
				GUI.Label(new Rect(labelX+1,labelY,250,40), trickDisplayLabelText);
				GUI.Label(new Rect(labelX+0,labelY-1,250,40), trickDisplayLabelText);
				GUI.Label(new Rect(labelX+0,labelY+1,250,40), trickDisplayLabelText);
				GUI.color = Color.white;
				if( car.carDamage > 70 )
					GUI.color = Color.red;
				
				temp_alpha=trickDisplayLabelLingerAlpha;
				temp_color=GUI.color;
				temp_color.a=temp_alpha;
				GUI.color=temp_color;
				GUI.Label(new Rect(labelX+0,labelY,250,40), trickDisplayLabelText);
				var temp_alpha_alpha=1; 
				var temp_color_color=GUI.color;
				temp_color_color.a=temp_alpha_alpha;
				GUI.color=temp_color_color;
				}
				
				GUI.color = Color.white;
			}
			
			if( playerIsInDeepIcyWater || (breathingAirLeftAmount < 100) ) {
				if( !playerIsInDeepIcyWater || previousFrameBreathingAirLeftAmount < breathingAirLeftAmount ) {
					// Alpha rises as air falls: 1 - max(0, air*2-10)*0.01, so air 50 gives 0.1,
					// air 30 gives 0.5, and air 5 or less gives 1. It is recomputed only outside
					// the water or while air rises above the last stored value; otherwise the
					// current GUI.color is used as it is.
					trickDisplayLabelLingerAlpha = 1-Mathf.Max(0,breathingAirLeftAmount*2-10)*0.01f;
					var temp_alpha=trickDisplayLabelLingerAlpha;
					var temp_color=GUI.color;
					temp_color.a=temp_alpha;
					GUI.color=temp_color;
					previousFrameBreathingAirLeftAmount = (int)breathingAirLeftAmount;
				}
				
				if( breathingAirLeftAmount < 100 ) {
					if( breathingAirLeftAmount < 0 && breathingAirLeftAmount > -4 )
						GUI.color = Color.yellow;
					else if( breathingAirLeftAmount < -4 )
						GUI.color = Color.red;
					
					labelX = 10;
					if( Blackbox.isRetinaDPI )
						GUI.Label(new Rect(labelX, 200, 290, 40), "Air left: "+Mathf.Floor(Mathf.Max(0,breathingAirLeftAmount)) );
					else
						GUI.Label(new Rect(labelX, 150, 290, 40), "Air left: "+Mathf.Floor(Mathf.Max(0,breathingAirLeftAmount)) );	
					GUI.color = Color.white;
				}
				var temp_alpha_alpha=1;
				var temp_color_color=GUI.color;
				temp_color_color.a=temp_alpha_alpha;
				GUI.color=temp_color_color;
			}
		}
    	
    	if( guiskin ) {
    		GUI.skin = guiskin;
    	} else {
    		Debug.Log("StartMenuGUI : GUI Skin object Missing!");
    	}
    	
    	if( displayCheckpointLabelTimeLeft > 0 && Blackbox.getStop() != 1 ) {
			GUI.skin = button;
    		var temp_alpha=0.35f;
			var temp_color=GUI.color;
			temp_color.a=temp_alpha;
			GUI.color=temp_color;
			labelX = Screen.width-110;
			if( endthegame == false )
				GUI.Label(new Rect(labelX, 5, 200, 200), "Checkpoint");
			// Counts down per OnGUI call rather than per second.
			displayCheckpointLabelTimeLeft -= 0.15f;
			temp_alpha=1;
			temp_color=GUI.color;
			temp_color.a=temp_alpha;
			GUI.color=temp_color;
    	}
    	
    	if (pressedEsc==false) {
	    	GUI.skin=guiskin;
	    }
		
		// Pads both parts to two digits: 3 minutes and 7 seconds give "03:07".
		if (gametime>9) time3=""+gametime;
		else time3="0"+gametime;
		if (gametimemintes>9) time2=""+gametimemintes;
		else time2="0"+gametimemintes;
		displaytime=time2+":"+time3;
		if (Blackbox.isRetinaDPI) {
			GUI.skin = buttonRetina;
		} else {
			GUI.skin = button;
		}
		// The level label shows during the opening seconds: under 4 seconds while the car control
		// flag is not 1, or under 7 seconds while the info HUD is off.
		if( (gametime<4 && Blackbox.startcarcontrol!=1) || (gametime<7 && Blackbox.gameplayDisplayInfo==0) ) {
			showLevelInfoLabel();
		}
			
		
		// Score and time are drawn twice in faint black, one pixel above and one below, then in
		// white on top. On high-DPI screens the time is skipped while paused.
		if (Blackbox.gameplayDisplayInfo!=0) {
			Blackbox.gameplayDisplayInfo=1;
			GUI.color=Color.black;
    		var temp_alpha=0.25f;
			var temp_color=GUI.color;
			temp_color.a=temp_alpha;
			GUI.color=temp_color;
			if (Blackbox.isRetinaDPI) {
				GUI.Label(new Rect(Screen.width/30f+80,9,143,62),(pointsThisLevel)+"");
				GUI.Label(new Rect(Screen.width/30f-15,9,123,62),"Score:");
				GUI.Label(new Rect(Screen.width/30f+82,11,143,62),(pointsThisLevel)+"");
				GUI.Label(new Rect(Screen.width/30f-14,11,123,62),"Score:");
				GUI.color=Color.white;
				GUI.Label(new Rect(Screen.width/30f+80,10,143,62),(pointsThisLevel)+"");
				GUI.Label(new Rect(Screen.width/30f-15,10,123,62),"Score:");
			} else {
				GUI.Label(new Rect(Screen.width/30f+35,9,123,62),(pointsThisLevel)+"");
				GUI.Label(new Rect(Screen.width/30f-15,9,123,62),"Score:");
				GUI.Label(new Rect(Screen.width/30f+36,11,123,62),(pointsThisLevel)+"");
				GUI.Label(new Rect(Screen.width/30f-14,11,123,62),"Score:");
				GUI.color=Color.white;
				GUI.Label(new Rect(Screen.width/30f+35,10,123,62),(pointsThisLevel)+"");
				GUI.Label(new Rect(Screen.width/30f-15,10,123,62),"Score:");
			}
			
			
			GUI.color=Color.black;
    		temp_alpha=0.25f;
			temp_color=GUI.color;
			temp_color.a=temp_alpha;
			GUI.color=temp_color;
			if (Blackbox.isRetinaDPI) {
				if (Time.timeScale>0) {
					GUI.Label(new Rect(Screen.width/30f+70,44,83,42),displaytime);
					GUI.Label(new Rect(Screen.width/30f-15,44,83,42),"Time:");
					GUI.Label(new Rect(Screen.width/30f+71,46,83,42),displaytime);
					GUI.Label(new Rect(Screen.width/30f-14,46,83,42),"Time:");
					GUI.color=Color.white;
					GUI.Label(new Rect(Screen.width/30f+70,45,83,42),displaytime);
					GUI.Label(new Rect(Screen.width/30f-15,45,83,42),"Time:");
				}
			} else {
				GUI.Label(new Rect(Screen.width/30f+35,24,83,32),displaytime);
				GUI.Label(new Rect(Screen.width/30f-15,24,83,32),"Time:");
				GUI.Label(new Rect(Screen.width/30f+36,26,83,32),displaytime);
				GUI.Label(new Rect(Screen.width/30f-14,26,83,32),"Time:");
				GUI.color=Color.white;
				GUI.Label(new Rect(Screen.width/30f+35,25,83,32),displaytime);
				GUI.Label(new Rect(Screen.width/30f-15,25,83,32),"Time:");
			}
			
			rankingdisplay();
			
			showCollectedMuffinsAndStars( 10, 55, 40 );
		}

		// The on-screen pause button works only while time runs and the level has not ended, and
		// pressedEsc1 and the per-press latches can also block it.
		if ( (Time.timeScale>0) && !endthegame ) {
			if( (GUI.Button(new Rect(-40,140, 150, 60),pauseButtonTexture)) && (!pressedEsc1) && (!triggeredUnPauseThisFrame) && (!triggeredPauseThisFrame) ) {
				triggerPause();
			}
		}

		// While stopped, MenuEscape or Pause unpauses. Unpausing sets triggeredUnPauseThisFrame,
		// so the pause check below then fails, and one press cannot both unpause and pause.
		if( menuEscapeButtonDown || Input.GetButton("Pause") ) {
			if(Blackbox.getStop()==1) {
				if( (!triggeredUnPauseThisFrame) && (!triggeredPauseThisFrame) )
					triggerUnPause();
			}
		}
		
		if( !endthegame && Input.GetButton("Pause") && !pressedEsc1 && !triggeredUnPauseThisFrame && !triggeredPauseThisFrame ) {
			triggerPause();
		}

		// pressedEsc2 stays set after the level ends, so the results screen is drawn on every
		// OnGUI call from then on.
		if ( pressedEsc2 ) {
			guiShowLevelEndResults();
		}
		
		// The latches clear only when Pause is up, so a held Pause toggles the pause once.
		if (Input.GetButton("Pause")==false || Input.GetButtonUp("Pause")) { 		
			triggeredPauseThisFrame = false;
			triggeredUnPauseThisFrame = false;
		}
	}
	
	public virtual void guiShowStandardLevelEndMenu() {
	}
	
	/// <summary>
	/// Level-end menu for a failed first attempt or for the last level. It moves
	/// mainmenuselectionitemroll1 between 0 and -1 from arrows or invisible buttons and slides the
	/// labels. On the last level it shows the closing message, with a different text in demo mode.
	/// It draws no option labels itself.
	/// </summary>
	public virtual void guiShowLevelEndMenuWithoutNextLevelOption() {
		var controllerPressBackDisplayXOffset = 15;
		// The button column sits 170 pixels from the right edge but never left of x 690.
		levelEndButtonMenuOffsetX = Mathf.Max(Screen.width-170,690);
		levelEndButtonMenuOffsetY = 0;
		
		if((upArrowDown && (!upkey)) || (GUI.Button(new Rect(levelEndButtonMenuOffsetX-61,58, 157, 98),""))) {
			if(mainmenuselectionitemroll1<0) {
			mainmenuselectionitem1-=40;
			mainmenuselectionitemroll1+=1;
			upkey=true;
			mainmenuarrow=controllerPressBackDisplayXOffset;
			customizeleft=true;
			customizeright=false;
			menubutton1=85;
			menubutton2=135;
			menubutton3=185;
			audio.PlayOneShot(buttonsound);
			}
		}
		if(upArrowDown==false) upkey=false; 

		if( (downArrowDown && (!downkey)) || (GUI.Button(new Rect(levelEndButtonMenuOffsetX-61,263, 157,98),"")) ) {

			if(mainmenuselectionitemroll1>-1) {
				mainmenuselectionitem1+=40;
				mainmenuselectionitemroll1-=1;
				downkey=true;
				mainmenuarrow1=controllerPressBackDisplayXOffset;
				customizeleft=false;
				customizeright=true;
				menubutton1=185;
				menubutton2=235;
				menubutton3=285;
				audio.PlayOneShot(buttonsound);
			}
		}
		
		if(downArrowDown==false) downkey=false; 
			
		if(menubutton2 <= 185 && customizeleft) menubutton2 = (int)(menubutton2 + timercal);
		if(menubutton3 <= 235 && customizeleft) menubutton3 = (int)(menubutton3 + timercal);
		if(menubutton1 >= 135 && customizeright) menubutton1 = (int)(menubutton1 - timercal);
		if(menubutton2 >= 185 && customizeright) menubutton2 = (int)(menubutton2 - timercal);
		if(menubutton3 >= 235 && customizeright) menubutton3 = (int)(menubutton3 - timercal);
		if(mainmenuarrow >= 0) mainmenuarrow=(int)(mainmenuarrow-arrowdelay);
		if(mainmenuarrow1 >= 0) mainmenuarrow1=(int)(mainmenuarrow1-arrowdelay);
		// The clamp keeps the selection within the two Menu3 entries.
		if(mainmenuselectionitemroll1 <= -2) mainmenuselectionitemroll1=-1;
		
		GUI.skin = ski1AlignLeft;
		GUI.skin = button;
		if( Blackbox.currentLevelIndex == Blackbox.LevelInfoList.Count-1 ) {
			GUI.skin = button;
			if(Blackbox.isDemoMode == false)
				GUI.Label(new Rect(10,Screen.height-52,665,340),"Congrats!!! You completed all currently available levels! You're awesome! \nFor beating the game. For buying the game. For being you! Thanks!");
			else
				GUI.Label(new Rect(10,Screen.height-52,800,340),"Congrats!!!\nYou completed all levels available in Demo Mode! The full game has 25 levels.");
		}
		if(Input.GetButton("MenuEnter")==false || !Input.GetButtonDown("MenuEnter")) returnkey=false;
	}
	
	/// <summary>
	/// Chooses on each OnGUI call which level-end menu to drive, using the same condition endLevel
	/// used when building the list. In the next-level branch it also records the level as beaten
	/// and marks the next level as made. increaseNumberOfLevelsBeaten checks that made flag, so the
	/// per-call repeats count the level once.
	/// </summary>
	public virtual void guiShowLevelEndMenu() {
		var controllerPressBackDisplayXOffset = 15;
		globalMenuController.inertiaListHandleKeyboardAndJoypadInput();
		
		GUI.color = Color.white;
		var temp_alpha = 0.88f;
		var temp_color = GUI.color;
		temp_color.a = temp_alpha;
		GUI.color = temp_color;
		
		temp_alpha = 1;
		temp_color = GUI.color;
		temp_color.a = temp_alpha;
		GUI.color = temp_color;
		
		levelEndButtonMenuOffsetX = Mathf.Max(Screen.width-270,690);
		levelEndButtonMenuOffsetY = 0;
		
		if(mainmenuarrow >= 0) mainmenuarrow = (int)(mainmenuarrow-arrowdelay);
		if(mainmenuarrow1 >= 0) mainmenuarrow1 = (int)(mainmenuarrow1-arrowdelay);
		arrow();
		
		temp_alpha = 1;
		temp_color = GUI.color;
		temp_color.a = temp_alpha;
		GUI.color = temp_color;
		counter = false;
		GUI.skin = button;
		
		// && binds tighter than ||: the menu has no next level when the run failed and the level
		// was never beaten, or when this is the last level in the list.
		if( levelcompleted != 0 && Blackbox.getCurrentLevelBeaten() == 0 || Blackbox.currentLevelIndex == Blackbox.LevelInfoList.Count-1 ) {
			guiShowLevelEndMenuWithoutNextLevelOption();
		} else {
			if((upArrowDown && (!upkey)) || (GUI.Button(new Rect(levelEndButtonMenuOffsetX+61, levelEndButtonMenuOffsetY+58, 157, 98),""))) {
				if(mainmenuselectionitemroll1<0) {
					mainmenuselectionitem1-=40;
					mainmenuselectionitemroll1+=1;
					upkey=true;
					mainmenuarrow=controllerPressBackDisplayXOffset;
					customizeleft=true;
					customizeright=false;
					menubutton1=85;
					menubutton2=135;
					menubutton3=185;
					audio.PlayOneShot(buttonsound);
				}
			}
			if(upArrowDown==false) upkey=false; 

			if( (downArrowDown && (!downkey)) || (GUI.Button(new Rect(levelEndButtonMenuOffsetX+61,levelEndButtonMenuOffsetY+263, 157,98),"")) ) {

				if(mainmenuselectionitemroll1>-2) {
				mainmenuselectionitem1+=40;
				mainmenuselectionitemroll1-=1;
				downkey=true;
				mainmenuarrow1=controllerPressBackDisplayXOffset;
				customizeleft=false;
				customizeright=true;
				menubutton1=185;
				menubutton2=235;
				menubutton3=285;
				audio.PlayOneShot(buttonsound);
				}
			 }
			
			if(downArrowDown==false) downkey=false; 
			
			if(menubutton1 <= 135 && customizeleft) menubutton1 = (int)(menubutton1 + timercal);
			if(menubutton2 <= 185 && customizeleft) menubutton2 = (int)(menubutton2 + timercal);
			if(menubutton3 <= 235 && customizeleft) menubutton3 = (int)(menubutton3 + timercal);
			if(menubutton1 >= 135 && customizeright) menubutton1 = (int)(menubutton1 - timercal);
			if(menubutton2 >= 185 && customizeright) menubutton2 = (int)(menubutton2 - timercal);
			if(menubutton3 >= 235 && customizeright) menubutton3 = (int)(menubutton3 - timercal);
			if(mainmenuarrow >= 0) mainmenuarrow=(int)(mainmenuarrow-arrowdelay);
			if(mainmenuarrow1 >= 0) mainmenuarrow1=(int)(mainmenuarrow1-arrowdelay);
			
			// For the bonus level neither the beaten count nor the made flag is updated from this
			// branch.
			if( Blackbox.getNextLevelName() != "BonusLevel" ) {
				increaseNumberOfLevelsBeaten();
				Blackbox.setLevelByNameMade(Blackbox.getNextLevelName(), 1);
			}
			
			GUI.skin = ski1AlignLeft;
			GUI.skin = button;
		}
	}
	
	
	
	/// <summary>
	/// Results screen, drawn on every OnGUI call once the level ends. It inserts the time into the
	/// local table once and writes the player's name into the slot reached. It draws the medal,
	/// time, money and unlock texts, the five local rows and the two global leaderboards, whose
	/// downloads start once. The level-end menu is drawn last, on top.
	/// </summary>
	public virtual void guiShowLevelEndResults() {
		drawBlackFrameBox();
		if (playerscoresones) {
			playerscores();
			playerscoresones = false;
		}
		
		levelEndLocalScoresMenuOffsetX = -240;
		levelEndGlobalScoresMenuOffsetX = -230;	
		
		if ( (Input.GetButton("MenuEnter")==false) || (!(Input.GetButtonDown("MenuEnter"))) ) returnkey=false;
		
		var temp_alpha = 0.8f;
		var temp_color = GUI.color;
		temp_color.a = temp_alpha;
		GUI.color = temp_color;
		GUI.DrawTexture(new Rect(levelEndLocalScoresMenuOffsetX+135, levelEndLocalScoresMenuOffsetY-555, 590, 2030), dollarBG);
 		temp_alpha=1;
		temp_color=GUI.color;
		temp_color.a=temp_alpha;
		GUI.color=temp_color;

		temp_alpha=0.8f;
		temp_color=GUI.color;
		temp_color.a=temp_alpha;
		GUI.color=temp_color;
		GUI.DrawTexture(new Rect(levelEndGlobalScoresMenuOffsetX+415, levelEndGlobalScoresMenuOffsetY-2415, 710, 6830), dollarBG);
 		temp_alpha=1;
		temp_color=GUI.color;
		temp_color.a=temp_alpha;
		GUI.color=temp_color;

		GUI.skin = button;
		Blackbox.Lockkey=0;

		GUI.SetNextControlName("playername");
		GUI.FocusControl("playername");
		// Redone on every call, so the slot found by playerscores keeps the current profile name
		// even though playerscores shifted the names down.
		if( playerrank == 1 ) Blackbox.setNameOfLeaderboardPlayerName( player1name, Blackbox.chosenPlayerProfile.playerName );
		if( playerrank == 2 ) Blackbox.setNameOfLeaderboardPlayerName( player2name, Blackbox.chosenPlayerProfile.playerName );
		if( playerrank == 3 ) Blackbox.setNameOfLeaderboardPlayerName( player3name, Blackbox.chosenPlayerProfile.playerName );
		if( playerrank == 4 ) Blackbox.setNameOfLeaderboardPlayerName( player4name, Blackbox.chosenPlayerProfile.playerName );
		if( playerrank == 5 ) Blackbox.setNameOfLeaderboardPlayerName( player5name, Blackbox.chosenPlayerProfile.playerName );

		GUI.skin = button;
		// Stores each slot's numeric time as mm:ss text through convert, for display below.
		Blackbox.setScoreOfLeaderboardPlayerScoreName( player1score, convert( Blackbox.getLeaderboardPlayerNum(player1) ) );
		Blackbox.setScoreOfLeaderboardPlayerScoreName( player2score, convert( Blackbox.getLeaderboardPlayerNum(player2) ) );
		Blackbox.setScoreOfLeaderboardPlayerScoreName( player3score, convert( Blackbox.getLeaderboardPlayerNum(player3) ) );
		Blackbox.setScoreOfLeaderboardPlayerScoreName( player4score, convert( Blackbox.getLeaderboardPlayerNum(player4) ) );
		Blackbox.setScoreOfLeaderboardPlayerScoreName( player5score, convert( Blackbox.getLeaderboardPlayerNum(player5) ) );

		// earnedMedal also indexes coins, so coins needs entries 0 to 4.
		Blackbox.playercoin=earnedMedal;
		if (earnedMedal != 0) {
			temp_alpha=0.7f;
			temp_color=GUI.color;
			temp_color.a=temp_alpha;
			GUI.color=temp_color;
			GUI.DrawTexture(new Rect(levelEndLocalScoresMenuOffsetX+170,levelEndLocalScoresMenuOffsetY+360,490,400), dollarBG);
 			temp_alpha=1;
			temp_color=GUI.color;
			temp_color.a=temp_alpha;
			GUI.color=temp_color;
		}
		
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+279,levelEndLocalScoresMenuOffsetY+170,392,335),	excapebackgroundmenu);
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+355,levelEndLocalScoresMenuOffsetY+475,310,100),	coins[earnedMedal]);
		
		if( levelcompleted == 0 ) {
			GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+434,levelEndLocalScoresMenuOffsetY+511,83,37),displaytime);
		}
		
		// LevelAccomplished is indexed by levelcompleted, 0 or 1; the banner is skipped when a
		// failed run follows an earlier win.
		if ( levelcompleted == 0 || (levelcompleted == 1 && Blackbox.getCurrentLevelBeaten() == 0) ) {
			GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+260,levelEndLocalScoresMenuOffsetY-7,300,300), LevelAccomplished[levelcompleted]);
		}

		showCollectedMuffinsAndStars( (int) levelEndLocalScoresMenuOffsetX+310, (int) levelEndLocalScoresMenuOffsetY+80, 64 );
		
		temp_alpha=0.7f;
		temp_color=GUI.color;
		temp_color.a=temp_alpha;
		GUI.color=temp_color;
		GUI.DrawTexture(new Rect(levelEndLocalScoresMenuOffsetX+170,levelEndLocalScoresMenuOffsetY+270,490,400), dollarBG);
		
		if (earnedMedal == 1 || earnedMedal == 2 || earnedMedal == 13 )
			GUI.DrawTexture(new Rect(levelEndLocalScoresMenuOffsetX+170,levelEndLocalScoresMenuOffsetY+321,490,400), dollarBG);
		
 		temp_alpha=1;
		temp_color=GUI.color;
		temp_color.a=temp_alpha;
		GUI.color=temp_color;
		showLevelInfoLabel();
		GUI.skin = skinScoreTable;
		// Blackbox.levelCompleted 0 is the win path. The bonuses shown here match what endLevel
		// adds: 300 for medal 1, 200 for medal 2 and 100 for medal 3.
		if (Blackbox.levelCompleted==0) {
			GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX-2,levelEndLocalScoresMenuOffsetY+384,800,100),"You earned $"+(Blackbox.gameplayDollarPower));
			if (earnedMedal == 1) {
				GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX-2,levelEndLocalScoresMenuOffsetY+434,800,100),"Bonus $"+"300");
			} else if (earnedMedal == 2) {
				GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX-2,levelEndLocalScoresMenuOffsetY+434,800,100),"Bonus $"+"200");
			} else if (earnedMedal==3) {
				GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX-2,levelEndLocalScoresMenuOffsetY+434,800,100),"Bonus $"+"100");
			}
		} else {
			GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX-2,levelEndLocalScoresMenuOffsetY+384,800,100),"You earned $"+"0");
			GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX-2,levelEndLocalScoresMenuOffsetY+434,800,100),"Bonus "+" $"+"0");
		}
		
		// Each unlock notice covers one money range (over 2000 up to 2999, over 3000 up to 3999,
		// over 4000) and shows only while the matching car index 2, 3 or 4 is not chosen.
		if(Blackbox.getSavedMoneyCollectedAmount()>2000-0 && Blackbox.getSavedMoneyCollectedAmount()<=2999 && Blackbox.getIsChosenCar(2)==0) {
			temp_alpha=0.8f;
			temp_color=GUI.color;
			temp_color.a=temp_alpha;
			GUI.color=temp_color;
			GUI.DrawTexture(new Rect(levelEndLocalScoresMenuOffsetX+170,levelEndLocalScoresMenuOffsetY+285,490,730), dollarBG);
 			temp_alpha=1;
			temp_color=GUI.color;
			temp_color.a=temp_alpha;
			GUI.color=temp_color;
			GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX-2,levelEndLocalScoresMenuOffsetY+530,800,100),"Now you can buy the\n Hunter Truck");
		}
		if(Blackbox.getSavedMoneyCollectedAmount()>3000-0 && Blackbox.getSavedMoneyCollectedAmount()<=3999 && Blackbox.getIsChosenCar(3)==0) {
			temp_alpha=0.8f;
			temp_color=GUI.color;
			temp_color.a=temp_alpha;
			GUI.color=temp_color;
			GUI.DrawTexture(new Rect(levelEndLocalScoresMenuOffsetX+170,levelEndLocalScoresMenuOffsetY+285,490,730), dollarBG);
 			temp_alpha=1;
			temp_color=GUI.color;
			temp_color.a=temp_alpha;
			GUI.color=temp_color;
			GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX-2,levelEndLocalScoresMenuOffsetY+530,800,100),"Now you can buy the\n UnderTaker Truck");
		}
		if(Blackbox.getSavedMoneyCollectedAmount()>4000-0 && Blackbox.getIsChosenCar(4)==0) {
			temp_alpha=0.8f;
			temp_color=GUI.color;
			temp_color.a=temp_alpha;
			GUI.color=temp_color;
			GUI.DrawTexture(new Rect(levelEndLocalScoresMenuOffsetX+170,levelEndLocalScoresMenuOffsetY+285,490,730), dollarBG);
 			temp_alpha=1;
			temp_color=GUI.color;
			temp_color.a=temp_alpha;
			GUI.color=temp_color;
			GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX-2,levelEndLocalScoresMenuOffsetY+530,800,100),"Now you can buy the\n Super Monster Truck");
		}
		
		var heightOffset = 100;
		var maxWidth = 69;
		var maxHeight = 64;
		var localLeaderboardYOff = heightOffset+125;
		
		GUI.skin =button;
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+480,levelEndLocalScoresMenuOffsetY+localLeaderboardYOff,maxWidth,maxHeight),	Blackbox.getScoreOfLeaderboardPlayerScoreName(player1score));
		if (Blackbox.getNameOfLeaderboardPlayerName(player1name)!=String.Empty)
			GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+310,levelEndLocalScoresMenuOffsetY+localLeaderboardYOff,maxWidth+58,maxHeight-24),	Blackbox.getNameOfLeaderboardPlayerName(player1name));
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+275,levelEndLocalScoresMenuOffsetY+heightOffset+117,41,36),	coins[Blackbox.getRankForLeaderboardPlayerRank(player1rank)]);
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+260,levelEndLocalScoresMenuOffsetY+localLeaderboardYOff,maxWidth+58,maxHeight-34),"1.");
		Blackbox.setRankPlayersNum( 1, players1rank);	
		
		localLeaderboardYOff = heightOffset+160;
		
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+480,levelEndLocalScoresMenuOffsetY+localLeaderboardYOff,maxWidth,maxHeight),	Blackbox.getScoreOfLeaderboardPlayerScoreName(player2score));
		if (Blackbox.getNameOfLeaderboardPlayerName(player2name)!=String.Empty)
			GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+310,levelEndLocalScoresMenuOffsetY+localLeaderboardYOff,maxWidth+58,maxHeight-24),	Blackbox.getNameOfLeaderboardPlayerName(player2name));
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+275,levelEndLocalScoresMenuOffsetY+heightOffset+152,41,36),	coins[Blackbox.getRankForLeaderboardPlayerRank(player2rank)]);
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+260,levelEndLocalScoresMenuOffsetY+localLeaderboardYOff,maxWidth+58,maxHeight-34),"2.");
		Blackbox.setRankPlayersNum( 2, players2rank);
		
		localLeaderboardYOff = heightOffset+195;
		
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+480,levelEndLocalScoresMenuOffsetY+localLeaderboardYOff,maxWidth,maxHeight),	Blackbox.getScoreOfLeaderboardPlayerScoreName(player3score));
		if (Blackbox.getNameOfLeaderboardPlayerName(player3name)!=String.Empty)
			GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+310,levelEndLocalScoresMenuOffsetY+localLeaderboardYOff,maxWidth+58,maxHeight-24),	Blackbox.getNameOfLeaderboardPlayerName(player3name));
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+275,levelEndLocalScoresMenuOffsetY+heightOffset+188,41,36),	coins[Blackbox.getRankForLeaderboardPlayerRank(player3rank)]);
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+260,levelEndLocalScoresMenuOffsetY+localLeaderboardYOff,maxWidth+58,maxHeight-34),"3.");
		Blackbox.setRankPlayersNum( 3, players3rank);	
		
		localLeaderboardYOff = heightOffset+230;
		
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+480,levelEndLocalScoresMenuOffsetY+localLeaderboardYOff,maxWidth,maxHeight),	Blackbox.getScoreOfLeaderboardPlayerScoreName(player4score));
		if (Blackbox.getNameOfLeaderboardPlayerName(player4name)!=String.Empty)
			GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+310,levelEndLocalScoresMenuOffsetY+localLeaderboardYOff,maxWidth+58,maxHeight-24),	Blackbox.getNameOfLeaderboardPlayerName(player4name));
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+275,levelEndLocalScoresMenuOffsetY+heightOffset+223,41,36),	coins[Blackbox.getRankForLeaderboardPlayerRank(player4rank)]);
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+260,levelEndLocalScoresMenuOffsetY+localLeaderboardYOff,maxWidth+58,maxHeight-34),"4.");
		Blackbox.setRankPlayersNum( 4, players4rank);		
		
		localLeaderboardYOff = heightOffset+265;
		
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+480,levelEndLocalScoresMenuOffsetY+localLeaderboardYOff,maxWidth,maxHeight),	Blackbox.getScoreOfLeaderboardPlayerScoreName(player5score));
		if (Blackbox.getNameOfLeaderboardPlayerName(player5name)!=String.Empty)
			GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+310,levelEndLocalScoresMenuOffsetY+localLeaderboardYOff,maxWidth+58,maxHeight-24),	Blackbox.getNameOfLeaderboardPlayerName(player5name));
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+275,levelEndLocalScoresMenuOffsetY+heightOffset+257,41,36),	coins[Blackbox.getRankForLeaderboardPlayerRank(player5rank)]);
		GUI.Label(new Rect(levelEndLocalScoresMenuOffsetX+260,levelEndLocalScoresMenuOffsetY+localLeaderboardYOff,maxWidth+58,maxHeight-34),"5.");
		
		var platform_int = 0;
		// Encodes the runtime platform as 1 to 9 for the score payload, or 0 for any other
		// platform.
		if ( form!=null) {
			if (Application.platform == RuntimePlatform.IPhonePlayer)
				platform_int = 1;
			else if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
				platform_int = 2;
			else if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor)
				platform_int = 3;
			else if (Application.platform == RuntimePlatform.Android)
				platform_int = 4;
			else if (Application.platform == RuntimePlatform.WindowsWebPlayer)
				platform_int = 5;
			else if (Application.platform == RuntimePlatform.OSXWebPlayer)
				platform_int = 6;
			else if (Application.platform == RuntimePlatform.OSXDashboardPlayer)
				platform_int = 7;
			else if (Application.platform == RuntimePlatform.XBOX360)
				platform_int = 8;
			else if (Application.platform == RuntimePlatform.PS3)
				platform_int = 9;
		
			// The times query carries the table, the time and the profile name, each URL-escaped;
			// getinfo sends it from the block below.
			form.AddField("myform_name",Blackbox.chosenPlayerProfile.playerName);
			form.AddField("myform_score", playerscorerank);
			form.AddField("myform_table",tablename);
			queryStringTimes = "?myform_table="+WWW.EscapeURL(tablename)+"&myform_score="+WWW.EscapeURL(playerscorerank.ToString())+"&myform_name="+WWW.EscapeURL(Blackbox.chosenPlayerProfile.playerName);
		}
		
		if(siteconnect) {
			var uniqueIdString = SystemInfo.deviceUniqueIdentifier;
			// Device ids shorter than three characters are sent as "none".
			if(uniqueIdString.Length < 3) {
			  uniqueIdString = "none";
			}
			// Pipe-separated payload: name|points|level number|whole seconds played|platform
			// code|device id, for example P1|350|3|72|2|abc123.
			var scoreFormText=Blackbox.chosenPlayerProfile.playerName+"|"+pointsThisLevel+"|"+scoreTableNamePart+"|"+Mathf.Floor(levelPlayTime)+"|"+platform_int+"|"+uniqueIdString;
			scoreForm.AddField("com2",scoreFormText);
			scoreForm.AddField("myform_table","scEntry");
			queryStringScores = "?myform_table=scEntry"+"&com2="+WWW.EscapeURL(scoreFormText);
			leaderboardTimeRankLabels = "";
			leaderboardTimeNameLabels = "";
			leaderboardTimeCountryLabels = "";
			leaderboardTimeTimeLabels = "";
			leaderboardScoreRankLabels = "";
			leaderboardScoreNameLabels = "";
			leaderboardScoreCountryLabels = "";
			leaderboardScoreScoreLabels = "";
			// Labels and scroll positions are cleared before both coroutines start, and
			// siteconnect is turned off so they run once per results screen.
			scrollViewVector = Vector2.zero;
			scrollViewScoresVector = Vector2.zero;
			StartCoroutine( getinfo() );
			StartCoroutine( getInfoScores() );
			siteconnect=false;
		}
		
		
		Blackbox.setRankPlayersNum( 5, players5rank);
		
		if(Blackbox.isRetinaDPI == false) {
			GUI.skin = skinScoreTable;
			GUI.Label(new Rect(levelEndGlobalScoresMenuOffsetX+563,levelEndGlobalScoresMenuOffsetY-135,400,340), "Global Ranking:");
		} else {
			GUI.skin = skinScoreTable;
			GUI.Label(new Rect(levelEndGlobalScoresMenuOffsetX+473,levelEndGlobalScoresMenuOffsetY-135,400,340), "Global Ranking:");
		}
		
		GUI.skin=skinGlobalAccent;
		GUI.Label(new Rect(levelEndGlobalScoresMenuOffsetX+630,levelEndGlobalScoresMenuOffsetY+107,400,340),	excapebackgroundmenu);
		GUI.Label(new Rect(levelEndGlobalScoresMenuOffsetX+630,levelEndGlobalScoresMenuOffsetY+260,400,340),	excapebackgroundmenu);
		GUI.Label(new Rect(levelEndGlobalScoresMenuOffsetX+630,levelEndGlobalScoresMenuOffsetY+433,400,340),	excapebackgroundmenu);
		
		GUI.Label(new Rect(levelEndGlobalScoresMenuOffsetX+530,levelEndGlobalScoresMenuOffsetY+74,300,55), "Global Top Scores");
		var entryHeight = 22;
		// Each row is 22 pixels tall and at most 300 rows are counted, so 40 entries make the
		// content 880 pixels tall, plus 10.
		var newScoreScrollViewHeight = entryHeight*Mathf.Min(globalScoreRankingEntriesCount,300);
		scrollViewScoresVector = GUI.BeginScrollView (new Rect (levelEndGlobalScoresMenuOffsetX+530, levelEndGlobalScoresMenuOffsetY+96, 452, (Screen.height / 2) - 116 ), scrollViewScoresVector, new Rect (630, 156, 385, newScoreScrollViewHeight+10));
		GUI.Label(new Rect(635, levelEndGlobalScoresMenuOffsetY+100, 375, newScoreScrollViewHeight), formText);
		GUI.Label(new Rect(635, levelEndGlobalScoresMenuOffsetY+160, 700, newScoreScrollViewHeight+5), leaderboardScoreRankLabels);
		GUI.Label(new Rect(675, levelEndGlobalScoresMenuOffsetY+160, 130, newScoreScrollViewHeight+5), leaderboardScoreNameLabels);
		GUI.Label(new Rect(815, levelEndGlobalScoresMenuOffsetY+160, 700, newScoreScrollViewHeight+5), leaderboardScoreCountryLabels);
		GUI.Label(new Rect(1005, levelEndGlobalScoresMenuOffsetY+160, 700, newScoreScrollViewHeight+5), leaderboardScoreScoreLabels);
		GUI.EndScrollView ();
		// -1 means this submission has no rank; getInfoScores sets it to -1 before the request.
		if( Blackbox.rankOfCurrentScoreSubmission != -1 ) {
			if( Blackbox.rankOfCurrentScoreSubmission == 1 ) {
				GUI.Label (new Rect(levelEndGlobalScoresMenuOffsetX+595, levelEndGlobalScoresMenuOffsetY+(Screen.height / 2)+6, 700, 100), "Woohoo! Leader of the top scores leaderboard! \n                  Ranked as 1st!");
			} else {
				GUI.Label (new Rect(levelEndGlobalScoresMenuOffsetX+605, levelEndGlobalScoresMenuOffsetY+(Screen.height / 2)+6, 700, 100), "Ranked at position "+Blackbox.rankOfCurrentScoreSubmission+" in top scores this try");
			}
		} else {
			// The "not ranked" text waits until the scores list has loaded, so it does not appear
			// while the request is pending.
			if( leaderboardScoreRankLabels != String.Empty )
				GUI.Label (new Rect(levelEndGlobalScoresMenuOffsetX+535, levelEndGlobalScoresMenuOffsetY+(Screen.height / 2)+6, 700, 100), "Haven't made it onto the top scores leaderboard this try =(");
		}
		
		GUI.Label(new Rect(levelEndGlobalScoresMenuOffsetX+530, levelEndGlobalScoresMenuOffsetY+(Screen.height / 2)+86, 300, 55), "Global Top Times");
		entryHeight = 22;
		var newScrollViewHeight = entryHeight*Mathf.Min(globalTimeRankingEntriesCount,300);
		scrollViewVector = GUI.BeginScrollView (new Rect (levelEndGlobalScoresMenuOffsetX+530, levelEndGlobalScoresMenuOffsetY+(Screen.height / 2) + 106, 452, (Screen.height / 2) - 222 ), scrollViewVector, new Rect (630, 156, 385, newScrollViewHeight+10));           
		GUI.Label(new Rect(635, levelEndGlobalScoresMenuOffsetY+110, 375, newScrollViewHeight), formText);
		GUI.Label(new Rect(635, levelEndGlobalScoresMenuOffsetY+170, 700, newScrollViewHeight+5), leaderboardTimeRankLabels);
		GUI.Label(new Rect(675, levelEndGlobalScoresMenuOffsetY+170, 130, newScrollViewHeight+5), leaderboardTimeNameLabels);
		GUI.Label(new Rect(815, levelEndGlobalScoresMenuOffsetY+170, 700, newScrollViewHeight+5), leaderboardTimeCountryLabels);
		GUI.Label(new Rect(1005, levelEndGlobalScoresMenuOffsetY+170, 700, newScrollViewHeight+5), leaderboardTimeTimeLabels);
		GUI.EndScrollView ();
		if( Blackbox.rankOfCurrentTimeSubmission != -1 ) {
			if( Blackbox.rankOfCurrentTimeSubmission == 1 ) {
				GUI.Label (new Rect(levelEndGlobalScoresMenuOffsetX+595, levelEndGlobalScoresMenuOffsetY+Screen.height-96, 700, 100), "Woohoo! Leader of the top times leaderboard! \n                  Ranked as 1st!");
			} else {
				GUI.Label (new Rect(levelEndGlobalScoresMenuOffsetX+605, levelEndGlobalScoresMenuOffsetY+Screen.height-96, 700, 100), "Ranked at position "+Blackbox.rankOfCurrentTimeSubmission+" in top times this try");
			}
		} else {
			if( leaderboardTimeRankLabels != String.Empty )
				GUI.Label (new Rect(levelEndGlobalScoresMenuOffsetX+535, levelEndGlobalScoresMenuOffsetY+Screen.height-96, 700, 100), "Haven't made it onto the top times leaderboard this try =(");
		}
		
		guiShowLevelEndMenu();
	}
	
	/// <summary>
	/// Turns minutes*100+seconds back into mm:ss text, using the absolute value. Example: 235 gives
	/// minuts 200 and seconds 35, so "02:35"; 5 gives "00:05"; 1234 gives "12:34".
	/// </summary>
	public virtual string convert(int score) {
		string timeText = null;
		string secondsText = null;
		int seconds, minuts;
		minuts=Mathf.Abs(score)/100*100;
		seconds=Mathf.Abs(minuts-Mathf.Abs(score));
		if (seconds<10) secondsText="0"+seconds;
		else secondsText=""+seconds;
		if (minuts/100<10) timeText="0"+(minuts/100)+":"+secondsText;
		else timeText=""+(minuts/100)+":"+secondsText;
		return timeText;
	}
	
	/// <summary>
	/// Called from Update inside a target's warning window. When armed and the game is not over, it
	/// plays the timer clip at master volume and flashes the glow at intensity 2. On the calls in
	/// between, it puts the glow straight back to its start state. playsoundtimer gains 2*deltaTime
	/// per call and re-arms the sound after passing 2, about once per second of calls.
	/// </summary>
	public virtual void playtimesound() {
		Component[] comps;

		if( playsound==true && Blackbox.getGameOver()==0  ) {
			AudioSource.PlayClipAtPoint(timersound, this.transform.position, Blackbox.getUniMasterVolume());
			playsound=false;
			
			//					Get the glow-properties from the camera path
			if(glow==null) {
				comps = Screencamera.GetComponentsInChildren(typeof(GlowEffect), true);
				foreach( var comp in comps) {
					glow = comp as GlowEffect;
				}
			}
			
			// Update undoes the flash three seconds later through lastGlowEnableTime, unless the
			// next disarmed call here resets it sooner.
			if( glow ) {
				glow.enabled = true;
				glow.glowIntensity = 2.0f;
			}
			lastGlowEnableTime = Time.time;
		} else {
			if(glow==null) {
				comps = Screencamera.GetComponentsInChildren(typeof(GlowEffect), true);
				foreach( var comp in comps) {
					glow = comp as GlowEffect;
				}
			}
			glow.glowIntensity = glowInitIntensity;
			glow.enabled = glowEnabledAtStart;
			glow.glowIntensity = glowInitIntensity;
		}
		
		playsoundtimer += 2*Time.deltaTime;
		if( playsoundtimer > 2.0f ) {
			playsoundtimer = 0;
			playsound = true;
		}
	}

	/// <summary>
	/// Plays the second timer clip when armed, sharing playsoundtimer with playtimesound.
	/// rankingdisplay sets playsound1 back to true right after each call, so each of its one-shot
	/// calls plays.
	/// </summary>
	public virtual void playtimesound1() {
		if( playsound1==true ) {
			AudioSource.PlayClipAtPoint(timersound1, this.transform.position, Blackbox.getUniMasterVolume());
			playsound1=false;
		}
		playsoundtimer += 2*Time.deltaTime;
		if( playsoundtimer > 2.0f ) {
			playsoundtimer=0;
			playsound1=true;
		}
	}
	
	/// <summary>
	/// Every quality level sets endTime and both extra steps to 0, so each call moves
	/// backgoundimageroll4 by one. It counts down to 1 and then up to 98, where it turns again. The
	/// waitloop counters never drop below endTime 0, so they never delay a step.
	/// </summary>
	public virtual void arrow() {
		var endTime = 0f;
		var timer1 = 0;
		var timer2 = 0;
		if( Blackbox.getUniQualitySetting() == 0 ) {
			endTime = 0;
			timer1 = 0;
			timer2 = 0;
		}
		if( Blackbox.getUniQualitySetting() == 1 ) {
			endTime = 0;
			timer1 = 0;
			timer2 = 0;
		}
		if( Blackbox.getUniQualitySetting() == 2 ) {
			endTime = 0;
			timer1 = 0;
			timer2 = 0;
		}
		if( Blackbox.getUniQualitySetting() == 3 ) {
			endTime = 0;
			timer1 = 0;
			timer2 = 0;
		}
		if( Blackbox.getUniQualitySetting() == 4 ) {
			endTime = 0;
			timer1 = 0;
			timer2 = 0;
		}
		if( Blackbox.getUniQualitySetting() == 5 ) {
			endTime = 0;
			timer1 = 0;
			timer2 = 0;
		}
		if( waitloop < endTime )
			waitloop+=0.1f;
		if( waitloop1 < endTime )
			waitloop1+=0.1f;
		if( backgoundimageroll4 <= 98 && backgoundimageroll4roll == true && backgoundimageroll4 > 0 && waitloop>=endTime ) {
			waitloop = 0;
			backgoundimageroll4 -= (1+timer1);
		}
		if( backgoundimageroll4 <= 1 ) {
			backgoundimageroll4roll = false;
		}
		if( backgoundimageroll4 >= 98 ) {
			backgoundimageroll4roll = true;
			backgoundimageroll4 = 98;
		}
		if( backgoundimageroll4 >= 0 && backgoundimageroll4roll == false && waitloop1>=endTime ) {
			waitloop1 = 0;
			backgoundimageroll4 += (1+timer2);
		}
	}
	
	/// <summary>
	/// Sends this run's points to the scores leaderboard and fills the four score columns from the
	/// JSON reply. The hash of profile name, points and secret key is appended to the query, and
	/// the request is built from URL plus the query string alone. Error replies, replies under 11
	/// characters and replies containing "&lt;html" are ignored, as is every reply when
	/// jsonDataHandler is unset. If no rows result, formText shows the no-connection message.
	/// </summary>
	public virtual IEnumerator getInfoScores() {
		string secretKey = "YOUR_SECRET_KEY";
		var playerName = Blackbox.chosenPlayerProfile.playerName;
		var hash = Md5.Md5Sum( playerName+pointsThisLevel+secretKey);
		scoreForm.AddField("hash", hash);
		queryStringScores += "&hash="+WWW.EscapeURL( hash );
		
		globalScoreRankingEntriesCount = 0;
		Blackbox.rankOfCurrentScoreSubmission = -1;
		leaderboardScoreRankLabels = "";
		leaderboardScoreNameLabels = "";
		leaderboardScoreCountryLabels = "";
		leaderboardScoreScoreLabels = "";
		WWW www = new WWW(URL+queryStringScores);
    
	    // Yielding the WWW suspends the coroutine until the request finishes; the columns are then
	    // cleared again so they hold only this reply.
	    yield return www;
	    leaderboardScoreRankLabels = "";
		leaderboardScoreNameLabels = "";
		leaderboardScoreCountryLabels = "";
		leaderboardScoreScoreLabels = "";
	    if (www.error == null){
		    formText = "";
		    
		    LeaderboardEntry[] LeaderboardEntries = null;
		    if( !System.Object.ReferenceEquals( www, null ) && (www.text != null)  && (www.text != String.Empty) && ( www.text.Length > 10 ) && !(www.text.IndexOf("<html") > -1) && jsonDataHandler) {
			   LeaderboardEntries = jsonDataHandler.processIncomingScoresLeaderboardJSONData( www.text, true );
			}
			
			if( LeaderboardEntries!=null ) {
				globalScoreRankingEntriesCount = LeaderboardEntries.Length;
				for(int i=0;i<globalScoreRankingEntriesCount;i++) {
					LeaderboardEntry currentEntry = LeaderboardEntries[i];
					// Each entry adds one line to every column, so line n of all four strings
					// belongs to entry n.
					leaderboardScoreRankLabels +=  currentEntry.rank+"\n";
					leaderboardScoreNameLabels +=  currentEntry.playerName+"\n";
					leaderboardScoreCountryLabels +=  currentEntry.country+"\n";
					leaderboardScoreScoreLabels +=  currentEntry.score+"\n";
				}
			}
		    LeaderboardEntries = null;
		    www.Dispose();
		}
		// An empty reply list also shows the no-connection text, since only the rank column is
		// tested.
		if( leaderboardScoreRankLabels == String.Empty) {
		    formText = "No Internet Connection....!!";
		    leaderboardScoreRankLabels = "";
		    leaderboardScoreNameLabels = "";
			leaderboardScoreCountryLabels = "";
			leaderboardScoreScoreLabels = "";
		}
	}
	
	/// <summary>
	/// Same flow as getInfoScores, for the times leaderboard. It sends queryStringTimes without a
	/// hash and fills the time column instead of the score column. Both coroutines write formText,
	/// so whichever finishes last decides its text.
	/// </summary>
	public virtual IEnumerator getinfo() {
		globalTimeRankingEntriesCount = 0;
		Blackbox.rankOfCurrentTimeSubmission = -1;
		leaderboardTimeRankLabels = "";
		leaderboardTimeNameLabels = "";
		leaderboardTimeCountryLabels = "";
		leaderboardTimeTimeLabels = "";
		WWW www = new WWW(URL+queryStringTimes);
		
	    yield return www;
	    leaderboardTimeRankLabels = "";
		leaderboardTimeNameLabels = "";
		leaderboardTimeCountryLabels = "";
		leaderboardTimeTimeLabels = "";
	    if (www.error == null){
		    formText = "";
		    
		    LeaderboardEntry[] LeaderboardEntries = null;
		    if( !System.Object.ReferenceEquals( www, null ) && (www.text != null) && (www.text != String.Empty) && ( www.text.Length > 10 ) && !(www.text.IndexOf("<html") > -1) && jsonDataHandler) {
			   LeaderboardEntries = jsonDataHandler.processIncomingTimesLeaderboardJSONData( www.text, true );
			}
			
			if( LeaderboardEntries!=null ) {
				globalTimeRankingEntriesCount = LeaderboardEntries.Length;
				for(int i=0;i<globalTimeRankingEntriesCount;i++) {
					LeaderboardEntry currentEntry = LeaderboardEntries[i];
					leaderboardTimeRankLabels +=  currentEntry.rank+"\n";
					leaderboardTimeNameLabels +=  currentEntry.playerName+"\n";
					leaderboardTimeCountryLabels +=  currentEntry.country+"\n";
					leaderboardTimeTimeLabels +=  currentEntry.time+"\n";
				}
			}
		    LeaderboardEntries = null;
		    www.Dispose();
		}
		if( leaderboardTimeRankLabels == String.Empty) {
		    formText = "No Internet Connection....!!";
		    leaderboardTimeRankLabels = "";
		    leaderboardTimeNameLabels = "";
			leaderboardTimeCountryLabels = "";
			leaderboardTimeTimeLabels = "";
		}
	}
	
	/// <summary>
	/// While time runs, draws the coin and target time for each medal that can still be reached:
	/// third, second and first from left to right, with separate high-DPI positions. It plays
	/// timersound1 once as each medal is lost.
	/// </summary>
	public virtual void rankingdisplay() {
		if( Time.timeScale>0 ) {
			if(rank3) {
				if(Blackbox.isRetinaDPI == false) {
					GUI.Label(new Rect(Screen.width/30f+75,-10,130,65), coins[3]);
				} else {
					GUI.Label(new Rect(Screen.width/30f+125,-20,260,130), coins[3]);
				}
			}
			if(rank2) {
				if(Blackbox.isRetinaDPI == false) {
					GUI.Label(new Rect(Screen.width/30f+142,-10,130,65), coins[2]);
				} else {
					GUI.Label(new Rect(Screen.width/30f+212,-20,260,130), coins[2]);
				}
			}
			if(rank1) {
					if(Blackbox.isRetinaDPI == false) {
						GUI.Label(new Rect(Screen.width/30f+203,-10,130,65), coins[1]);
					} else {
						GUI.Label(new Rect(Screen.width/30f+293,-20,260,130), coins[1]);
					}
			}
			
			var mapBonusTimeTextOffsetX = 0;
			var mapBonusTimeTextOffsetY = 0;
			if(Blackbox.isRetinaDPI) {
				mapBonusTimeTextOffsetX = 70;
				
				mapBonusTimeTextOffsetY = 40;
			}
			if(rank3) {
				GUI.color=Color.black;
				var temp_alpha=0.25f;
				var temp_color=GUI.color;
				temp_color.a=temp_alpha;
				GUI.color=temp_color;
				GUI.Label(new Rect(Screen.width/30f+85+mapBonusTimeTextOffsetX,35+mapBonusTimeTextOffsetY,500,500),Blackbox.getUniLevelThreePlace());
				GUI.Label(new Rect(Screen.width/30f+88+mapBonusTimeTextOffsetX,35+mapBonusTimeTextOffsetY,500,500),Blackbox.getUniLevelThreePlace());
				GUI.Label(new Rect(Screen.width/30f+87+mapBonusTimeTextOffsetX,36+mapBonusTimeTextOffsetY,500,500),Blackbox.getUniLevelThreePlace());
				GUI.Label(new Rect(Screen.width/30f+86+mapBonusTimeTextOffsetX,35+mapBonusTimeTextOffsetY,500,500),Blackbox.getUniLevelThreePlace());
				GUI.color=Color.white;
				temp_alpha=1;
				temp_color=GUI.color;
				temp_color.a=temp_alpha;
				GUI.color=temp_color;
				GUI.Label(new Rect(Screen.width/30f+87+mapBonusTimeTextOffsetX,35+mapBonusTimeTextOffsetY,500,500),Blackbox.getUniLevelThreePlace());
				
			}
			if(rank2) {
				// On high-DPI screens each further time label moves 20 more pixels right on top of
				// the 70, so with all three shown the first-place time sits 110 pixels right of
				// its normal spot.
				if(Blackbox.isRetinaDPI) mapBonusTimeTextOffsetX = mapBonusTimeTextOffsetX + 20;
				
				GUI.color=Color.black;
				var temp_alpha=0.5f;
				var temp_color=GUI.color;
				temp_color.a=temp_alpha;
				GUI.color=temp_color;
				GUI.Label(new Rect(Screen.width/30f+154+mapBonusTimeTextOffsetX,35+mapBonusTimeTextOffsetY,500,500),Blackbox.getUniLevelTwoPlace());
				GUI.Label(new Rect(Screen.width/30f+156+mapBonusTimeTextOffsetX,35+mapBonusTimeTextOffsetY,500,500),Blackbox.getUniLevelTwoPlace());
				GUI.Label(new Rect(Screen.width/30f+155+mapBonusTimeTextOffsetX,34+mapBonusTimeTextOffsetY,500,500),Blackbox.getUniLevelTwoPlace());
				GUI.Label(new Rect(Screen.width/30f+155+mapBonusTimeTextOffsetX,36+mapBonusTimeTextOffsetY,500,500),Blackbox.getUniLevelTwoPlace());
				GUI.color=Color.white;
				temp_alpha=1;
				temp_color=GUI.color;
				temp_color.a=temp_alpha;
				GUI.color=temp_color;
				GUI.Label(new Rect(Screen.width/30f+155+mapBonusTimeTextOffsetX,35+mapBonusTimeTextOffsetY,500,500),Blackbox.getUniLevelTwoPlace());
				
			}
			if(rank1) {
				if(Blackbox.isRetinaDPI) mapBonusTimeTextOffsetX = mapBonusTimeTextOffsetX + 20;
				
				GUI.color=Color.black;
				var temp_alpha=0.5f;
				var temp_color=GUI.color;
				temp_color.a=temp_alpha;
				GUI.color=temp_color;
				GUI.Label(new Rect(Screen.width/30f+218+mapBonusTimeTextOffsetX,35+mapBonusTimeTextOffsetY,500,500),Blackbox.uni_Level_oneplace.ToString());
				GUI.Label(new Rect(Screen.width/30f+220+mapBonusTimeTextOffsetX,35+mapBonusTimeTextOffsetY,500,500),Blackbox.uni_Level_oneplace.ToString());
				GUI.Label(new Rect(Screen.width/30f+219+mapBonusTimeTextOffsetX,34+mapBonusTimeTextOffsetY,500,500),Blackbox.uni_Level_oneplace.ToString());
				GUI.Label(new Rect(Screen.width/30f+219+mapBonusTimeTextOffsetX,36+mapBonusTimeTextOffsetY,500,500),Blackbox.uni_Level_oneplace.ToString());
				GUI.color=Color.white;
				temp_alpha=1;
				temp_color=GUI.color;
				temp_color.a=temp_alpha;
				GUI.color=temp_color;
				GUI.Label(new Rect(Screen.width/30f+219+mapBonusTimeTextOffsetX,35+mapBonusTimeTextOffsetY,500,500),Blackbox.uni_Level_oneplace.ToString());
				
			}
			if(!rank3 && ones==true) {playtimesound1();playsound1 = true;ones=false;}
			if(!rank2 && twos==true) {playtimesound1();playsound1 = true;twos=false;}
			if(!rank1 && threes==true) {playtimesound1();playsound1 = true;threes=false;}
			
		}
	}
	
	/// <summary>
	/// Callback of the Menu2 level-end list: 0 Next Level, 1 Restart, 2 Back To Main Menu, 3 More
	/// Games. Off mobile the loading display starts before any choice runs. Next Level either loads
	/// the bonus level by name or advances currentLevelIndex, loads that scene and saves it as the
	/// last selected level. This list is offered only when a following level exists, so the index
	/// stays in range.
	/// </summary>
	public virtual void onSelectedItemChangeLevelEndMenuWithNextLevelOption( int selectedItemIndex ) {
		mainmenuselectionitemroll1 = selectedItemIndex;
		if( !Blackbox.isRunningOnMobile ) {
				globalMenuController.StartCoroutine_Auto( globalMenuController.showLoadingDisplay() );
		}
		returnkey=true;
		if (mainmenuselectionitemroll1==3) {
			onMoreGamesButtonClick();
		}
		if (mainmenuselectionitemroll1==2) {
			Screen.showCursor = true;
			Time.timeScale = 0;
			
			// Time.timeScale ends at the value captured in Awake; the 0 and 1 set before it are
			// overwritten at once.
			Time.timeScale=1;
			Time.timeScale = gameplayTimeScaleLocalizedFromBlackbox;
			
			if(alreadyTriggeredSwitchToNextScene==false) {
				globalMenuController.backToMainMenuFromInLevel();
				globalMenuController.resetLevelSpecificTempAchievementTrackingStuff();
				globalMenuController.musicManager.setLoopingEnabled( true );
				globalMenuController.musicManager.playTrackWithIndex( 0 );
				
				car.enabled = false;
				if(loadingDisplayGO) {
					loadingDisplayGO.SetActiveRecursively(true);
					loadingDisplayGO = null;
				}
				
				Blackbox.uniStop=0;
				Blackbox.setStop(0);
				
				if(alreadyTriggeredSwitchToOtherScene == false) {
					alreadyTriggeredSwitchToOtherScene = true;
					Debug.Log("triggeringSwitchingScene in EndofControl");
					Application.LoadLevel("Car_Customize");
				}
			}
		}
		if (mainmenuselectionitemroll1==1) {
			Time.timeScale = gameplayTimeScaleLocalizedFromBlackbox;
			if(restartlevel == true) {
				car.enabled = false;
				globalMenuController.StartCoroutine_Auto( globalMenuController.showLoadingDisplay() );
				if( alreadyTriggeredSwitchToOtherScene == false ) {
					alreadyTriggeredSwitchToOtherScene = true;
					Debug.Log("triggeringSwitchingScene in EndofControl");
					globalMenuController.inertiaList.enabled = false;
					Application.LoadLevel(Application.loadedLevel);
				}
			}
			pressedEsc=false;
			pressedEsc1=false;
			
			Blackbox.uniStop=0;
			Blackbox.setStop(0);
		}
		
		if (mainmenuselectionitemroll1==0) {
			Time.timeScale = 0;
			restartlevel=false;
			
			if( Blackbox.getNextLevelName()=="BonusLevel" ) {
				if(alreadyTriggeredSwitchToNextScene==false) {
					alreadyTriggeredSwitchToNextScene = true;
					// Achievement tracking is reset before the bonus level only when saved money
					// is over 16000.
					if( Blackbox.getSavedMoneyCollectedAmount() > 16000 )
						globalMenuController.resetLevelSpecificTempAchievementTrackingStuff();
					
					globalMenuController.musicManager.setLoopingEnabled( false );
					car.enabled = false;
					alreadyTriggeredSwitchToOtherScene = true;
					Debug.Log("triggeringSwitchingScene in EndofControl");
					globalMenuController.inertiaList.enabled = false;
					Application.LoadLevel(Blackbox.getNextLevelName());
				}
			}
			if(Blackbox.getNextLevelName()!="BonusLevel") {
				Debug.Log("alreadyTriggeredSwitchToNextScene:"+alreadyTriggeredSwitchToNextScene+",mainmenuselectionitemroll:"+mainmenuselectionitemroll);
				if(alreadyTriggeredSwitchToNextScene==false) {
					Blackbox.currentLevelIndex += 1;
					// This local hides the curLevelInfo field, which keeps the finished level.
					var curLevelInfo = Blackbox.LevelInfoList[Blackbox.currentLevelIndex] as LevelInfo;
					
					Debug.Log("here ja,Blackbox.currentLevelIndex:"+Blackbox.currentLevelIndex+",Blackbox.LevelInfoList[Blackbox.currentLevelIndex].gameLevelSceneName:"+curLevelInfo.gameLevelSceneName);
					
					if( loadingDisplayGO )
						loadingDisplayGO.SetActiveRecursively(true);
					globalMenuController.resetLevelSpecificTempAchievementTrackingStuff();
					globalMenuController.musicManager.setLoopingEnabled( false );
					car.enabled = false;
					if(alreadyTriggeredSwitchToOtherScene==false) {
						alreadyTriggeredSwitchToOtherScene = true;
						Debug.Log("triggeringSwitchingScene in EndofControl");
						Blackbox.saveLastSelectedLevelNumber( Blackbox.currentLevelIndex );
						globalMenuController.inertiaList.enabled = false;
						Application.LoadLevel( curLevelInfo.gameLevelSceneName);
					}
				}
			}
			
			pressedEsc=false;
			pressedEsc1=false;
			Blackbox.uniStop=0;
			Blackbox.setStop(0);
		}
	}
	
	/// <summary>
	/// Callback of the Menu3 list: 0 Restart, 1 Back To Main Menu. Both choices set
	/// alreadyTriggeredSwitchToNextScene before loading, which also stops OnGUI from drawing
	/// further.
	/// </summary>
	public virtual void onSelectedItemChangeLevelEndMenuWithoutNextLevelOption( int selectedItemIndex ) {
		mainmenuselectionitemroll1=selectedItemIndex;
		returnkey=true;
		
		if (mainmenuselectionitemroll1==1) {
			Screen.showCursor = true;
			Time.timeScale = gameplayTimeScaleLocalizedFromBlackbox;
			if(alreadyTriggeredSwitchToNextScene==false) {
				globalMenuController.backToMainMenuFromInLevel();
				globalMenuController.resetLevelSpecificTempAchievementTrackingStuff();
				globalMenuController.musicManager.setLoopingEnabled( true );
				globalMenuController.musicManager.playTrackWithIndex( 0 );
				car.enabled = false;
				   
				Blackbox.uniStop=0;
				Blackbox.setStop(0);
				
				if(alreadyTriggeredSwitchToOtherScene==false) {
					alreadyTriggeredSwitchToNextScene = true;
					globalMenuController.StartCoroutine_Auto( globalMenuController.showLoadingDisplay() );
					Debug.Log("triggeringSwitchingScene in EndofControl");
					globalMenuController.inertiaList.enabled = false;
					Application.LoadLevel("Car_Customize");
				}
			}
		}
	
		if (mainmenuselectionitemroll1==0) {
			if(alreadyTriggeredSwitchToNextScene==false) {
				Time.timeScale = gameplayTimeScaleLocalizedFromBlackbox;
				if(restartlevel==true) {
					car.enabled = false;
					globalMenuController.StartCoroutine_Auto( globalMenuController.showLoadingDisplay() );
					if(alreadyTriggeredSwitchToOtherScene==false) {
						alreadyTriggeredSwitchToNextScene = true;
						Debug.Log("triggeringSwitchingScene in EndofControl");
						globalMenuController.inertiaList.enabled = false;
						Application.LoadLevel(Application.loadedLevel);
					}
				}
				pressedEsc=false;
				pressedEsc1=false;
				Blackbox.uniStop=0;
				Blackbox.setStop(0);
			}
		}
	}
	
	/// <summary>
	/// Builds the level-end list on the right side with Menu2 or Menu3 and the matching callback;
	/// any other name runs only the shared steps. It first saves the next level index as the last
	/// selected level, and it releases returnkey unless the controller's accept button is held.
	/// </summary>
	public virtual void triggerSwitchToMenu( String menuName ) {
		if( (globalMenuController) && (!globalMenuController.acceptButtonIsPressed) ) globalMenuController.returnkey = false;
		Blackbox.saveLastSelectedLevelNumber( Blackbox.currentLevelIndex+1 );
		
		alreadyTriggeredSwitchToNextScene = false;
		if (menuName=="levelEndMenuWithNextLevelOption") {
			globalMenuController.inertiaList.initialize( new Rect(Screen.width-200, 64, 200, Screen.height-128), Menu2, this.onSelectedItemChangeLevelEndMenuWithNextLevelOption, false );
			globalMenuController.inertiaList.bgAlpha = 0.96f;
			globalMenuController.inertiaList.enabled = true;
		} else if( menuName=="levelEndMenuWithoutNextLevelOption") {
			globalMenuController.inertiaList.initialize( new Rect(Screen.width-200, 64, 200, Screen.height-128), Menu3, this.onSelectedItemChangeLevelEndMenuWithoutNextLevelOption, false );
			globalMenuController.inertiaList.bgAlpha = 0.96f;
			globalMenuController.inertiaList.enabled = true;
		}
	}
	
	/// <summary>
	/// Ends the run; the call is ignored within the first 10 seconds of the scene. Otherwise it
	/// saves prefs, hides the drive pads, freezes the race and saves muffins. On a win it records
	/// the level, pays out money and plays the win effects; on a loss it plays the lost sound if
	/// the level was never beaten. It then checks the all-collectibles achievement and opens the
	/// level-end list.
	/// </summary>
	private void endLevel () {
		levelPlayTime = Time.time - levelPlayTimeOffset;
		// Returning here leaves oness true, so the finish trigger can fire again later.
		if( !(levelPlayTime >= 10) )
			return;
		
		PlayerPrefsEvolved.Save();
		
		if( speedUpTouchPad )
			speedUpTouchPad.gameObject.SetActiveRecursively(false);
		if( slowDownTouchPad )
			slowDownTouchPad.gameObject.SetActiveRecursively(false);
		if( nitroTouchPad )
			nitroTouchPad.gameObject.SetActiveRecursively(false);
		
		Screen.showCursor = true;
		
		endthegame=true;
		pressedEsc2=true;
		disableescape=true;
		startcounter=false;
		counter=false;
		Blackbox.levelCompleted=levelcompleted;
		
		
		//muffins
		var currentMuffinCompleteCount = 0;
		if( Blackbox.getCurrentLevelMuffinIndexCollected( curLevelInfo, 0 ) == 1 ) currentMuffinCompleteCount += 1;
		if( Blackbox.getCurrentLevelMuffinIndexCollected( curLevelInfo, 1 ) == 1 ) currentMuffinCompleteCount += 1;
		if( Blackbox.getCurrentLevelMuffinIndexCollected( curLevelInfo, 2 ) == 1 ) currentMuffinCompleteCount += 1;
		
		var newMuffinCompleteCount = 0;
		if( muffinIndex0Collected ) newMuffinCompleteCount += 1;
		if( muffinIndex1Collected ) newMuffinCompleteCount += 1;
		if( muffinIndex2Collected ) newMuffinCompleteCount += 1;
		
		// Saved muffins are replaced only when this run collected at least as many. Example: with
		// saved {0,1}, a run with {2} keeps the saved set, while a run with {1,2} replaces it with
		// {1,2}. The achievement needs all three muffins now and a strictly higher count.
		if( newMuffinCompleteCount >= currentMuffinCompleteCount ) {
			if( muffinIndex0Collected ) {
				Blackbox.setCurrentLevelMuffinIndexCollected( curLevelInfo, 0, 1 );
			} else {
				Blackbox.setCurrentLevelMuffinIndexCollected( curLevelInfo, 0, 0 );
			}
			
			if( muffinIndex1Collected ) {
				Blackbox.setCurrentLevelMuffinIndexCollected( curLevelInfo, 1, 1 );
			} else {
				Blackbox.setCurrentLevelMuffinIndexCollected( curLevelInfo, 1, 0 );
			}
			
			if( muffinIndex2Collected ) {
				Blackbox.setCurrentLevelMuffinIndexCollected( curLevelInfo, 2, 1 );
			} else {
				Blackbox.setCurrentLevelMuffinIndexCollected( curLevelInfo, 2, 0 );
			}
			
			if( newMuffinCompleteCount > currentMuffinCompleteCount ) {
				if( muffinIndex0Collected && muffinIndex1Collected && muffinIndex2Collected ) {
					Blackbox.setCollectedAllMuffinsForThisLevelForTheFirstTimeThisPlaythrough( 1 );
					AchievementManager.Instance.IncrementProgress( (int) AchievementManager.AchievID.ID_DELICIOUS_TRIMMINGS, 1 );
				}
			}
		}
		
		Blackbox.setGameOver(1);
		Blackbox.gameplayCarControl=1;
		Blackbox.gameplayDisplayInfo=0;
		Blackbox.startgamecounter1=0;
		oness=false;
		
		
		
		if( Blackbox.levelCompleted == 0 ) {
			endthegame = true;
			pressedEsc2=true;
			disableescape=true;
			startcounter=false;
			counter=false;
			increaseNumberOfLevelsBeaten();
			Blackbox.setLevelByNameMade(Blackbox.getNextLevelName(), 1);
			// Pays out once: saved money from Start plus the run's earnings plus the medal bonus.
			// Example: 1000 saved, 150 earned and medal 2 give 1350.
			if (dollerones==true) {
				dollerones=false;
				playerdoller += Blackbox.gameplayDollarPower;
				if (earnedMedal == 1) playerdoller += 300;
				if (earnedMedal == 2) playerdoller += 200;
				if (earnedMedal == 3) playerdoller += 100;
				Blackbox.setSavedMoneyCollectedAmount(playerdoller);
			}
			Screencamera1.cameraplayanimation=true;
			audio.PlayOneShot(win);
			audio.PlayOneShot(levelWinSfxSecondary);
			Blackbox.FinalEffects=1;
		} else {
			endthegame=true;
			pressedEsc2=true;
			disableescape=true;
			startcounter=false;
			counter=false;
			if( Blackbox.getCurrentLevelBeaten() == 0 ) {
				Blackbox.setGameOver(1);
				Blackbox.gameplayCarControl=1;
				audio.PlayOneShot(Lost);
			}
		}
		
		//collect stars etc:
		var starsUnlockedInLevel = 0;
		for( var starIdx=0; starIdx<curLevelInfo.amountOfCollectibleStarsInLevel; starIdx++ ) {
			if( Blackbox.getCurrentLevelStarUnlockedIndex( curLevelInfo, starIdx ) == 1 ) {
				starsUnlockedInLevel += 1;
			} 
		}
		
		// Negated any-missing test: the achievement fires only when all three muffins, every star
		// and the gold medal are saved and it has not yet been given for this level. On a gold win
		// the gold flag was just set above.
		if( !(Blackbox.getCurrentLevelMuffinIndexCollected( curLevelInfo, 0 ) != 1 || Blackbox.getCurrentLevelMuffinIndexCollected( curLevelInfo, 1 ) != 1 || Blackbox.getCurrentLevelMuffinIndexCollected( curLevelInfo, 2 ) != 1 || starsUnlockedInLevel < curLevelInfo.amountOfCollectibleStarsInLevel || Blackbox.getGoldMedalInLevelCollected(curLevelInfo.levelId) != 1 || Blackbox.getAlreadyGaveOCD(curLevelInfo.levelId) == 1) ) {
			AchievementManager.Instance.IncrementProgress( (int) AchievementManager.AchievID.ID_OCD_HANDYMAN, 1 );
			Blackbox.setAlreadyGaveOCD( curLevelInfo.levelId, 1 );
		}
		
		
		// Same choice as in guiShowLevelEndMenu, so the list built here and the menu driven there
		// agree.
		if( levelcompleted != 0 && Blackbox.getCurrentLevelBeaten() == 0 || Blackbox.currentLevelIndex == Blackbox.LevelInfoList.Count-1 ) {
			triggerSwitchToMenu( "levelEndMenuWithoutNextLevelOption" );
		} else {
			triggerSwitchToMenu( "levelEndMenuWithNextLevelOption" );
		}
	}
	
	/// <summary>
	/// Colliders on layer 8 end the level while oness is true; nothing happens while the player is
	/// stuck. upkey and downkey are set so an arrow held at the finish does not move the new menu.
	/// </summary>
	public virtual void OnTriggerEnter (Collider other) {
		if( Blackbox.gamePlayPlayerIsStuck )
			return;
		
		audio.volume = Blackbox.getUniMasterVolume();
		if (other.gameObject.layer == 8 && oness == true){
			upkey=downkey=true;
			endLevel();	
		}
	}
}
