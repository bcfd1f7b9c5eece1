/*
 * Holds a player's index id and name, with the name defaulting to empty.
 */
using UnityEngine;

public class PlayerProfile {

	public int uniqueIndexId;
	public string playerName = string.Empty;

}
