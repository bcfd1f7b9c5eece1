/*
 * Holds the game's global state as static fields and wraps a key-value preference store,
 * PlayerPrefsEvolved, in get/set pairs. Most stored keys are built by joining the chosen profile's
 * uniqueIndexId with a fixed suffix. Per-car keys also insert the stored car index, so
 * chosenPlayerProfile must be assigned before those accessors run. setInitSettingsForChosenProfile
 * seeds defaults on a profile's first play, then copies stored values into the static fields that
 * other scripts read. initializeLevelList fills LevelInfoList once with the level table, taking
 * previews from the static Levels textures, while the MonoBehaviour part only sets a
 * screen-density flag in Start.
 */
using UnityEngine;
using System.Collections;


public class Blackbox : MonoBehaviour 
{
	/// <summary>
	/// When both this and onlyFirstFewLevels are true, initializeLevelList stops after its first
	/// five entries; either flag alone changes nothing there.
	/// </summary>
	public static bool isDemoMode                           = false;
	/// <summary>
	/// Read only together with isDemoMode, in initializeLevelList.
	/// </summary>
	public static bool onlyFirstFewLevels                   = false;
	public static string moreGamesButtonLink                = "http://www.moregames.example/?campaign=monster-truck-hero";

	public static string sceneToSwitchTo                    = "Car_Customize";

	/// <summary>
	/// Set by Start when the screen reports more than 140 dots per inch; otherwise it keeps its
	/// false default.
	/// </summary>
	public static bool isRetinaDPI                          = false;
	public static bool isRunningOnMobile                    = false;

	public static string gameVersion                        = "1.0";
	public static string displayedVersionString             = "B 2012-10-21-1";

	/// <summary>
	/// The later members are aliases that share an earlier member's value, e.g. win32 and Desktop
	/// both equal PC, and ios, iPhone and iPad equal iOS. Comparisons cannot tell an alias from its
	/// target, and a switch cannot list both as separate cases.
	/// </summary>
	public enum TargetPlatform 
	{
        Stimunation,
        OnLive,
        Steam,
	  PC,        
        Mac,
        MacAppStore,
	  iOS,        
	  Android,
        Xbox360,
        PS3,
        PSVita,
        googleplay, facebook,
        appstore = MacAppStore, AppStore = MacAppStore, win32 = PC, Desktop = PC, osx = Mac, ios = iOS, iPhone = iOS, iPad = iOS,
        android = Android, ps3 = PS3, xbox360 = Xbox360, Stimunation64bits = Stimunation, Live = OnLive
    }

	public enum TouchControlsType 
	{
		TiltSteering,
		VirtualDPadSteering,
		ClassicdPad
	}
	
	public static int gameID                                = 3;
	/// <summary>
	/// In-memory car choice used by the Temporary accessors; unlike the car index stored under the
	/// profile key, it is never written to preferences and is gone when the process ends.
	/// </summary>
	private static int chosenCarTemporary                   = 1;

	public static TouchControlsType currentTouchControlsType = TouchControlsType.VirtualDPadSteering;
	/// <summary>
	/// setInitSettingsForChosenProfile compares this against MacAppStore to turn on the three
	/// settings-menu options below; the aliases appstore and AppStore hold the same value, so they
	/// match as well.
	/// </summary>
	public static TargetPlatform currentDeployTarget        = TargetPlatform.MacAppStore;      

	public static TargetPlatform billboardsPlatform         = TargetPlatform.Stimunation;
	public static TargetPlatform usersPlatform              = TargetPlatform.PC;

	/// <summary>
	/// All three start false and are only ever switched on, in setInitSettingsForChosenProfile;
	/// nothing in this class turns them off again.
	/// </summary>
	public static bool settingsMenuShowResolutionSettingsOption = false;
	public static bool settingsMenuShowQualitySettingsOption    = false;
	public static bool settingsMenuShowFullscreenSettingsOption = false;

	
	public static int rankOfCurrentTimeSubmission           = -1;
	public static int rankOfCurrentScoreSubmission          = -1;

	public static int playStatsLaunchCount                  = 0;

	public static int startgamecounter1 = 0;
	
	public static int Startgame = 0;

	public static int PlayerStuck_camera = 0;

	public static int profilemenu = 0;

	public static int FinalEffects = 0;

	public static int startcarcontrol = 0;

	public static int cameratocar = 0;
	
	public static int uni_Level_oneplace1 = 0;
	public static string uni_Level_oneplace = '0'.ToString();

	public static int uni_Level_twoplace1 = 0;
	public static int uni_Level_twoplace = 0;

	public static int uni_Level_threeplace1 = 0;
	public static int uni_Level_threeplace = 0;

	public static int levelCompleted = 0;




	// car settings
	public static float uni_powerExplosion = 0;
	public static float uni_check_x = 0;
	public static float uni_check_y = 0;
	public static float uni_check_z = 0;

	public static int Lockkey = 0;
	public static int doller2 = 0;

	public static int uni_camera_Blur = 0;



	/// <summary>
	/// 1 means post-processing on, and setInitSettingsForChosenProfile turns this value into the
	/// postprocess bool. It is kept only in memory and is never read from preferences.
	/// </summary>
	public static int uni_postprocessing = 1;





	public static float uni_carspeed = 0;
	public static int Terrain = 0;
	public static int uniStop = 0;


	public static float carMotorSpeed1 = 0;
	public static int boatsound = 0;
	public static int playercoin = 0;


	public static int tempcartexture = 0;
	public static int colortemp1 = 0;  //red
	public static int colortemp2 = 0;  //green
	public static int colortemp3 = 0;  //blue
	public static int colortemp4 = 0;  //glass red 2
	public static int colortemp5 = 0;  //glass green 2
	public static int colortemp6 = 0;  //glass blue 3

	/// <summary>
	/// Filled from the CurrentPlayerName preference, whose key carries no profile id, so it is
	/// shared by all profiles.
	/// </summary>
	public static string playersprofilename = string.Empty;

	public static int tempcar = 0;

	/// <summary>
	/// Starts with ten slots, each holding the literal text EMPTY.
	/// </summary>
	public static string[] playerProfileNames = new string[]{"EMPTY","EMPTY","EMPTY","EMPTY","EMPTY","EMPTY","EMPTY","EMPTY","EMPTY","EMPTY"};

