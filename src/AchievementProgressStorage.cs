using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// <para>Abstract class capable of storing <see cref="Achievement"/> progress.</para>
/// <para>Implement the concrete methods of this class to provide custom storage of achievement progress.</para>
/// <para>See <see cref="AchievementProgressStorageUserPrefs"/> for an example.</para>
/// </summary>
public abstract class AchievementProgressStorage : MonoBehaviour
{
    /// <summary>
    /// Configures the loaded achievements with initial values.
    /// </summary>
    /// <param name="configureAchievements">All loaded achievements.</param>
    /// <remarks>Starting values can be <see cref="Achievement.Earned"/> and possibly <see cref="Achievement.Progress"/>.</remarks>
    public abstract void ConfigureLoadedAchievements(List<Achievement> configureAchievements);

    /// <summary>
    /// Clear progress made on a particular achievement.
    /// </summary>
    /// <param name="theAchievement">The achievement to clear progress towards.</param>
    public abstract void DeleteAchievementProgress(Achievement theAchievement);

    /// <summary>
    /// Saves an achievement that has been unlocked.
    /// </summary>
    /// <param name="theAchievement">The achievement to store as unlocked.</param>
    public abstract void SaveUnlockedAchievement(Achievement theAchievement);

    /// <summary>
    /// Stores an achievement and its current progress towards <see cref="Achievement.Goal"/>.
    /// </summary>
    /// <param name="theAchievement">The acievement to store.</param>
    public abstract void SaveAchievementProgress(Achievement theAchievement);
}
