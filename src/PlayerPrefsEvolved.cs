/*
 * Static wrappers around Unity's PlayerPrefs that keep ints, floats and strings in three in-memory
 * dictionaries instead when UsesStorageInFile is true. Every call checks that flag when it runs,
 * so changing the flag switches backends without copying any values, and data written in one mode
 * can't be seen from the other. In dictionary mode Save hands off to SaveFileStorage. Otherwise it
 * calls PlayerPrefs.Save unless forceNotSavingToPlayerPrefs is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerPrefsEvolved : MonoBehaviour {

	// some platforms such as C# webplayer or PNaCL don't support PlayerPrefs and results in a crash
	// if UsesStorageInFile is set to true, information will be kept in the file storage dictionaries and forceNotSavingToPlayerPrefs becomes irrelevant
	// a calle on game load is neccessary then (FacebookBridge currently)
	//
	// if UsesStorageInFile is false, PlayerPreferences will be used, but setting forceNotSavingToPlayerPrefs to true will prevent saving
	public static bool UsesStorageInFile = false;
	public static bool forceNotSavingToPlayerPrefs = false;



	/// <summary>
	/// Each type has its own dictionary, so one key can hold an int, a float and a string at the
	/// same time, and each getter looks only in the dictionary for its own type.
	/// </summary>
	private static Dictionary<string, int> IntStorage = new Dictionary<string, int>();
	private static Dictionary<string, float> FloatStorage = new Dictionary<string, float>();
	private static Dictionary<string, string> StringStorage = new Dictionary<string, string>();
	private static string dataPathWithFileName = string.Empty;

	public PlayerPrefsEvolved() { }

	
	// some forwarders

	public static void SetInt(string key, int value) {
		if(UsesStorageInFile) {
			// Overwrite the key if it is present and add it otherwise, so setting a key twice
			// keeps the last value.
			if(IntStorage.ContainsKey(key)) {
				IntStorage[key] = value;
			} else {
				IntStorage.Add(key, value);
			}
		} else {
			PlayerPrefs.SetInt(key, value);
		}
	}

	public static int GetInt(string key, int defaultValue) {
		if(UsesStorageInFile) {
			if(IntStorage.ContainsKey(key)) {
				return IntStorage[key];
			}
			return defaultValue;
		}
		// In PlayerPrefs mode a null key returns 0, not defaultValue, so GetInt(null, 5) gives 0.
		if(key == null) {
			return 0;
		}
		return PlayerPrefs.GetInt(key, defaultValue);
	}
	
	public static int GetInt(string key) {
		if(UsesStorageInFile) {
			if(IntStorage.ContainsKey(key)) {
				return IntStorage[key];
			}
			return 0;
		}
		// A null or unknown key gives 0 here without reaching PlayerPrefs.GetInt.
		if(key != null && PlayerPrefs.HasKey(key)) {
			return PlayerPrefs.GetInt(key);
		}
		return 0;
	}

	public static void SetFloat(string key, float value) {
		if(UsesStorageInFile) {
			if(FloatStorage.ContainsKey(key)) {
				FloatStorage[key] = value;
			} else {
				FloatStorage.Add(key, value);
			}
		} else {
			PlayerPrefs.SetFloat(key, value);
		}


	}

	public static float GetFloat(string key, float defaultValue) {
		if(UsesStorageInFile) {
			if(FloatStorage.ContainsKey(key)) {
				return FloatStorage[key];
			}
			return defaultValue;
		}
		
		return PlayerPrefs.GetFloat(key, defaultValue);
	}

	public static float GetFloat(string key) {
		if(UsesStorageInFile) {
			if(FloatStorage.ContainsKey(key)) {
				return FloatStorage[key];
			}
			return 0.0f;
		}
		return PlayerPrefs.GetFloat(key);
	}

	public static void SetString(string key, string value) {
		if(UsesStorageInFile) {
			if(StringStorage.ContainsKey(key)) {
				StringStorage[key] = value;
			} else {
				StringStorage.Add(key, value);
			}
		} else {
			PlayerPrefs.SetString(key, value);
		}
	}

	public static string GetString(string key, string defaultValue) {
		if(UsesStorageInFile) {
			if(StringStorage.ContainsKey(key)) {
				return StringStorage[key];
			}
			return defaultValue;
		}
		
		return PlayerPrefs.GetString(key, defaultValue);
	}

	public static string GetString(string key) {
		if(UsesStorageInFile) {
			if(StringStorage.ContainsKey(key)) {
				return StringStorage[key];
			}
			// In dictionary mode a missing string reads as empty.
			return string.Empty;
		}
		return PlayerPrefs.GetString(key);
	}
	
	public static bool HasKey(string key) {
		if(UsesStorageInFile) {
			// Returns true if the key is in any of the three type dictionaries, so it doesn't say
			// which getter will find the key.
			if(IntStorage.ContainsKey(key) || FloatStorage.ContainsKey(key) || StringStorage.ContainsKey(key)) {
				return true;
			}
			return false;
		}
		return PlayerPrefs.HasKey(key);
	}
	
	public static void DeleteKey(string key) {
		if(UsesStorageInFile) {
			// Remove returns false for an absent key, so the key is cleared from all three
			// dictionaries whichever type holds it.
			IntStorage.Remove(key);
			FloatStorage.Remove(key);
			StringStorage.Remove(key);
		} else {
			PlayerPrefs.DeleteKey(key);
		}
		
	}
	
	public static void DeleteAll() {
		if(UsesStorageInFile) {
			IntStorage.Clear();
			FloatStorage.Clear();
			StringStorage.Clear();
		} else {
			PlayerPrefs.DeleteAll();
		}
	}
	

	public static void Save() {
		if(UsesStorageInFile) {
			SaveFileStorage();
		} else {
			// With this flag set, the Set calls still write to PlayerPrefs, but Save only logs a
			// message and skips PlayerPrefs.Save.
			if(forceNotSavingToPlayerPrefs) {
				Debug.Log("no saving for NaCL deploy implemented yet");
			} else {
				PlayerPrefs.Save();
			}
		}
	}

	/// <summary>
	/// Runs the same Save path, with the same flag checks.
	/// </summary>
	public static void OnApplicationQuit() {
		Save();
	}
	
	//
	// load and save of file storage
	//
	public static void loadFileStorage(string paramDataPathWithFileName, string callbackFNName, GameObject callbackFNTarget) {
		// The file holds a line per value: its type (i, f or s), the key and the value, separated by tabs.
		dataPathWithFileName = paramDataPathWithFileName;
		IntStorage.Clear();
		FloatStorage.Clear();
		StringStorage.Clear();
		if(System.IO.File.Exists(dataPathWithFileName)) {
			foreach(string line in System.IO.File.ReadAllLines(dataPathWithFileName)) {
				string[] parts = line.Split('\t');
				if(parts.Length != 3) {
					continue;
				}
				string key = System.Uri.UnescapeDataString(parts[1]);
				string value = System.Uri.UnescapeDataString(parts[2]);
				if(parts[0] == "i") {
					IntStorage[key] = int.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
				} else if(parts[0] == "f") {
					FloatStorage[key] = float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
				} else {
					StringStorage[key] = value;
				}
			}
		}
		if(callbackFNTarget != null) {
			callbackFNTarget.SendMessage(callbackFNName, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private static void SaveFileStorage() {
		if(dataPathWithFileName == string.Empty) {
			return;
		}
		List<string> lines = new List<string>();
		foreach(KeyValuePair<string, int> kv in IntStorage) {
			lines.Add("i\t" + System.Uri.EscapeDataString(kv.Key) + "\t" + kv.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
		foreach(KeyValuePair<string, float> kv in FloatStorage) {
			lines.Add("f\t" + System.Uri.EscapeDataString(kv.Key) + "\t" + kv.Value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
		}
		foreach(KeyValuePair<string, string> kv in StringStorage) {
			lines.Add("s\t" + System.Uri.EscapeDataString(kv.Key) + "\t" + System.Uri.EscapeDataString(kv.Value));
		}
		System.IO.File.WriteAllLines(dataPathWithFileName, lines.ToArray());
	}

} // end of PlayerPrefsEvolved