	public static int[] playerProfileIds = new int[]{0,1,2,3,4,5,6,7,8,9,10,11,12};


    /// <summary>
    /// Unity calls Start once, before the component's first Update; the flag it sets is static, so
    /// every caller of Blackbox sees it.
    /// </summary>
    private void Start()
    {
		// Unity reports 0 when it cannot tell the density, which leaves isRetinaDPI false. A
		// 160-dpi screen sets the flag; a 140-dpi screen does not.
		if (Screen.dpi > 140)
		{
			isRetinaDPI = true;
		}
		
		if (isRunningOnMobile)
		{
		}
    }

	/// <summary>
	/// Every profile-scoped accessor reads uniqueIndexId from this object, so it must be assigned
	/// first. Only the two mthFirstPlayInitDone accessors check for null; the rest dereference it
	/// and throw a NullReferenceException when it is null.
	/// </summary>
	public static PlayerProfile chosenPlayerProfile;

	/// <summary>
	/// Persisted per profile as an int, and setInitSettingsForChosenProfile writes 1 here on first
	/// play. For a profile id of 3 the key is 3SettingsAutoSwitchCamPerspectives.
	/// </summary>
	public static void setAutoSwitchCamPerspectivesEnabled(int shouldBeEnabled)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "SettingsAutoSwitchCamPerspectives", shouldBeEnabled);
	}

	public static int getAutoSwitchCamPerspectivesEnabled()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "SettingsAutoSwitchCamPerspectives");
	}

	/// <summary>
	/// Unlike the persisted setting above, this override is a plain static flag. It is never saved,
	/// and it keeps its value across levels until some caller sets it again.
	/// </summary>
	public static void setAutoSwitchCamPerspectivesEnabledOnlyForThisLevel(bool shouldBeEnabled)
	{
		autoSwitchCamPerspectivesEnabledOnlyForThisLevel = shouldBeEnabled;
	}

	public static bool getAutoSwitchCamPerspectivesEnabledOnlyForThisLevel()
	{
		return autoSwitchCamPerspectivesEnabledOnlyForThisLevel;
	}

	/// <summary>
	/// Starts true; only setAutoSwitchCamPerspectivesEnabledOnlyForThisLevel changes it.
	/// </summary>
	public static bool autoSwitchCamPerspectivesEnabledOnlyForThisLevel = true;

	/// <summary>
	/// Memory-only motor speed; no accessor here persists it.
	/// </summary>
	public static void setCarMotorSpeed1(float newVal)
	{
		carMotorSpeed1 =  newVal;
	}
	
	public static float getCarMotorSpeed1()
	{
		return carMotorSpeed1;
	}

	/// <summary>
	/// The car4_main key is per profile but, unlike the per-car keys, carries no car index.
	/// setInitSettingsForChosenProfile copies it into tempcartexture.
	/// </summary>
	public static int getCar4Main()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car4_main");
	}

	public static void setCar4Main(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car4_main", newVal);
	}

	/// <summary>
	/// The key is the profile id, levelId, the level's levelId, starIndex and then ind. For profile
	/// 3, level 5 and star 2 it is 3levelId5starIndex2, so every star of every level has its own
	/// entry.
	/// </summary>
	public static void setCurrentLevelStarUnlockedIndex(LevelInfo curLevelInfo, int ind, int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "levelId" + curLevelInfo.levelId + "starIndex" + ind, newVal);
	}

	public static int getCurrentLevelStarUnlockedIndex(LevelInfo curLevelInfo, int ind)
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "levelId" + curLevelInfo.levelId + "starIndex" + ind);
	}

	public static void setFirstQualitySettingsDone(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "firstQualitySettingsDone", newVal);
	}

	public static int getFirstQualitySettingsDone()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "firstQualitySettingsDone");
	}

	/// <summary>
	/// This and the other ChosenCar accessors look up the stored car index on every call, so after
	/// setChosenCarIndex they address the new car's entries. With profile 3 and car 2 this key is
	/// 3car2uni_carnationalflag.
	/// </summary>
	public static int getChosenCarNationalFlag()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carnationalflag");
	}
	
	public static void setChosenCarNationalFlag(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carnationalflag", newVal);
	}

	public static void setChosenCarBody(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_Body", newVal);
	}
	
	public static int getChosenCarBody()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_Body");
	}

	public static int getChosenCarMonsters()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_monsters");
	}
	
	public static void setChosenCarMonsters(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_monsters", newVal);
	}

	public static int getChosenCarChicks()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_chicks");
	}
	
	public static void setChosenCarChicks(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_chicks", newVal);
	}

	public static int getChosenCarFlames()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_flames");
	}

	public static void setChosenCarFlames(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_flames", newVal);
	}

	public static int getChosenCarNumbers()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_numbers");
	}
	
	public static void setChosenCarNumbers(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_numbers", newVal);
	}

	/// <summary>
	/// Same layout as the star keys, with muffinIndex and a trailing Collected, e.g.
	/// 3levelId5muffinIndex0Collected.
	/// </summary>
	public static int getCurrentLevelMuffinIndexCollected(LevelInfo curLevelInfo, int ind)
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "levelId" + curLevelInfo.levelId + "muffinIndex" + ind + "Collected");
	}
	
	public static void setCurrentLevelMuffinIndexCollected(LevelInfo curLevelInfo, int ind, int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "levelId" + curLevelInfo.levelId + "muffinIndex" + ind + "Collected", newVal);
	}

	/// <summary>
	/// The saved money total lives under the profile id plus Dollar. It is separate from the
	/// gameplayDollar fields, which exist only in memory.
	/// </summary>
	public static int getSavedMoneyCollectedAmount()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "Dollar");
	}

	public static void setSavedMoneyCollectedAmount(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "Dollar", newVal);
	}

	/// <summary>
	/// The leaderboard accessors use the caller's string as the whole key, with no profile prefix.
	/// Their values are shared by all profiles, and only the caller keeps the keys distinct.
	/// </summary>
	public static int getRankForLeaderboardPlayerRank(string playerRankName)
	{
		return PlayerPrefsEvolved.GetInt(playerRankName);
	}

	public static void setRankForLeaderboardPlayerRank(string playerRankName, int newVal)
	{
		PlayerPrefsEvolved.SetInt(playerRankName, newVal);
	}

	public static int getLeaderboardPlayerNum(string leaderboardPlayerNum)
	{
		return PlayerPrefsEvolved.GetInt(leaderboardPlayerNum);
	}

	public static void setLeaderboardPlayerNum(string leaderboardPlayerNum, int newVal)
	{
		PlayerPrefsEvolved.SetInt(leaderboardPlayerNum, newVal);
	}

	/// <summary>
	/// Stored as strings, while the static uni_Level_twoplace and uni_Level_threeplace fields are
	/// ints; these accessors never touch the static fields.
	/// </summary>
	public static string getUniLevelOnePlace()
	{
		return PlayerPrefsEvolved.GetString(chosenPlayerProfile.uniqueIndexId + "uni_Level_oneplace");
	}
	
	public static void setUniLevelOnePlace(string newVal)
	{
		PlayerPrefsEvolved.SetString(chosenPlayerProfile.uniqueIndexId + "uni_Level_oneplace", newVal);
	}

	public static string getUniLevelTwoPlace()
	{
		return PlayerPrefsEvolved.GetString(chosenPlayerProfile.uniqueIndexId + "uni_Level_twoplace");
	}
	
	public static void setUniLevelTwoPlace(string newVal)
	{
		PlayerPrefsEvolved.SetString(chosenPlayerProfile.uniqueIndexId + "uni_Level_twoplace", newVal);
	}

	public static string getUniLevelThreePlace()
	{
		return PlayerPrefsEvolved.GetString(chosenPlayerProfile.uniqueIndexId + "uni_Level_threeplace");
	}
	
	public static void setUniLevelThreePlace(string newVal)
	{
		PlayerPrefsEvolved.SetString(chosenPlayerProfile.uniqueIndexId + "uni_Level_threeplace", newVal);
	}

	/// <summary>
	/// The first-time-this-playthrough flags, Stop and gameover use fixed keys with no profile id.
	/// They are global and keep their values across a profile switch.
	/// </summary>
	public static int getCollectedGoldMedalForThisLevelForTheFirstTimeThisPlaythrough()
	{
		return PlayerPrefsEvolved.GetInt("collectedGoldMedalForThisLevelForTheFirstTimeThisPlaythrough");
	}
	
	public static void setCollectedGoldMedalForThisLevelForTheFirstTimeThisPlaythrough(int newVal)
	{
		PlayerPrefsEvolved.SetInt("collectedGoldMedalForThisLevelForTheFirstTimeThisPlaythrough", newVal);
	}

	public static int getStop()
	{
		return PlayerPrefsEvolved.GetInt("Stop");
	}
	
	public static void setStop(int newVal)
	{
		PlayerPrefsEvolved.SetInt("Stop", newVal);
	}

	public static int getGameOver()
	{
		return PlayerPrefsEvolved.GetInt("gameover");
	}
	
	public static void setGameOver(int newVal)
	{
		PlayerPrefsEvolved.SetInt("gameover", newVal);
	}

	/// <summary>
	/// Returns 0 when no profile is chosen; setInitSettingsForChosenProfile treats that the same as
	/// a profile whose first-play setup has not run.
	/// </summary>
	public static int getMthFirstPlayInitDone()
	{
		if (chosenPlayerProfile != null)
			return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "mthFirstPlayInitDone");
		else 
			return 0;
	}
	
	/// <summary>
	/// Logs every call; with no profile chosen the value is logged but not stored.
	/// </summary>
	public static void setMthFirstPlayInitDone(int newVal)
	{
		Debug.Log("setMthFirstPlayInitDone:" + newVal);
		if (chosenPlayerProfile != null)
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "mthFirstPlayInitDone", newVal);
	}

	/// <summary>
	/// In-memory volume values. setInitSettingsForChosenProfile loads the master and music ones
	/// from the profile's stored floats.
	/// </summary>
	public static float gameSettingsMasterVolume 						= 0;
	public static float gameSettingsMusicVolume 						= 0;
	public static float gameSettingsMusicVolume1 						= 1;
	/// <summary>
	/// Starts at 50 and is replaced by the stored integer quality when a profile is initialised,
	/// converted implicitly from int to float.
	/// </summary>
	public static float gameSettingsQualitySetting 						= 50;

	/// <summary>
	/// Wheel index used at run time. setInitSettingsForChosenProfile loads it from the current
	/// car's ChosenWheelsIndex entry and falls back to 4 when that entry reads 0.
	/// </summary>
	public static int chosenWheelsIndex 								= 1;
	
	/// <summary>
	/// Writes the uni_musicvolume key that setInitSettingsForChosenProfile reads into
	/// gameSettingsMusicVolume and Musicvolume. It does not update those fields itself, so they
	/// change only on the next initialisation.
	/// </summary>
	public static void saveMusicVolumeSetting(float musicVolume)
	{
		PlayerPrefsEvolved.SetFloat(chosenPlayerProfile.uniqueIndexId + "uni_musicvolume", musicVolume);
	}

	public static float getSavedMusicVolumeSetting()
	{
		return PlayerPrefsEvolved.GetFloat(chosenPlayerProfile.uniqueIndexId + "uni_musicvolume");
	}
	
	/// <summary>
	/// The key ends with the global profile number, so it joins two profile identifiers. With id 3,
	/// level 4 and profile number 2 it is 3_Level42, and changing profilenumber makes these calls
	/// address different keys.
	/// </summary>
	public static int getLevelMade(int levelNum)
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "_Level" + (levelNum) + getProfileNumber());
	}
	
	public static void setLevelMade(int levelNum, int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "_Level" + (levelNum) + getProfileNumber(), newVal);
	}

	/// <summary>
	/// Builds the profile id, an underscore, the name and the profile number. So getLevelByNameMade
	/// of Level1 reaches the same entry as getLevelMade of 1: both give 3_Level12 for id 3 and
	/// profile number 2.
	/// </summary>
	public static int getLevelByNameMade(string levelName)
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "_" + levelName + getProfileNumber());
	}

	public static void setLevelByNameMade(string levelName, int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "_" + levelName + getProfileNumber(), newVal);
	}
	
	/// <summary>
	/// Takes a plain level number rather than a LevelInfo but builds the same levelId prefix as the
	/// star keys, so a LevelInfo's levelId addresses the same level here.
	/// </summary>
	public static int getAllStarsInLevelCollected(int levelNum)
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "levelId" + levelNum + "allStarsCollected");
	}
	
	public static void setAllStarsInLevelCollected(int levelNum, int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "levelId" + levelNum + "allStarsCollected", newVal);
	}

	/// <summary>
	/// Per-level flag under the same levelId prefix, ending in goldMedal, e.g. 3levelId5goldMedal.
	/// </summary>
	public static int getGoldMedalInLevelCollected(int levelId)
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "levelId" + levelId + "goldMedal");
	}
	
	public static void setGoldMedalInLevelCollected(int levelId, int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "levelId" + levelId + "goldMedal", newVal);
	}

	/// <summary>
	/// Per-level entry under the same levelId prefix, ending in alreadyGaveOCD.
	/// </summary>
	public static int getAlreadyGaveOCD(int levelId)
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "levelId" + levelId + "alreadyGaveOCD");
	}
	
	public static void setAlreadyGaveOCD(int levelId, int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "levelId" + levelId + "alreadyGaveOCD", newVal);
	}

	/// <summary>
	/// Updates both the stored value and the static field, so the in-memory and saved values agree
	/// without reloading the profile.
	/// </summary>
	public static void saveLastSelectedLevelNumber(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "lastSelectedLevelNumber", newVal);
		lastSelectedLevelNumber = newVal;
	}
	
	/// <summary>
	/// Global key made of players, the number and rank, e.g. players2rank; it is not tied to a
	/// profile.
	/// </summary>
	public static int getRankPlayersNum(int playersNum)
	{
		return PlayerPrefsEvolved.GetInt("players" + playersNum + "rank");
	}
	
	public static void setRankPlayersNum(int playersNum, int newVal)
	{
		PlayerPrefsEvolved.SetInt("players" + playersNum + "rank", newVal);
	}

	/// <summary>
	/// Per-car wheel choice. setInitSettingsForChosenProfile writes 4 here on first play, and also
	/// whenever the entry reads 0.
	/// </summary>
	public static int getChosenWheelIndex()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "ChosenWheelsIndex");
	}

	public static void setChosenWheelIndex(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "ChosenWheelsIndex", newVal);
	}
	
	/// <summary>
	/// A single global profilenumber shared by every profile and appended to the level-made keys.
	/// </summary>
	public static int getProfileNumber()
	{
		return PlayerPrefsEvolved.GetInt("profilenumber");
	}

	public static void setProfileNumber(int newVal)
	{
		PlayerPrefsEvolved.SetInt("profilenumber", newVal);
	}
	
	public static int getCollectAllStarsForThisLevelForTheFirstTimeThisPlaythrough()
	{
		return PlayerPrefsEvolved.GetInt("collectAllStarsForThisLevelForTheFirstTimeThisPlaythrough");
	}
	
	public static void setCollectAllStarsForThisLevelForTheFirstTimeThisPlaythrough(int newVal)
	{
		PlayerPrefsEvolved.SetInt("collectAllStarsForThisLevelForTheFirstTimeThisPlaythrough", newVal);
	}	

	/// <summary>
	/// The caller's profile name is the whole key, with no prefix.
	/// </summary>
	public static string getProfileNum(string profileName)
	{
		return PlayerPrefsEvolved.GetString(profileName);
	}

	public static void setProfileNum(string profileName, string newVal)
	{
		PlayerPrefsEvolved.SetString(profileName, newVal);
	}

	public static string getNameOfLeaderboardPlayerName(string leaderboardPlayerName)
	{
		return PlayerPrefsEvolved.GetString(leaderboardPlayerName);
	}
	
	public static void setNameOfLeaderboardPlayerName(string leaderboardPlayerName, string newVal)
	{
		PlayerPrefsEvolved.SetString(leaderboardPlayerName, newVal);
	}

	public static string getScoreOfLeaderboardPlayerScoreName(string leaderboardPlayerScoreName)
	{
		return PlayerPrefsEvolved.GetString(leaderboardPlayerScoreName);
	}
	
	public static void setScoreOfLeaderboardPlayerScoreName(string leaderboardPlayerScoreName, string newVal)
	{
		PlayerPrefsEvolved.SetString(leaderboardPlayerScoreName, newVal);
	}	

	/// <summary>
	/// On first play, setInitSettingsForChosenProfile rewrites a negative stored count as 0.
	/// </summary>
	public static int getNumberOfLevelsBeaten()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "numberOfLevelsBeaten");
	}
	
	public static void setNumberOfLevelsBeaten(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "numberOfLevelsBeaten", newVal);
	}

	public static int getUniQualitySetting()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "uni_qualitysetting");
	}
	
	public static void setUniQualitySetting(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "uni_qualitysetting", newVal);
	}

	/// <summary>
	/// Uses currentLevelIndex plus one, so index 0 reads Level1Beaten. This key family is separate
	/// from the levelId-based keys.
	/// </summary>
	public static int getCurrentLevelBeaten()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "Level" + (currentLevelIndex+1) + "Beaten");
	}
	
	public static void setCurrentLevelBeaten(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "Level" + (currentLevelIndex+1) + "Beaten", newVal);
	}
	
	public static int getCollectedAllMuffinsForThisLevelForTheFirstTimeThisPlaythrough()
	{
		return PlayerPrefsEvolved.GetInt("collectedAllMuffinsForThisLevelForTheFirstTimeThisPlaythrough");
	}
	
	public static void setCollectedAllMuffinsForThisLevelForTheFirstTimeThisPlaythrough(int newVal)
	{
		PlayerPrefsEvolved.SetInt("collectedAllMuffinsForThisLevelForTheFirstTimeThisPlaythrough", newVal);
	}

	/// <summary>
	/// Stored per profile. Initialisation writes 1 here on first play and then copies the stored
	/// value into Mastervolume and gameSettingsMasterVolume.
	/// </summary>
	public static float getUniMasterVolume()
	{
		return PlayerPrefsEvolved.GetFloat(chosenPlayerProfile.uniqueIndexId + "uni_mastervolume");
	}
	
	public static void setUniMasterVolume(float newVal)
	{
		PlayerPrefsEvolved.SetFloat(chosenPlayerProfile.uniqueIndexId + "uni_mastervolume", newVal);
	}

	public static string getNextLevelName()
	{
		return PlayerPrefsEvolved.GetString(chosenPlayerProfile.uniqueIndexId + "uni_NextLevel");
	}
	
	public static void setNextLevelName(string newVal)
	{
		PlayerPrefsEvolved.SetString(chosenPlayerProfile.uniqueIndexId + "uni_NextLevel", newVal);
	}

	/// <summary>
	/// One stored timer per slot number, e.g. 3uni_Level_Timer2 for profile 3 and slot 2.
	/// </summary>
	public static int getUniLevelTimerNum(int timerNum)
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "uni_Level_Timer" + timerNum);
	}
	
	public static void setUniLevelTimerNum(int timerNum, int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "uni_Level_Timer" + timerNum, newVal);
	}

	/// <summary>
	/// Stored under the suffix uni_carStrips; code that builds this key by hand must use that exact
	/// spelling.
	/// </summary>
	public static int getChosenCarStripes()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carStrips");
	}
	
	public static void setChosenCarStripes(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carStrips", newVal);
	}

	/// <summary>
	/// The six colour-channel setters store one int per car. Body channels use uni_carcolor_red,
	/// green and blue, glass channels use the uni_carcolor_glass_ forms, and
	/// setInitSettingsForChosenProfile copies them into colortemp1 to colortemp6.
	/// </summary>
	public static void setChosenCarGlassColorRed(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carcolor_glass_red", newVal);
	}

	public static void setChosenCarGlassColorGreen(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carcolor_glass_green", newVal);
	}

	public static void setChosenCarGlassColorBlue(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carcolor_glass_blue", newVal);
	}

	public static void setChosenCarBodyColorRed(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carcolor_red", newVal);
	}

	public static void setChosenCarBodyColorGreen(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carcolor_green", newVal);
	}
	
	public static void setChosenCarBodyColorBlue(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carcolor_blue", newVal);
	}

	public static int getChosenCarGlassColorRed()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carcolor_glass_red");
	}
	
	public static int getChosenCarGlassColorGreen()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carcolor_glass_green");
	}
	
	public static int getChosenCarGlassColorBlue()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carcolor_glass_blue");
	}

	public static int getChosenCarBodyColorRed()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carcolor_red");
	}
	
	public static int getChosenCarBodyColorGreen()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carcolor_green");
	}
	
	public static int getChosenCarBodyColorBlue()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + Blackbox.getChosenCarIndex() + "uni_carcolor_blue");
	}

	/// <summary>
	/// The selected car index is stored under the profile id plus car, with nothing after it. Every
	/// per-car key embeds this value, so changing it switches which car's customisation all
	/// ChosenCar accessors read and write.
	/// </summary>
	public static void setChosenCarIndex(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car", newVal);
	}
	
	public static int getChosenCarIndex()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car");
	}

	/// <summary>
	/// Memory-only; it neither reads nor changes the stored car index.
	/// </summary>
	public static void setChosenCarIndexTemporary(int newVal)
	{
		chosenCarTemporary = newVal;
	}
	
	public static int getChosenCarIndexTemporary()
	{
		return chosenCarTemporary;
	}
	
	/// <summary>
	/// The key is the profile id, car and the number, e.g. 3car2 for car 2. It shares the car
	/// prefix with per-car keys such as 3car2uni_Body but is a separate entry from the
	/// selected-index key 3car.
	/// </summary>
	public static int getIsChosenCar(int carNumber)
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + carNumber);
	}
	
	public static void setIsChosenCar(int carNumber, int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + carNumber, newVal);
	}

	public static void setCustomSpeedometer(int newVal)
	{
		PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "uni_customspeedometer", newVal);
	}

	public static int getCustomSpeedometer()
	{
		return PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "uni_customspeedometer");
	}
	
	/// <summary>
	/// The blur setting lives only in the static field and is never persisted.
	/// </summary>
	public static int getUniCameraBlur()
	{
		return uni_camera_Blur;
	}
	
	public static void setUniCameraBlur(int newVal)
	{
		uni_camera_Blur = newVal;
	}
	
	/// <summary>
	/// Set in setInitSettingsForChosenProfile from uni_postprocessing: true only when that field is
	/// 1.
	/// </summary>
	public static bool postprocess = true;
	
	public static float Mastervolume = 1;
	public static float Musicvolume = 1;
	
	/// <summary>
	/// Filled from the current car's uni_numbers entry, which first-play setup sets to -1.
	/// </summary>
	public static int carnumbers = -1;

	public static float maximumAmountOfNitroOneCanGet = 100;

	// LEVELS

	public static int currentLevelIndex 					= 0;	
	/// <summary>
	/// Mirrors the profile's stored lastSelectedLevelNumber after initialisation or after
	/// saveLastSelectedLevelNumber.
	/// </summary>
	public static int lastSelectedLevelNumber 				= 0;

	/// <summary>
	/// Untyped list that initializeLevelList fills with LevelInfo objects in insertion order, not
	/// sorted by levelId; readers must cast items back to LevelInfo.
	/// </summary>
	public static System.Collections.ArrayList LevelInfoList 	= new System.Collections.ArrayList();




	//theses affect gameplay
	
	public static float gameplayTimeScale 					= 1.4f;
	
	public static float gameplayCarMotorSpeed 				= 1f;
	public static float gameplayCarControl 					= 0f;
	
	public static int gameplayDisplayInfo 					= 0;
	
	public static float gameplayCurrentPowerBoosterValue 	= 0;	

	public static float gameplayStartBridgeMoving;


	/// <summary>
	/// Money counters used during play; they exist only in memory, apart from the saved Dollar
	/// total.
	/// </summary>
	public static int gameplayDollar 						= 0;
	public static int gameplayDollar1						= 0;
	public static int gameplayDollarDisplay 				= 0;
	
	public static float gameplayAlreadyTriggeredACheckpoint 		= 0;
	public static float gameplayTirggeredRestartLevelFromBeginning 	= 0;
	
	public static int gameplay1minBonusCollected 			= 0;

	public static int gameplayDollarPower 					= 0;

	/// <summary>
	/// Preview textures, read at index levelId plus one. They must be assigned before
	/// initializeLevelList runs, because the list is built only once and entries made while this is
	/// null or empty keep no preview.
	/// </summary>
	public static Texture2D[] Levels;


	/// <summary>
	/// Managed together with playerStuckOffsetTime by setPlayerStuck.
	/// </summary>
	public static bool gamePlayPlayerIsStuck = false;
	/// <summary>
	/// Holds the Time.time from which being stuck is measured; setPlayerStuck overwrites it.
	/// </summary>
	public static float playerStuckOffsetTime = 100000;
	
	/// <summary>
	/// Entering the stuck state records a time only on the transition, so repeated calls while
	/// already stuck keep the first timestamp. Leaving it always stamps the current time.
	/// </summary>
	public static void setPlayerStuck(bool shouldBeStuck, bool instaStopCamFollowing)
	{
		if (shouldBeStuck)
		{
			if (!gamePlayPlayerIsStuck)
			{
				if (instaStopCamFollowing)
				{
					// Backdates the start by three seconds, so the elapsed stuck time is already 3
					// when the call returns; at Time.time 50 the offset becomes 47.
					playerStuckOffsetTime = Time.time - 3;
				}
				else 
				{
					playerStuckOffsetTime = Time.time;					
				}
				gamePlayPlayerIsStuck = true;
			}
		}
		else 
		{
			// Clearing stamps the current time even if the player was not stuck.
			playerStuckOffsetTime = Time.time;
			gamePlayPlayerIsStuck = false;
		}
	}

	/// <summary>
	/// Needs chosenPlayerProfile set. It first makes sure a non-zero car index exists, because the
	/// first-play block builds every per-car key from it, then seeds defaults once per profile,
	/// then loads stored values into the static fields. Once first play is done, later calls only
	/// reload.
	/// </summary>
	public static void setInitSettingsForChosenProfile()
	{
		// Only MacAppStore, or an alias with the same value, turns these options on.
		if (currentDeployTarget == TargetPlatform.MacAppStore)
		{
			settingsMenuShowResolutionSettingsOption 		= true;
			settingsMenuShowQualitySettingsOption 			= true;
			settingsMenuShowFullscreenSettingsOption 		= true;
		}

		// A stored car index of 0 becomes 1 before any per-car key is built, so defaults land
		// under car 1, e.g. 3car1uni_Body.
		if (PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") == 0)
		{
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car", 1);
		}

		// The first-play flag is stored before the defaults are written, so this block runs only
		// once per profile.
		if (getMthFirstPlayInitDone() != 1)
		{	
			setMthFirstPlayInitDone(1);

			// Volumes default to full on first play. The in-memory copies set just after are
			// overwritten again further down from these same keys.
			PlayerPrefsEvolved.SetFloat(chosenPlayerProfile.uniqueIndexId + "uni_mastervolume", 1);
			PlayerPrefsEvolved.SetFloat(chosenPlayerProfile.uniqueIndexId + "uni_musicvolume", 1);
			PlayerPrefsEvolved.SetFloat(chosenPlayerProfile.uniqueIndexId + "uni_musicvolume1", 1);

			setAutoSwitchCamPerspectivesEnabled(1);

			gameSettingsMasterVolume = 1;
			gameSettingsMusicVolume = 1;

			// A negative stored count becomes 0, zero is rewritten unchanged, and a positive count
			// is left as it is.
			if (PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "numberOfLevelsBeaten") == 0 || 
			    PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "numberOfLevelsBeaten") < 0)
			{
				PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "numberOfLevelsBeaten", 0);
			}

			// Default colour, decal and number values are written for the current car index only;
			// other car indices receive nothing from this block.
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_carcolor_red", 9);
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_carcolor_green", 10);
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_carcolor_blue", 69);
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_carcolor_green", 0);
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_Body", 7);
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_flames", 125);
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_carnationalflag", 0);
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_numbers", -1);

			// Memory-only, so post-processing is switched on at every first-play setup, and the
			// check below then reads the current value.
			uni_postprocessing = 1;
			
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_monsters", 7);
			setChosenCarMonsters(6);
			
			// Wheel 4 is kept in memory and also stored for the current car.
			chosenWheelsIndex = 4;
			
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "ChosenWheelsIndex", chosenWheelsIndex);
		}
		
		// Runs on every call, first play or not.
		if (uni_postprocessing == 1)
			postprocess = true;
		else
			postprocess = false;
		
		// The stored integer quality is read into the float field.
		gameSettingsQualitySetting = PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "uni_qualitysetting");

		if (PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") == 0)
		{
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car", 1);
		}
		
		// Chained assignment puts the stored float into both fields, so Mastervolume and
		// gameSettingsMasterVolume match right after this call.
		Mastervolume = gameSettingsMasterVolume = PlayerPrefsEvolved.GetFloat(chosenPlayerProfile.uniqueIndexId + "uni_mastervolume");
		Musicvolume = gameSettingsMusicVolume = PlayerPrefsEvolved.GetFloat(chosenPlayerProfile.uniqueIndexId + "uni_musicvolume");

		lastSelectedLevelNumber = PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "lastSelectedLevelNumber");
		
		// A stored wheel index of 0 counts as unset and is replaced by 4, which is also written
		// back; any other value, including a negative one, is loaded as it is.
		if (PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "ChosenWheelsIndex") != 0)
		{
			chosenWheelsIndex = PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "ChosenWheelsIndex");
		}
		else 
		{
			chosenWheelsIndex = 4;
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "ChosenWheelsIndex", chosenWheelsIndex);
		}

		carnumbers = PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_numbers");
		
		if (PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") == 0)
		{
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car", 1);
		}	 
		else 
		{
			PlayerPrefsEvolved.SetInt(chosenPlayerProfile.uniqueIndexId + "car", PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car"));
		}
		
		// Global key, not per profile.
		playersprofilename = PlayerPrefsEvolved.GetString("CurrentPlayerName");
		// Mirrors the stored car index, which the steps above have already made non-zero.
		tempcar = PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car");
		tempcartexture = PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car4_main");

		// The six colortemp fields take the current car's stored colour channels; the trailing
		// comments name the channel each one holds.
		colortemp1 = PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_carcolor_red"); //red
		colortemp2 = PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_carcolor_green"); //green
		colortemp3 = PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_carcolor_blue"); //blue
		colortemp4 = PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_carcolor_glass_red"); //glass red 2
		colortemp5 = PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_carcolor_glass_green"); //glass green 2
		colortemp6 = PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car" + PlayerPrefsEvolved.GetInt(chosenPlayerProfile.uniqueIndexId + "car") + "uni_carcolor_glass_blue"); //glass blue 3	

        // Uses Unity's object-to-bool conversion, so achievements load only when the manager
        // instance exists and has not been destroyed.
        if (AchievementManager.Instance)
        {
		    AchievementManager.Instance.LoadAchievements();
        }
	}

	/// <summary>
	/// Guard for initializeLevelList. It only ever becomes true, so this class never rebuilds the
	/// list.
	/// </summary>
	public static bool initializedLevelList = false;

    /// <summary>
    /// Builds LevelInfoList once. Each entry's scene is Level followed by levelId plus one, and its
    /// preview is Levels at levelId plus one, e.g. levelId 15 uses scene Level16 and Levels[16].
    /// The three nex_time strings are minute:second texts kept exactly as written.
    /// </summary>
    public static void initializeLevelList()
    {
        if (initializedLevelList)
        {
            return;
        }

       	// Set at the start, so even the demo early return below leaves the list marked as built.
       	initializedLevelList = true;
        
        // A fresh LevelInfo per entry; reusing the variable is fine because the list keeps a
        // reference to the previous object.
        LevelInfo curLevelInfo = new LevelInfo();
        curLevelInfo.levelId 						= 0;
        curLevelInfo.gameLevelSceneName 			= "Level1";
        curLevelInfo.levelDisplayName 				= "Forest Way";
        curLevelInfo.nex_time1_string 				= "0:16";
        curLevelInfo.nex_time2_string 				= "1:00";
        curLevelInfo.nex_time3_string 				= "2:30";
		// A null or empty Levels array leaves the preview unset for this entry.
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[1];
        LevelInfoList.Add(curLevelInfo);            
        
        curLevelInfo = new LevelInfo();
        // Position and levelId differ: this second entry has levelId 2 and the next has levelId 1,
        // so an index into LevelInfoList is not a levelId.
        curLevelInfo.levelId 						= 2;
        curLevelInfo.gameLevelSceneName 			= "Level3";
        curLevelInfo.levelDisplayName 				= "Desert Ride";
        curLevelInfo.nex_time1_string 				= "0:02";
        curLevelInfo.nex_time2_string 				= "1:15";
        curLevelInfo.nex_time3_string 				= "2:00";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[3];
        LevelInfoList.Add(curLevelInfo);            

        curLevelInfo = new LevelInfo();
        curLevelInfo.levelId 						= 1;
        curLevelInfo.gameLevelSceneName 			= "Level2";
        curLevelInfo.levelDisplayName 				= "Ice Age";
        curLevelInfo.nex_time1_string 				= "1:16";
        curLevelInfo.nex_time2_string 				= "2:30";
        curLevelInfo.nex_time3_string 				= "3:10";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[2];
        LevelInfoList.Add(curLevelInfo);           
        
        curLevelInfo = new LevelInfo();
        curLevelInfo.levelId 						= 3;
        curLevelInfo.gameLevelSceneName 			= "Level4";
        curLevelInfo.levelDisplayName 				= "Solomon Track";
        curLevelInfo.nex_time1_string 				= "0:55";
        curLevelInfo.nex_time2_string 				= "2:00";
        curLevelInfo.nex_time3_string 				= "3:00";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[4];
        LevelInfoList.Add(curLevelInfo);           
        
        curLevelInfo = new LevelInfo();
        curLevelInfo.levelId 						= 4;
        curLevelInfo.gameLevelSceneName 			= "Level5";
        curLevelInfo.levelDisplayName 				= "Ice Track";
        curLevelInfo.nex_time1_string 				= "1:15";
        curLevelInfo.nex_time2_string 				= "2:05";
        curLevelInfo.nex_time3_string 				= "2:55";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[5];
        LevelInfoList.Add(curLevelInfo);           
		
		// In the demo case the list ends with five entries, with levelIds 0, 2, 1, 3 and 4.
		if (isDemoMode && onlyFirstFewLevels)
		{
			return;
		}

		// The rest are added in a fixed order that jumps around levelId, starting 7, 15, 10, 8, 5.
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 7;
		curLevelInfo.gameLevelSceneName 			= "Level8";
		curLevelInfo.levelDisplayName 				= "Sea side";
		curLevelInfo.nex_time1_string 				= "2:00";
		curLevelInfo.nex_time2_string 				= "2:32";
		curLevelInfo.nex_time3_string 				= "3:30";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[8];
		LevelInfoList.Add(curLevelInfo);           
		


		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 15;
		curLevelInfo.gameLevelSceneName 			= "Level16";
		curLevelInfo.levelDisplayName 				= "Bridge Rally";
		curLevelInfo.nex_time1_string 				= "0:40";
		curLevelInfo.nex_time2_string 				= "1:00";
		curLevelInfo.nex_time3_string 				= "1:10";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[16];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 10;
		curLevelInfo.gameLevelSceneName 			= "Level11";
		curLevelInfo.levelDisplayName 				= "Forest Ride";
		curLevelInfo.nex_time1_string 				= "1:27";
		curLevelInfo.nex_time2_string 				= "1:55";
		curLevelInfo.nex_time3_string 				= "3:40";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[11];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 8;
		curLevelInfo.gameLevelSceneName 			= "Level9";
		curLevelInfo.levelDisplayName 				= "Valley Ride";
		curLevelInfo.nex_time1_string 				= "2:55";
		curLevelInfo.nex_time2_string 				= "3:25";
		curLevelInfo.nex_time3_string 				= "4:10";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[9];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 5;
		curLevelInfo.gameLevelSceneName 			= "Level6";
		curLevelInfo.levelDisplayName 				= "Forest Pits";
		curLevelInfo.nex_time1_string 				= "0:05";
		curLevelInfo.nex_time2_string 				= "1:15";
		curLevelInfo.nex_time3_string 				= "2:40";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[6];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 12;
		curLevelInfo.gameLevelSceneName 			= "Level13";
		curLevelInfo.levelDisplayName 				= "Babylon Wall";
		curLevelInfo.nex_time1_string 				= "0:45";
		curLevelInfo.nex_time2_string 				= "1:20";
		curLevelInfo.nex_time3_string 				= "2:10";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[13];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 13;
		curLevelInfo.gameLevelSceneName 			= "Level14";
		curLevelInfo.levelDisplayName 				= "Sea side Circus";
		curLevelInfo.nex_time1_string 				= "2:18";
		curLevelInfo.nex_time2_string 				= "2:40";
		curLevelInfo.nex_time3_string 				= "3:30";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[14];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 16;
		curLevelInfo.gameLevelSceneName 			= "Level17";
		curLevelInfo.levelDisplayName 				= "Down Hill";
		curLevelInfo.nex_time1_string 				= "2:30";
		curLevelInfo.nex_time2_string 				= "2:55";
		curLevelInfo.nex_time3_string 				= "3:45";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[17];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 19;
		curLevelInfo.gameLevelSceneName 			= "Level20";
		curLevelInfo.levelDisplayName 				= "Circle Loop";
		curLevelInfo.nex_time1_string 				= "1:45";
		curLevelInfo.nex_time2_string 				= "2:15";
		curLevelInfo.nex_time3_string 				= "3:00";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[20];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 6;
		curLevelInfo.gameLevelSceneName 			= "Level7";
		curLevelInfo.levelDisplayName 				= "Island Track";
		curLevelInfo.nex_time1_string 				= "2:18";
		curLevelInfo.nex_time2_string 				= "2:40";
		curLevelInfo.nex_time3_string 				= "3:30";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[7];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 17;
		curLevelInfo.gameLevelSceneName 			= "Level18";
		curLevelInfo.levelDisplayName 				= "Sailing";
		curLevelInfo.nex_time1_string 				= "2:00";
		curLevelInfo.nex_time2_string 				= "2:30";
		curLevelInfo.nex_time3_string 				= "3:30";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[18];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 11;
		curLevelInfo.gameLevelSceneName 			= "Level12";
		curLevelInfo.levelDisplayName 				= "Ice Age II";
		curLevelInfo.nex_time1_string 				= "2:35";
		curLevelInfo.nex_time2_string 				= "3:00";
		curLevelInfo.nex_time3_string 				= "3:45";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[12];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 9;
		curLevelInfo.gameLevelSceneName 			= "Level10";
		curLevelInfo.levelDisplayName 				= "Beach";
		curLevelInfo.nex_time1_string 				= "2:10";
		curLevelInfo.nex_time2_string 				= "2:30";
		curLevelInfo.nex_time3_string 				= "3:05";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[10];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 18;
		curLevelInfo.gameLevelSceneName 			= "Level19";
		curLevelInfo.levelDisplayName 				= "Steep Bridge";
		curLevelInfo.nex_time1_string 				= "1:10";
		curLevelInfo.nex_time2_string 				= "1:45";
		curLevelInfo.nex_time3_string 				= "2:15";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[19];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 21;
		curLevelInfo.gameLevelSceneName 			= "Level22";
		curLevelInfo.levelDisplayName 				= "Kodai Forest";
		curLevelInfo.nex_time1_string 				= "3:23";
		curLevelInfo.nex_time2_string 				= "3:00";
		curLevelInfo.nex_time3_string 				= "4:05";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[22];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 14;
		curLevelInfo.gameLevelSceneName 			= "Level15";
		curLevelInfo.levelDisplayName 				= "Ice Valley";
		curLevelInfo.nex_time1_string 				= "3:05";
		curLevelInfo.nex_time2_string 				= "4:30";
		curLevelInfo.nex_time3_string 				= "5:30";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[15];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 20;
		curLevelInfo.gameLevelSceneName 			= "Level21";
		curLevelInfo.levelDisplayName 				= "Kashmir";
		curLevelInfo.nex_time1_string 				= "5:25";
		curLevelInfo.nex_time2_string 				= "6:25";
		curLevelInfo.nex_time3_string 				= "7:35";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[21];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 22;
		curLevelInfo.gameLevelSceneName 			= "Level23";
		curLevelInfo.levelDisplayName 				= "Shimla";
		curLevelInfo.nex_time1_string 				= "5:25";
		curLevelInfo.nex_time2_string 				= "6:00";
		curLevelInfo.nex_time3_string 				= "7:00";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[23];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		curLevelInfo.levelId 						= 23;
		curLevelInfo.gameLevelSceneName 			= "Level24";
		curLevelInfo.levelDisplayName 				= "Bridge";
		curLevelInfo.nex_time1_string 				= "3:05";
		curLevelInfo.nex_time2_string 				= "4:00";
		curLevelInfo.nex_time3_string 				= "4:20";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[24];
		LevelInfoList.Add(curLevelInfo);           
		
		curLevelInfo = new LevelInfo();
		// This last entry brings the full list to 25, with each levelId from 0 to 24 appearing
		// exactly once.
		curLevelInfo.levelId 						= 24;
		curLevelInfo.gameLevelSceneName 			= "Level25";
		curLevelInfo.levelDisplayName 				= "Mountain Trucking";
		curLevelInfo.nex_time1_string 				= "6:55";
		curLevelInfo.nex_time2_string 				= "7:30";
		curLevelInfo.nex_time3_string 				= "7:45";
		if (Levels != null && Levels.Length > 0) 
			curLevelInfo.levelPreviewImage 				= Levels[25];
		LevelInfoList.Add(curLevelInfo);           
    }
}
