/*
 * Plain data for one level: its id, scene and display names, a preview texture, three time strings
 * and its star and muffin counts.
 */
using UnityEngine;

public class LevelInfo {

	public int levelId;							// used in game .. as current level id
												// nex livescores => lvlid to update

	public string gameLevelSceneName;		// Actual level name
	public string levelDisplayName;			// Level name that's usually displayed in the level selection

	public Texture2D levelPreviewImage = null;	// Navigator screenshot

	/// <summary>
	/// The time strings start empty rather than null, so they can be read before being set.
	/// </summary>
	public string nex_time1_string = string.Empty;
	public string nex_time2_string = string.Empty;
    public string nex_time3_string = string.Empty;

	public int amountOfCollectibleStarsInLevel = 3;
	public int amountOfCollectibleMuffinsInLevel = 3;

}
