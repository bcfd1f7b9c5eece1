using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// <para>Implementation of <see cref="AchievementProgressStorage"/> that uses the PlayerPrefs class to store current progress per player profile.</para>
/// <para>Will store the unlock status as &lt;profile_id&gt;Achievement.&lt;achievement_id&gt; and the progress of the achievement as &lt;profile_id&gt;Achievement.&lt;achievement_id&gt;.Progress,
/// which should store the value as the proper <c>int</c> or <c>float</c>.</para>
/// <para>The player's progress may be cleared by deleting the key <c>&lt;profile_id&gt;Achievement.&lt;achievement_id&gt;.Progress</c> from PlayerPrefs.</para>
/// </summary>
/// <remarks>Think of PlayerPrefs as User Preferences and Your save game be kept as separate files.</remarks>
public class AchievementProgressStorageUserPrefsUserProfileSpecific : AchievementProgressStorage
{
    public bool disableSaving = false;

    /// <summary>
    /// Generates a key for the provided <code>theAchievement</code> that will match to a bool in PlayerPrefs.
    /// </summary>
    /// <param name="theAchievement">The achievement to get the generated key value for.</param>
    /// <returns>A generated key with the pattern Achievement.xyz, xyz being a uniquely generated per-achievement enumeration from your generation setting.</returns>
    protected string AchievementKey(Achievement theAchievement)
    {
        return string.Format("Achievement.{0}", theAchievement.AchievementID);
    }

    /// <summary>
    /// Generates a key for the provided <code>theAchievement</code>'s progress taht will match to a float in PlayerPrefs.
    /// </summary>
    /// <param name="theAchievement">The achievement to get the generated key for.</param>
    /// <returns>A generated key with the pattern Achievement.xyz.Progress, xyz being a uniquely generated per-achievement enumeration from your generation setting.</returns>
    protected string AchievementProgressKey(Achievement theAchievement)
    {
        return string.Format("Achievement.{0}.Progress", theAchievement.AchievementID);
    }


    private int getProfilePrefix()
    {
        int profile = 0;
        if (Blackbox.chosenPlayerProfile != null)
        {
            profile = Blackbox.chosenPlayerProfile.uniqueIndexId;
        }

        return profile;
    }
    /// <summary>
    /// Used internally to configure all loaded achievements with their unlocked value and initial progress.
    /// </summary>
    /// <param name="configureAchievements">All loaded achievements.</param>
    public override void ConfigureLoadedAchievements(List<Achievement> configureAchievements)
    {
        foreach (Achievement a in configureAchievements)
        {
            string theKey = AchievementKey(a);
            a.Earned = (PlayerPrefsEvolved.GetInt(getProfilePrefix() + theKey, 0) > 0);
            if (a.Goal > 1f)
            {
                theKey = AchievementProgressKey(a);
                a.Progress = PlayerPrefsEvolved.GetFloat(getProfilePrefix() + theKey, 0f);
            }
        }
    }

    /// <summary>
    /// Used internally to remove progress on a particular <code>theAchievement</code>.
    /// </summary>
    /// <param name="theAchievement">The achievement to clear progress for.</param>
    public override void DeleteAchievementProgress(Achievement theAchievement)
    {
        if (!disableSaving)
        {
            string theKey = AchievementKey(theAchievement);
            if (PlayerPrefsEvolved.HasKey(getProfilePrefix() + theKey))
            {
                PlayerPrefsEvolved.DeleteKey(getProfilePrefix() + theKey);
            }

            theKey = AchievementProgressKey(theAchievement);
            if (PlayerPrefsEvolved.HasKey(getProfilePrefix() + theKey))
            {
                PlayerPrefsEvolved.DeleteKey(getProfilePrefix() + theKey);
            }
        }
    }

    /// <summary>
    /// Used internally to save <paramref name="theAchievement"/> as unlocked.
    /// </summary>
    /// <param name="theAchievement">The achievement to save.</param>
    public override void SaveUnlockedAchievement(Achievement theAchievement)
    {
        if (!disableSaving)
        {
            string key = AchievementKey(theAchievement);
            PlayerPrefsEvolved.SetInt(getProfilePrefix() + key, 1);
        }
    }

    /// <summary>
    /// Used internally to save current progress on <paramref name="theAchievement"/>.
    /// </summary>
    /// <param name="theAchievement">The achievement to save progress for.</param>
    public override void SaveAchievementProgress(Achievement theAchievement)
    {
        if (!disableSaving)
        {
            string key = AchievementProgressKey(theAchievement);
            PlayerPrefsEvolved.SetFloat(getProfilePrefix() + key, theAchievement.Progress);
        }
    }
}
