using UnityEngine;
using System;
using System.Collections;
using System.Xml.Serialization;
using LitJson;

#if (UNITY_STANDALONE && STANDALONEFB) || (UNITY_STANDALONE_WIN && (!((!STANDALONEFB) || (STANDALONEFB)) || ((!((!STANDALONEGP) || (STANDALONEGP)) && !STANDALONEKSO)) || (!STANDALONEGP))) || (UNITY_EDITOR_WIN && (!UNITY_EDITOR_OSX && !UNITY_STANDALONE_OSX))
#else
using System.Security.Cryptography;
#endif

public class JSONDataHandler : MonoBehaviour {

	public JSONDataHandler() { }

	public LeaderboardEntry[] processIncomingTimesLeaderboardJSONData(string jsonString, bool alsoCompareEntryDate) {

		JsonData jsonData = JsonMapper.ToObject(jsonString);
		if(jsonData == null || ((IDictionary)jsonData)["leaderboardEntries"] == null || jsonData["leaderboardEntries"].Count < 1) {
			jsonData = null;
			return null;
		}

		int entryAmount = jsonData["leaderboardEntries"].Count;
		LeaderboardEntry[] leaderboardEntries = null;
		leaderboardEntries = new LeaderboardEntry[entryAmount];

		string myEntryDateString = string.Empty;
		if(alsoCompareEntryDate) {
			// Store date to identify player's entry in the leaderboard
			if(((IDictionary)jsonData)["myEntryDate"] != null) {
				myEntryDateString = (string)jsonData["myEntryDate"];
			}
		}

		for(int i=0; i<jsonData["leaderboardEntries"].Count; i++) {
			LeaderboardEntry leaderboardEntry = new LeaderboardEntry();

			if(((IDictionary)jsonData["leaderboardEntries"][i])["rank"] != null) {
				leaderboardEntry.rank = (string)jsonData["leaderboardEntries"][i]["rank"];

				if(((IDictionary)jsonData["leaderboardEntries"][i])["playerName"] != null) {
					leaderboardEntry.playerName = (string)jsonData["leaderboardEntries"][i]["playerName"];
					leaderboardEntry.country = string.Empty;

					if(((IDictionary)jsonData["leaderboardEntries"][i])["country"] != null) {
						leaderboardEntry.country = (string)jsonData["leaderboardEntries"][i]["country"];
					}
					if(((IDictionary)jsonData["leaderboardEntries"][i])["time"] != null) {
						leaderboardEntry.time = (string)jsonData["leaderboardEntries"][i]["time"];
					}


					if(alsoCompareEntryDate) {
						if(((IDictionary)jsonData["leaderboardEntries"][i])["date"] != null) {
							leaderboardEntry.date = (string)jsonData["leaderboardEntries"][i]["date"];

							// compare date with whatever was returned by "myEntryDate"
							// to check if this entry is the current entry attempt of this player
							if(myEntryDateString == leaderboardEntry.date) {
								leaderboardEntry.isCurrentEntryByPlayer = true;
								Blackbox.rankOfCurrentTimeSubmission = int.Parse(leaderboardEntry.rank);
							}

						}
					}

				}
			}
			leaderboardEntries[i] = leaderboardEntry;
		}


		jsonData = null;
		return leaderboardEntries;

	} // end of processIncomingTimesLeaderboardJSONData


	public LeaderboardEntry[] processIncomingScoresLeaderboardJSONData(string jsonString, bool alsoCompareEntryDate) {

		JsonData jsonData = JsonMapper.ToObject(jsonString);
		if(jsonData == null || ((IDictionary)jsonData)["leaderboardEntries"] == null || jsonData["leaderboardEntries"].Count < 1) {
			jsonData = null;
			return null;
		}



		int entryAmount = jsonData["leaderboardEntries"].Count;
		LeaderboardEntry[] leaderboardEntries = null;
		leaderboardEntries = new LeaderboardEntry[entryAmount];

		string myEntryDateString = string.Empty;
		if(alsoCompareEntryDate) {
			// Store date to identify player's entry in the leaderboard
			if(((IDictionary)jsonData)["myEntryDate"] != null) {
				myEntryDateString = (string)jsonData["myEntryDate"];
			}
		}

		for(int i=0; i<jsonData["leaderboardEntries"].Count; i++) {
			LeaderboardEntry leaderboardEntry = new LeaderboardEntry();

			if(((IDictionary)jsonData["leaderboardEntries"][i])["rank"] != null) {
				leaderboardEntry.rank = (string)jsonData["leaderboardEntries"][i]["rank"];

				if(((IDictionary)jsonData["leaderboardEntries"][i])["playerName"] != null) {
					leaderboardEntry.playerName = (string)jsonData["leaderboardEntries"][i]["playerName"];
					leaderboardEntry.country = string.Empty;

					if(((IDictionary)jsonData["leaderboardEntries"][i])["country"] != null) {
						leaderboardEntry.country = (string)jsonData["leaderboardEntries"][i]["country"];
					}
					if(((IDictionary)jsonData["leaderboardEntries"][i])["score"] != null) {
						leaderboardEntry.score = (string)jsonData["leaderboardEntries"][i]["score"];
					}

					if(alsoCompareEntryDate) {
						if(((IDictionary)jsonData["leaderboardEntries"][i])["date"] != null) {
							leaderboardEntry.date = (string)jsonData["leaderboardEntries"][i]["date"];




							// compare date with whatever was returned by "myEntryDate"
							// to check if this entry is the current entry attempt of this player
							if(myEntryDateString == leaderboardEntry.date) {
								leaderboardEntry.isCurrentEntryByPlayer = true;
								Blackbox.rankOfCurrentScoreSubmission = int.Parse(leaderboardEntry.rank);
							}

						}
					}

				}
			}
			leaderboardEntries[i] = leaderboardEntry;
		}


		jsonData = null;
		return leaderboardEntries;

	} // end of processIncomingScoresLeaderboardJSONData

} // end of main class

public class LeaderboardEntry {
	public bool isCurrentEntryByPlayer = false;
	public string rank = string.Empty;
	public string playerName = string.Empty;
	public string country = string.Empty;
	public string time = string.Empty;
	public string date = string.Empty;
	public string score = string.Empty;
}
