using System;
using UnityEngine;

public class Achievement
{
    private bool alreadyShowdANotification;
    private float lastNotificationShownTime;
    private float firstNotificationTriggerTime;

    #region Delegate Declarations

    public event AchievementUnlockedDelegate UnlockedDelegates;
    public event AchievementProgressedDelegate ProgressedDelegates;

    #endregion

    #region Private Fields

    private int achievementID;                                      // Unique identifier per achievement
    private bool earned;                                            // Whether the achievement has been earned or not, default false
    private bool secret;                                            // Whether the achievement is secret, default false
    private AchievementValueTypeEnum achievementValueType;          // Whether progress is counted in time or in repetitions
    private string name = string.Empty;                             // Achievement name
    private string description = string.Empty;                      // description
    private int points;                                             // Points the achievement is worth
    private float goal = 1f;                                        // Units to completion, (wood cut, monsters killed, etc) should be greater than zero
    private float progress;                                         // Current progress
    private object notification;
    private int iconID;
    private int soundeffectID;

    #endregion

    #region Public Constructors/Destructors/Loading

    public Achievement() { }

    #endregion

    #region Accessors and Mutators

    public int AchievementID
    {
        get { return this.achievementID; }
        set { this.achievementID = value; }
    }

    public bool Earned
    {
        get { return this.earned; }
        set { this.earned = value; }
    }

    public bool Secret
    {
        get { return this.secret; }
        set { this.secret = value; }
    }

    public AchievementValueTypeEnum AchievementValueType
    {
        get { return this.achievementValueType; }
        set { this.achievementValueType = value; }
    }

    public string Name
    {
        get { return this.name; }
        set { this.name = value; }
    }

    public string Description
    {
        get
        {
            string theDescription = description;

            if (this.Secret == true && this.Earned == false)
            {
                theDescription = SecretDescription();
            }

            return theDescription;
        }

        set { this.description = value; }
    }

    public int Points
    {
        get { return this.points; }
        set { points = Math.Abs(value); }
    }

    public float Goal
    {
        get { return this.goal; }
        set { this.goal = value; }
    }

    public float Progress
    {
        get { return progress; }
        set { progress = value; }
    }

    protected object Notification
    {
        get
        {
            if (notification == null)
            {
                Notification = UPMNoticesHelper.GetBlankNotice();
            }
            return notification;
        }
        set
        {
            notification = value;
        }
    }

    /// <summary>
    /// This is the ID associated with the matching AchievementManager.icons entry, an entry
    /// at that position in the AchievementManager.icons array will be shown with the achievement.
    /// If no icon is found there the default achievement image is used.
    /// </summary>
    public int IconID
    {
        get { return this.iconID; }

        set { this.iconID = value; }
    }

    /// <summary>
    /// This is the ID associated with the matching AchievementManager.soundEffects entry. a soundeffect at that position in the 
    /// AchievementManager.soundEffects array will be played when this achievement is unlocked.
    /// If no sound effect is found there the default achievement sound effect is used.
    /// </summary>
    public int SoundeffectID
    {
        get { return this.soundeffectID; }

        set { this.soundeffectID = value; }
    }

    #endregion

    #region Public Methods

    public void IncrementProgress(float progressAmount)
    {
        SetProgress(progress + progressAmount);
    }

    /// <summary>
    /// Configures an achievement with progress other than the default progress to unlock.
    /// </summary>
    /// <param name="incomingProgress">Incoming progress.</param>
    /// <returns><c>true</c>, if unlock was triggered on this achievement through this call, <c>false</c> otherwise.</returns>
    public bool SetProgress(float incomingProgress)
    {
        if (Earned == true)
        {
            return false;
        }

        progress = incomingProgress;

        if (incomingProgress >= this.goal)
        {
            UnlockAchievement();
            return true;
        }

        // only invoke if we're still progressing;

        if (ProgressedDelegates != null)
        {
            ProgressedDelegates(this);
        }

        if (secret == false)
        {
            if (achievementValueType != AchievementValueTypeEnum.time || alreadyShowdANotification == false || Time.time > (lastNotificationShownTime + (1f / 8f)))
            {
                string notificationMessage = string.Empty;

                if (achievementValueType == AchievementValueTypeEnum.time)
                {
                    notificationMessage = Name + " - Go on for " + (Goal - Progress).ToString("0.#") + " seconds to Earn.";
                }
                else
                {
                    notificationMessage = Name + " - Repeat " + (Goal - Progress).ToString("0.#") + " more times to Earn.";
                }

                // percent complete
                float percentageProgress = progress / (goal / 100f);

                lastNotificationShownTime = Time.time;

                if (alreadyShowdANotification == false)
                {
                    firstNotificationTriggerTime = Time.time;
                }

                if (progress != 0f)
                {
                    if (achievementValueType != AchievementValueTypeEnum.time || (Time.time > firstNotificationTriggerTime + (goal / 3.5f)))
                    {
                        UPMNoticesHelper.PostNotice(Notification, "Achievement Progress", notificationMessage, 5, null, AchievementManager.Instance.GetIconWithID(IconID, false), AchievementManager.Instance.GetStepsSoundEffect(progress, goal), 1f + (percentageProgress * 0.01f));
                        alreadyShowdANotification = true;
                    }
                }
                else
                {
                    alreadyShowdANotification = false;
                }
            }
        }
        return false;
    }

    #endregion

    #region Private Methods

    protected virtual string SecretDescription()
    {
        return "This Achievement is secret. Keep experimenting and progressing in the game to earn it.";
    }

    /// <summary>
    /// Called when an achievement should be unlocked. Either progress was reached or method was overriden.
    /// </summary>
    protected void UnlockAchievement()
    {
        // Method for unlocking achievements

        this.Earned = true;

        // Send Unlock Notification
        if (UnlockedDelegates != null)
        {
            this.UnlockedDelegates(this);
        }

        UPMNoticesHelper.PostNotice(Notification, "Achievement Unlocked", string.Format("{0} Points - {1}", this.Points, this.Name), 5, null, AchievementManager.Instance.GetIconWithID(IconID, false), AchievementManager.Instance.GetSoundEffectWithID(SoundeffectID, this.secret), 1f);
    }

    #endregion
}
