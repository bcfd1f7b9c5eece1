/*
 * Draws the best-times board for the first level on every GUI event and fills it from a web
 * request. OnGUI passes roll 1 to showLevelSelectionGlobalRankingDisplay, which builds the table
 * name and query string and starts the getinfo1 coroutine only when siteconnect1 allows it and the
 * roll differs from the last one loaded. getinfo1 fetches the URL plus query, hands the text to
 * jsonDataHandler and joins each entry's rank, name, country and time into four newline-separated
 * strings. The scroll view draws these strings as aligned columns. Awake must run first so form1
 * and the Blackbox level list exist before OnGUI reads them.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class testSceneLoadGlobalScores : MonoBehaviour
{
	private const string LeaderboardUrl = "http://www.leaderboard-host.example/php/mainscreenglobalranking_time.php";

	/// <summary>
	/// Accumulates the request object, any error and the raw response text; OnGUI draws it at the
	/// top-left corner.
	/// </summary>
	private string debugInfoGetMessage = string.Empty;

	private string form1QueryString = string.Empty;

	public Texture2D escapebackgroundmenu;

	public JSONDataHandler jsonDataHandler;

	private int globalRankingEntriesCount;

	/// <summary>
	/// A value of -1 means no board has been loaded yet; a roll below 1 is only possible when
	/// alreadyTriggeredSwitchToOtherScene skips the clamp.
	/// </summary>
	private int previouslyLoadedGlobalLeaderboardsForlevelselectionroll = -1;

	public Texture2D blackBg;

	[HideInInspector]
	public bool alreadyTriggeredSwitchToNextScene;

	[HideInInspector]
	public bool alreadyTriggeredSwitchToOtherScene;

	public float pageImageXPos;

	[HideInInspector]
	public float mouseXPosInMouseDownMoment;

	[HideInInspector]
	public float mouseXPosInMouseUpMoment;

	public int page;

	public int totalPages = 4;

	public Texture2D controlsHelpKeyboard;

	public Texture2D controlsHelpXboxPad;

	public Texture2D arrowIcon;

	public Texture2D logoTexture;

	public Texture2D logoTextureWithLoadingText;

	public MusicManager musicManager;

	public GameObject touchControlsContainer;

	public GameObject touchPadRetry;

	public GameObject touchPadCam1;

	public GameObject touchPadCam2;

	public GameObject touchPadCam3;

	public GameObject touchDPadsContainer;

	public GameObject touchPadBrake;

	public GameObject touchPadAccelerate;

	public GameObject touchPadNitro;

	public GameObject touchPadPause;

	private float menuOffsetX;

	public Texture2D listItemHighlight;

	public GUIInertiaList inertiaList;

	[HideInInspector]
	public bool doneWithPageSwitchingThisMouseUp;

	[HideInInspector]
	public bool levelButtonCountedPress;

	public bool shouldShowLoadingG;

	public Texture loadingTextG;

	public Texture lockedIconTexture;

	public GUISkin GlobalGUISkinWhite35;

	public GUISkin GlobalGUISkinGrey35;

	public Texture page1Texture;

	public Texture page2Texture;

	public Texture page3Texture;

	public Texture page4Texture;

	public Texture emptyPageTexture;

	public Texture pagingGreyCircle;

	public Texture pagingWhiteCircle;

	public Texture selectedButtonMarker;

	public GUIStyle leftButtonStyle;

	public GUIStyle rightButtonStyle;

	public GUIStyle pagingLabelStyle;

	public Texture2D leftButtonTexture;

	public Texture2D rightButtonTexture;

	public Texture2D leftButtonPressedTexture;

	public Texture2D rightButtonPressedTexture;

	public float xVelocity = 0.5f;

	public float lastFrameMouseX;

	public int pageWidth = 480;

	public int pagingCircleWidth = 8;

	public int pagingCircleSpacing = 15;

	public bool invertedDragScrolling;

	public GUISkin GlobalGUISkinNoIconButton;

	public UnityScript.Lang.Array levelButtonsPositions = new UnityScript.Lang.Array();

	public Texture bgTexture;

	public Texture levelSelectButtonsG;

	public Texture labelHeaderPuzzleMode;

	public Texture labelHeaderActionMode;

	public GUIStyle levelSelectButtonLabelStyle;

	public GUIStyle levelSelectButtonStyle;

	[HideInInspector]
	public Rect pagingCircleRect = new Rect(5f, 300f, 105f, 40f);

	public string currentGameMode = "puzzle";

	public GUIStyle gameplay;

	public Texture2D[] Levels;

	public Texture2D backgroundimage;

	public Texture2D playerprofileimage;

	public Texture2D playerprofileimage1;

	public GUISkin ski;

	public GUISkin skiAlignLeft;

	public GUISkin ski1;

	public GUISkin ski1AlignLeft;

	public GUISkin ski2;

	public GUISkin ski3;

	public GUISkin RankingDisplaySkin;

	public int profileselectionroll;

	public Texture2D lockimage;

	public int l;

	public float timercal;

	public Texture2D board;

	public int speedometerselectionitemroll;

	public int[] cars_Price = new int[] { 0, 2000, 3000, 4000 };

	public Texture2D buykey;

	public Texture2D carbackground;

	public int cartemp;

	public Texture mousecursor;

	public Texture2D Leveldetails;

	private WWWForm form;

	private WWWForm form1;

	public string tablename = string.Empty;

	private string formText1 = string.Empty;

	private string leaderboardRankLabels = string.Empty;

	private string leaderboardNameLabels = string.Empty;

	private string leaderboardCountryLabels = string.Empty;

	private string leaderboardTimeLabels = string.Empty;

	public string tablename1 = string.Empty;

	public Vector2 scrollViewVector = Vector2.zero;

	private string URL1 = LeaderboardUrl;

	/// <summary>
	/// Only ever cleared in this class, so at most one download starts during this component's
	/// lifetime.
	/// </summary>
	private bool siteconnect1 = true;

	[HideInInspector]
	public string MainMenuState;

	[HideInInspector]
	public bool carSkinIsEdited;

	public void OnGUI()
	{
		// Runs on every GUI event, so the roll guard inside the display method keeps it from
		// restarting the download each frame.
		LevelInfo firstLevelInfo = Blackbox.LevelInfoList[0] as LevelInfo;
		showLevelSelectionGlobalRankingDisplay(firstLevelInfo, 1);
		GUI.Label(new Rect(20f, 20f, 500f, 500f), debugInfoGetMessage);
	}

	public IEnumerator getinfo1()
	{
		// The leading spaces roughly centre the text inside the board area; it stays visible while
		// the request is pending.
		formText1 = "               Loading Leaderboard";
		leaderboardRankLabels = string.Empty;
		leaderboardNameLabels = string.Empty;
		leaderboardCountryLabels = string.Empty;
		leaderboardTimeLabels = string.Empty;
		WWW w = new WWW(URL1 + form1QueryString);
		// Suspends the coroutine until the download finishes, while OnGUI keeps drawing the
		// loading text.
		yield return w;
		// Columns are reset again after the wait so new rows are never appended to text left from
		// an earlier fetch.
		leaderboardRankLabels = string.Empty;
		leaderboardNameLabels = string.Empty;
		leaderboardCountryLabels = string.Empty;
		leaderboardTimeLabels = string.Empty;
		globalRankingEntriesCount = 0;
		debugInfoGetMessage = "w:" + w;
		if (w.error != null)
		{
			debugInfoGetMessage += "\nw.error:" + w.error;
		}
		debugInfoGetMessage += "\nw.text:" + w.text;
		if (w.error == null)
		{
			formText1 = string.Empty;
			// A null result leaves the count at 0 and the columns empty, which falls through to
			// the no-entries message below.
			LeaderboardEntry[] leaderboardEntries = jsonDataHandler.processIncomingTimesLeaderboardJSONData(w.text, false);
			if (leaderboardEntries != null)
			{
				globalRankingEntriesCount = leaderboardEntries.Length;
				for (int i = 0; i < globalRankingEntriesCount; i++)
				{
					LeaderboardEntry currentEntry = leaderboardEntries[i];
					// Each entry adds exactly one line to every column, so row i lines up across
					// the four labels.
					leaderboardRankLabels += currentEntry.rank + "\n";
					leaderboardNameLabels += currentEntry.playerName + "\n";
					leaderboardCountryLabels += currentEntry.country + "\n";
					leaderboardTimeLabels += currentEntry.time + "\n";
				}
			}
		}
		w.Dispose();
		// An empty rank column covers a request error, a null parse and a zero-length result
		// alike, and all three show the same message.
		if (leaderboardRankLabels == string.Empty)
		{
			formText1 = "        No entries for this board yet.";
			leaderboardRankLabels = string.Empty;
			leaderboardNameLabels = string.Empty;
			leaderboardCountryLabels = string.Empty;
			leaderboardTimeLabels = string.Empty;
		}
	}

	public void showLevelSelectionGlobalRankingDisplay(LevelInfo currentLevelInfo, int levelselectionroll)
	{
		if (!alreadyTriggeredSwitchToOtherScene)
		{
			// Clamping to 1 keeps the index below valid. For example, roll 1 reads
			// LevelInfoList[0].
			levelselectionroll = Mathf.Max(1, levelselectionroll);
		}
		// Shifts the board by whole pages; with page 1 and pageWidth 480 it sits 480 pixels right
		// of pageImageXPos.
		float pageXPos = pageImageXPos + page * pageWidth;
		GUI.skin = RankingDisplaySkin;
		currentLevelInfo = Blackbox.LevelInfoList[levelselectionroll - 1] as LevelInfo;
		// Adds one to levelId, so levelId 0 gives the table name "Level1".
		tablename1 = "Level" + (currentLevelInfo.levelId + 1);
		int topOffset = 50;
		menuOffsetX = 0f;
		GUI.color = Color.white;
		Color backgroundColor = GUI.color;
		backgroundColor.a = 0.85f;
		// The backdrop is drawn at 85% opacity, and full opacity is restored straight after so the
		// labels that follow are not translucent.
		GUI.color = backgroundColor;
		// Height is max(min(H-64, 170), H-480). With H=720 that gives max(170, 240) = 240 pixels,
		// starting at y=420.
		GUI.DrawTexture(new Rect(menuOffsetX, 420f, Screen.width, Mathf.Max(Mathf.Min(Screen.height - 64, 170), Screen.height - (115 + topOffset + 251 + 64))), blackBg);
		Color opaqueColor = GUI.color;
		opaqueColor.a = 1f;
		GUI.color = opaqueColor;
		// The backdrop used offset 0; the board content is drawn 50 pixels further left.
		menuOffsetX = -50f;
		// Rolls 1 to 25 are level boards with a full column layout, and roll 26 uses a separate
		// bonus layout.
		if (levelselectionroll <= 25)
		{
			URL1 = LeaderboardUrl;
			form1.AddField("myform_table", tablename1);
			form1QueryString = "?myform_table=" + tablename1;
			// A fetch starts only for a roll not yet loaded; the columns and scroll position are
			// cleared first so the old board is not shown under the new one.
			if (siteconnect1 && levelselectionroll != previouslyLoadedGlobalLeaderboardsForlevelselectionroll)
			{
				previouslyLoadedGlobalLeaderboardsForlevelselectionroll = levelselectionroll;
				leaderboardRankLabels = string.Empty;
				leaderboardNameLabels = string.Empty;
				leaderboardCountryLabels = string.Empty;
				leaderboardTimeLabels = string.Empty;
				scrollViewVector = Vector2.zero;
				StartCoroutine(getinfo1());
				siteconnect1 = false;
			}
			else if (previouslyLoadedGlobalLeaderboardsForlevelselectionroll == levelselectionroll)
			{
				siteconnect1 = false;
			}
			GUI.Label(new Rect(pageXPos + menuOffsetX + 400f, topOffset + 240, 392f, 335f), escapebackgroundmenu);
			GUI.Label(new Rect(pageXPos + menuOffsetX + 400f, topOffset + 414, 392f, 335f), escapebackgroundmenu);
			// The header spacing is hand-tuned to sit above the four column labels drawn below.
			GUI.Label(new Rect(pageXPos + menuOffsetX + 305f, 150 + topOffset + 225, 452f, 135f), "Rank    Name                   Country                              Time");
			// Each row takes 22 pixels, capped at 300 rows. For example, 10 entries give 220, and
			// the content rect adds 10 more for a total of 230.
			float contentHeight = 22 * Mathf.Min(globalRankingEntriesCount, 300);
			// The viewport height is Screen.height minus 525, so at 720 it is 195 pixels;
			// scrolling begins once the content is taller than that.
			scrollViewVector = GUI.BeginScrollView(new Rect(pageXPos + menuOffsetX + 258f, 150 + topOffset + 251, 476f, Screen.height - (150 + topOffset + 251 + 64 + 10)), scrollViewVector, new Rect(menuOffsetX + 186f, 263f, 420f, contentHeight + 10f));
			// The status text shares the scroll area with the columns, and it is empty once a
			// fetch succeeds.
			GUI.Label(new Rect(pageXPos + menuOffsetX + 247f, topOffset + 254, 700f, contentHeight), formText1);
			GUI.Label(new Rect(pageXPos + menuOffsetX + 237f, topOffset + 224, 700f, contentHeight), leaderboardRankLabels);
			// The name column alone is 110 wide, so its label rect ends before the country column
			// that starts 120 pixels to its right.
			GUI.Label(new Rect(pageXPos + menuOffsetX + 287f, topOffset + 224, 110f, contentHeight), leaderboardNameLabels);
			GUI.Label(new Rect(pageXPos + menuOffsetX + 407f, topOffset + 224, 700f, contentHeight), leaderboardCountryLabels);
			GUI.Label(new Rect(pageXPos + menuOffsetX + 587f, topOffset + 224, 700f, contentHeight), leaderboardTimeLabels);
			GUI.EndScrollView();
		}
		// The bonus board draws only the status text, in a fixed 366 by 355 viewport over 700 by
		// 3000 content.
		if (levelselectionroll == 26)
		{
			tablename1 = "Bonus";
			URL1 = LeaderboardUrl;
			form1.AddField("myform_table", tablename1);
			form1QueryString = "?myform_table=" + tablename1;
			if (siteconnect1 && levelselectionroll != previouslyLoadedGlobalLeaderboardsForlevelselectionroll)
			{
				previouslyLoadedGlobalLeaderboardsForlevelselectionroll = levelselectionroll;
				StartCoroutine(getinfo1());
				siteconnect1 = false;
			}
			else if (previouslyLoadedGlobalLeaderboardsForlevelselectionroll == levelselectionroll)
			{
				siteconnect1 = false;
			}
			GUI.Label(new Rect(pageXPos + 200f, topOffset + 240, 392f, 335f), escapebackgroundmenu);
			GUI.Label(new Rect(pageXPos + 200f, topOffset + 414, 392f, 335f), escapebackgroundmenu);
			scrollViewVector = GUI.BeginScrollView(new Rect(198f, topOffset + 251, 366f, 355f), scrollViewVector, new Rect(186f, 263f, 700f, 3000f));
			GUI.Label(new Rect(pageXPos + 207f, topOffset + 254, 700f, 3000f), formText1);
			GUI.EndScrollView();
		}
	}

	/// <summary>
	/// The level list is built here because OnGUI indexes LevelInfoList from the very first GUI
	/// event.
	/// </summary>
	public void Awake()
	{
		setglobalvariables();
		Blackbox.initializeLevelList();
	}

	public void setglobalvariables()
	{
		form = new WWWForm();
		form1 = new WWWForm();
		// Reads profile slots 0 to 9 under the keys "monster_profile0" to "monster_profile9"; an
		// empty value leaves that slot's existing name unchanged.
		for (int i = 0; i < 10; i++)
		{
			string profileName = Blackbox.getProfileNum("monster_profile" + i);
			if (profileName != string.Empty)
			{
				Blackbox.playerProfileNames[i] = profileName;
			}
		}
	}
}
