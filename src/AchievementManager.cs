using System.Collections.Generic;

using UnityEngine;

public delegate void AchievementUnlockedDelegate(Achievement theAchievement);
public delegate void AchievementProgressedDelegate(Achievement theAchievement);

/// <summary>
/// Achievement Manager class.
/// 
/// Tracks achievement progress. Handles loading and saving to different formats.
/// </summary>
public partial class AchievementManager : MonoBehaviour
{
    #region Fields

    private bool upArrow = false;
    private bool downArrow = false;
    public bool drawAchievementWindowInOwnOnGUINow = false;

    //Use these settings to modify what icons and sounds will show with what achievements by the ids they are assigned. Note the number of array items here must match inspector settings to avoid errors.
    public Texture2D[] icons;
    public Texture2D defaultIcon;
    public Texture2D defaultLockedIcon;
    public AudioClip[] soundEffects;
    public AudioClip[] stepsSoundEffects; // five items. They map to progress ranges in order to let a user know how close they are and if they were just short
    public AudioClip defaultSoundEffect;
    public AudioClip defaultHiddenAchievementUnlockedSoundEffect;

    public bool logAchievementEvents = false;

    public string enumerationFilePath = "Scripts/Achievements";
    public string enumerationFilename = "AchievementIDs";
    public EnumerationFileType enumerationFileType = EnumerationFileType.CSharp;

    public AchievementLoader achievementDataLoader;
    public AchievementProgressStorage achivementProgressStorage;

    public GUISkin guiSkin;
    private Rect achievementWindowRect = new Rect(10, 10, 10, 10);
    private Rect achievementGUITargetRect;
    protected Dictionary<int, Achievement> allAchievements;
    private Vector2 achivementListScrollPosition = Vector2.zero;

    private int score = 0;
    private int totalScore = 0; // max score achievable
    private int earnedCount = 0;
    private int totalCount = 0;
    public float heightPerAchievementDisplay = 50f;

    #endregion

    #region Singleton

    private static AchievementManager instance = null;

    public static AchievementManager Instance
    {
        get { return instance; }
    }

    #endregion

    #region Accessors

    public int Score
    {
        get { return score; }
    }

    public int TotalScore
    {
        get { return totalScore; }
    }

    public int EarnedCount
    {
        get { return earnedCount; }
    }

    public int TotalCount
    {
        get { return totalCount; }
    }

    #endregion

    public void ResetEarnedAchievements()
    {
        earnedCount = 0;
        score = 0;

        foreach (KeyValuePair<int, Achievement> kv in allAchievements)
        {
            Achievement theAchievement = kv.Value;
            theAchievement.Earned = false;
            theAchievement.Progress = 0f;
            if (achivementProgressStorage != null)
            {
                achivementProgressStorage.DeleteAchievementProgress(theAchievement);
            }
        }
    }

    private void Update()
    {
        upArrow = Input.GetKey(KeyCode.UpArrow);
        downArrow = Input.GetKey(KeyCode.DownArrow);

        float menuVertical = Input.GetAxis("MenuVertical");

        if (menuVertical > 0)
        {
            upArrow = true;
        }

        if (menuVertical < 0)
        {
            downArrow = true;
        }
    }

    private void OnGUI()
    {
        if (drawAchievementWindowInOwnOnGUINow)
        {
            achievementWindowRect = new Rect(100, 130, Screen.width - 200, Screen.height - 260);
            DrawAchievementWindow(achievementWindowRect);
        }
    }

    private void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;
        DontDestroyOnLoad(gameObject);

        // Configure peeking notice as the default for all notice appearance.

