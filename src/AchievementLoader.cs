using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Achievement Loader abstract class.
/// 
/// Example implementations: loading from a local xml file, loading from a web service.
/// 
/// Be sure to assign your class that implements this in the <see cref="AchievementManager"/>.
/// </summary>
public abstract class AchievementLoader : MonoBehaviour
{
    #region Abstract Methods

    /// <summary>
    /// <para>Loads the achievements and generates a list of <see cref="Achievement"/> objects.</para>
    /// </summary>
    public abstract List<Achievement> LoadAchievementsFromDatasource();

    #endregion
}