        NoticeManager.Instance.DefaultItem = new PeekingNoticeItemQuickIn();
        NoticeManager.Instance.DefaultLocation = NoticeAppearanceLocation.BottomCenter;
    }

    public void OnApplicationQuit()
    {
        instance = null;
    }

    public void LoadAchievements()
    {
        if (this.achievementDataLoader == null)
        {
            Debug.LogWarning("Unable to load achievements, no AchievementDataLoader is assigned!");
            return;
        }

        List<Achievement> loadedValues = achievementDataLoader.LoadAchievementsFromDatasource();

        totalCount = loadedValues.Count;
        if (achivementProgressStorage != null)
        {
            achivementProgressStorage.ConfigureLoadedAchievements(loadedValues);
        }
        else
        {
            Debug.LogWarning("Unable to configure achievements, no AchievementProgressStorage is assigned!");
        }
        
        allAchievements = new Dictionary<int, Achievement>();
        totalScore = 0;
        score = 0;
        earnedCount = 0;

        // add those to the dictionary and count interesting things

        foreach (Achievement t in loadedValues)
        {
            allAchievements.Add(t.AchievementID, t);

            int thePoints = t.Points;
            totalScore += thePoints;

            if (t.Earned == true)
            {
                score += thePoints;
                earnedCount++;
            }

            // Register to be notified when an achievement is unlocked
            t.UnlockedDelegates += AchievementUnlocked;
            t.ProgressedDelegates += AchievementProgressed;
        }
    }

    private void Start()
    {
        if (instance != this)
        {
            return;
        }

        LoadAchievements();
    }

    /// <summary>
    /// Returns an achievement looked up with an achievement id.
    /// </summary>
    /// <param name="achievementID">Achievement identifier.</param>
    /// <returns>Achievement with matching achievement id, or null if there is none.</returns>
    /// <remarks>Get achievements this way if you want to progress a particular achievement.</remarks>
    public Achievement GetAchievementById(int achievementID)
    {
        Achievement theAchievement;
        allAchievements.TryGetValue(achievementID, out theAchievement);
        return theAchievement;
    }

    /// <summary>
    /// Gets the unlocked icon with identifier overide.
    /// </summary>
    /// <returns>The icon with identifier.</returns>
    /// <param name="iconID">Icon identifier.</param>
    public Texture2D GetIconWithID(int iconID, bool locked)
    {
        Texture2D result = null;

        if (iconID >= 0 && iconID < icons.Length)
        {
            result = icons[iconID];
        }

        if (result == null)
        {
            result = defaultIcon;
        }

        // hide the image if it hasn't been earned.
        if (locked)

        {
            result = defaultLockedIcon;
        }

        return result;
    }

    /// <summary>
    /// A unique soundeffect effect when an achievement is unlocked. If nothing is found the default will play.
    /// </summary>
    /// <remarks>The way this works is with an Enumeration generated by your settings settings. The ID provided to it must be the same as your enumeration.</remarks>
    public AudioClip GetSoundEffectWithID(int effectID, bool secret)
    {
        AudioClip result = null;

        if (effectID >= 0 && effectID < soundEffects.Length)
        {
            result = soundEffects[effectID];
        }

        if (result == null)
        {
            result = defaultSoundEffect;
        }

        // if an achievement is secret rewrite the effect anyway to give it a unique unlock.

        if (secret == true)

        {
            result = defaultHiddenAchievementUnlockedSoundEffect;
        }

        return result;
    }

    /// <summary>
    /// Returns a sound effect that's used when a notification triggers while an achievement is already in progress.
    /// </summary>
    /// <param name="progress">The current achievement progress.</param>
    /// <param name="goal">The achievement's goal.</param>
    /// <returns>Returns a matching AudioClip from <see cref="stepsSoundEffects"/> based on the current <paramref name="progress"/> and generally the closer to the <paramref name="goal"/> it gets the higher the sound effect that will play.</returns>
    public AudioClip GetStepsSoundEffect(float progress, float goal)
    {
        AudioClip result = null;

        if (Mathf.Floor(progress) == Mathf.Floor(goal - 1f))
        {
            result = stepsSoundEffects[stepsSoundEffects.Length - 1];
        }
        else
        {
            result = stepsSoundEffects[Mathf.Min(Mathf.FloorToInt(Mathf.Max(0, (progress - 1f))), stepsSoundEffects.Length - 1)];
        }

        return result;
    }

    /// <summary>
    /// Increments the progress toward an achievment's goal.
    /// </summary>
    /// <param name="achievementID">The achievement to increment progress towards.</param>
    /// <param name="progressAmount">How much to increment by, according to achievement.</param>
    public void IncrementProgress(int achievementID, float progressAmount)
    {
        Achievement theAchievement = GetAchievementById(achievementID);
        if (theAchievement == null)
        {
            Debug.LogWarning("AchievementManager::IncrementProgress() - Trying to add progress to an achievemnet that doesn't exist: " + achievementID);
            return;
        }

        theAchievement.IncrementProgress(progressAmount);
    }

    /// <summary>
    /// Sets a specific achievement with an absolute progress value. 
    /// </summary>
    /// <param name="achievementID">The achievement to set the progress on.</param>
    /// <param name="newProgress">The absolute progress value to set.</param>
    public void SetProgressToAchievement(int achievementID, float newProgress)
    {
        Achievement theAchievement = GetAchievementById(achievementID);
        if (theAchievement == null)
        {
            Debug.LogWarning("AchievementManager::SetProgressToAchievement() - Trying to add progress to an achievemnet that doesn't exist: " + achievementID);
            return;
        }

        if (theAchievement.SetProgress(newProgress) == true)
        {
            // code that executes if we unlock an achievemnet from SetProgress...
        }
    }

    #region Achievement Delegate Callbacks

    public void AchievementUnlocked(Achievement theAchievement)
    {
        // Achievement Unlocked
        score += theAchievement.Points;
        earnedCount++;

        DisplayUnlockedAchievement(theAchievement);

        if (achivementProgressStorage != null)
        {
            achivementProgressStorage.SaveUnlockedAchievement(theAchievement);
        }
    }

    public void AchievementProgressed(Achievement theAchievement)
    {
        DisplayAchievementProgress(theAchievement);

        if (achivementProgressStorage != null)
        {
            achivementProgressStorage.SaveAchievementProgress(theAchievement);
        }
    }

    #endregion

    #region Console Debugging

    // for use in other scripts
    public virtual void DisplayUnlockedAchievement(Achievement theAchievement)
    {
        if (logAchievementEvents)
        {
            Debug.Log(string.Format("Achievement Unlocked! {0} Points - {1}", theAchievement.Points, theAchievement.Name));
            Debug.Log(string.Format("Totals: {0} of {1} points, {2}/{3} Total.", this.Score, this.totalScore, this.EarnedCount, this.TotalCount));
        }
    }

    public virtual void DisplayAchievementProgress(Achievement theAchievement)
    {
        if (logAchievementEvents)
        {
            Debug.Log(string.Format("Achievement Progressed! {0} More until unlock", theAchievement.Goal - theAchievement.Progress));
        }
    }

    #endregion

    #region GUI

    protected virtual void DrawAchievementsAsList(int windowID)
    {
        GUI.Label(new Rect(20, 15, 200, 100), "Achievements");

        GUI.Label(new Rect(20, achievementGUITargetRect.height - 35, 300, 100), "Achievement Points: [" + Score + " out of " + totalScore + "]", guiSkin.GetStyle("GUIStyleAchievementNotEarnedDescription"));
        GUI.Label(new Rect(achievementGUITargetRect.width - 119f, achievementGUITargetRect.height - 35, 200, 100), EarnedCount + " of " + TotalCount + " Unlocked", guiSkin.GetStyle("GUIStyleAchievementNotEarnedDescription"));

        if (downArrow == true)
        {
            achivementListScrollPosition.y += 3f;
        }

        if (upArrow == true)
        {
            achivementListScrollPosition.y -= 3f;
        }

        GUI.SetNextControlName("achievementList");
        GUI.FocusControl("achievementList");
        achivementListScrollPosition = GUI.BeginScrollView(new Rect(8, 38, achievementGUITargetRect.width - 26, achievementGUITargetRect.height - 60),
                                                    achivementListScrollPosition,
                                                    new Rect(0, 0, achievementGUITargetRect.width, allAchievements.Count * 80f));

        GUIStyle theNotEarnedGUIStyle = guiSkin.GetStyle("GUIStyleAchievementNotEarned");
        GUIStyle theEarnedGUIStyle = guiSkin.GetStyle("GUIStyleAchievementEarned");

        GUIStyle textBoxStyle = guiSkin.box;

        float iterationY = 5;
        foreach (KeyValuePair<int, Achievement> kv in allAchievements)
        {
            GUIStyle theGUIStyle = theNotEarnedGUIStyle;

            Achievement theAchievement = kv.Value;

            if (theAchievement.Earned == true)
            {
                theGUIStyle = theEarnedGUIStyle;
            }

            Texture2D iconLocked = GetIconWithID(theAchievement.IconID, true);
            Texture2D iconUnlocked = GetIconWithID(theAchievement.IconID, false);

            GUIStyle titleStyle = guiSkin.GetStyle("GUIStyleAchievementNotEarned");
            GUIStyle descriptionStyle = guiSkin.GetStyle("GUIStyleAchievementNotEarnedDescription");

            if (theAchievement.Earned == true)
            {
                titleStyle = guiSkin.GetStyle("GUIStyleAchievementEarned");
                descriptionStyle = guiSkin.GetStyle("GUIStyleAchievementEarnedDescription");
            }

            Rect displayRect = new Rect(0, iterationY, achievementGUITargetRect.width, 75f);

            GUI.BeginGroup(displayRect);
            {
                GUI.Box(new Rect(0, -10, displayRect.width + 10f, displayRect.height + 20), string.Empty);

                if (theAchievement.Earned == true)
                {
                    GUI.DrawTexture(new Rect(10, 0, displayRect.height, displayRect.height), iconUnlocked);
                }
                else
                {
                    GUI.DrawTexture(new Rect(10, 0, displayRect.height, displayRect.height), iconLocked);
                }

                GUI.Label(new Rect(95, 5, displayRect.width - 80f - 50, 25), theAchievement.Name, titleStyle);

                if (theAchievement.Secret == true && theAchievement.Earned == false)
                {
                    GUI.Label(new Rect(95, 25, displayRect.width - 80f, 55), "This Achievement is secret. \nKeep experimenting and progressing in the game to earn it.", descriptionStyle);
                    GUI.Label(new Rect(displayRect.width - 100, 5, 125, 25), "???", titleStyle);

                }
                else
                {
                    GUI.Label(new Rect(92 + 5, 25, displayRect.width - 80f, 55), theAchievement.Description, descriptionStyle);
                    GUI.Label(new Rect(displayRect.width - 135f, 5, displayRect.width - 80f, 55), theAchievement.Points + " Points", titleStyle);

                    GUI.color = Color.grey;
                    if (!theAchievement.Earned)
                    {
                        GUI.Label(new Rect(displayRect.width - 395f, 45, displayRect.width - 80f, 55), "Progress: [" + theAchievement.Progress.ToString("0.#") + " out of " + theAchievement.Goal + "]", titleStyle);
                    }
                    else
                    {
                        GUI.Label(new Rect(displayRect.width - 395f, 45, displayRect.width - 80f, 55), "             Unlocked", titleStyle);
                    }
                    GUI.color = Color.white;
                }
            }
            GUI.EndGroup();

            iterationY += (75f) - 1f;
        }

        if (allAchievements.Count == 0)
        {
            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();

            GUILayout.Space(10);
            GUILayout.Label("No Achievements Configured", theEarnedGUIStyle);
            GUILayout.FlexibleSpace();

            GUILayout.EndHorizontal();
            GUILayout.FlexibleSpace();
            GUILayout.EndVertical();
        }

        GUI.EndScrollView();
    }

    public virtual void DrawAchievementWindow(Rect targetRect)
    {
        GUISkin originalSkin = GUI.skin;

        GUI.skin = this.guiSkin;

        this.achievementGUITargetRect = targetRect;
        targetRect = GUI.Window(0, targetRect, this.DrawAchievementsAsList, string.Empty);

        GUI.skin = originalSkin;
    }

    #endregion
}
