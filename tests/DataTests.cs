/*
 * In-process checks of saved data: the default car settings that Blackbox writes for a new
 * profile, the PlayerPrefsEvolved file store, and the level list. FreshPrefs points PlayerPrefs at
 * a new temp file and turns file storage off, so a test that calls it starts with no saved keys.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace GameTests
{
    [Collection("in-process")]
    public class DataTests
    {
        static void FreshPrefs()
        {
            PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "gametests-" + System.Guid.NewGuid().ToString("N") + ".prefs");
            PlayerPrefsEvolved.UsesStorageInFile = false;
        }

        [Fact]
        public void NewProfileDefaultsReadBackAsWritten()
        {
            FreshPrefs();
            // For a new profile the test expects body 7, flames 125, flag 0, numbers -1 (the same
            // value in the carnumbers field), and colortemp1 9.
            Blackbox.chosenPlayerProfile = new PlayerProfile { uniqueIndexId = 3 };
            Blackbox.setInitSettingsForChosenProfile();
            Assert.Equal(7, Blackbox.getChosenCarBody());
            Assert.Equal(125, Blackbox.getChosenCarFlames());
            Assert.Equal(0, Blackbox.getChosenCarNationalFlag());
            Assert.Equal(-1, Blackbox.getChosenCarNumbers());
            Assert.Equal(-1, Blackbox.carnumbers);
            Assert.Equal(9, Blackbox.colortemp1);

            // Values stored before a second init must survive it: quality 3 reads back as 3f and
            // numbers as 12.
            Blackbox.setUniQualitySetting(3);
            Blackbox.setChosenCarNumbers(12);
            Blackbox.setInitSettingsForChosenProfile();
            Assert.Equal(3f, Blackbox.gameSettingsQualitySetting);
            Assert.Equal(12, Blackbox.carnumbers);
        }

        [Fact]
        public void FileStorageSavesAndLoadsTheThreeKindsAndCallsBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "gametests-" + System.Guid.NewGuid().ToString("N") + ".store");
            try
            {
                PlayerPrefsEvolved.UsesStorageInFile = true;
                // The first load has no callback target, and the GUID-named file does not exist
                // yet.
                PlayerPrefsEvolved.loadFileStorage(file, "OnLoaded", null);
                // The same key is given an int and a float, and both read back at the end (250 and
                // 0.5). So each kind is stored under its own key.
                PlayerPrefsEvolved.SetInt("money", 250);
                PlayerPrefsEvolved.SetFloat("money", 0.5f);
                // A tab in the key and a newline in the value must come back unchanged.
                PlayerPrefsEvolved.SetString("name\twith tab", "Ann\nB");
                PlayerPrefsEvolved.Save();
                // After DeleteAll the int reads 0, so the values asserted later can only come from
                // the file.
                PlayerPrefsEvolved.DeleteAll();
                Assert.Equal(0, PlayerPrefsEvolved.GetInt("money"));

                Engine.Reset();
                GameObject target = new GameObject("Loader");
                Receiver receiver = target.AddComponent<Receiver>();
                // The callback is checked right after the call, with no frames in between, so the
                // named method must be called during the load itself.
                PlayerPrefsEvolved.loadFileStorage(file, "OnLoaded", target);
                Assert.True(receiver.called);
                Assert.Equal(250, PlayerPrefsEvolved.GetInt("money"));
                Assert.Equal(0.5f, PlayerPrefsEvolved.GetFloat("money"));
                Assert.Equal("Ann\nB", PlayerPrefsEvolved.GetString("name\twith tab"));
                // While file storage is on, these values must not reach PlayerPrefs.
                Assert.False(PlayerPrefs.HasKey("money"));
            }
            finally
            {
                // Runs even when an assertion fails: the static flag is reset and the temp file is
                // removed.
                PlayerPrefsEvolved.UsesStorageInFile = false;
                File.Delete(file);
            }
        }

        /// <summary>
        /// Its method name matches the string "OnLoaded" passed to loadFileStorage.
        /// </summary>
        public class Receiver : MonoBehaviour
        {
            public bool called;
            public void OnLoaded() { called = true; }
        }

        [Fact]
        public void LevelListHasTwentyFiveLevelsAndTheDemoCutsItToFive()
        {
            // The static flag and list are cleared so that initializeLevelList builds the list
            // again in this test.
            Blackbox.initializedLevelList = false;
            Blackbox.LevelInfoList.Clear();
            Blackbox.initializeLevelList();
            Assert.Equal(25, Blackbox.LevelInfoList.Count);
            System.Collections.Generic.HashSet<string> scenes = new System.Collections.Generic.HashSet<string>();
            foreach (LevelInfo info in Blackbox.LevelInfoList) scenes.Add(info.gameLevelSceneName);
            // The list has 25 entries and the set holds Level1 to Level25, so each scene appears
            // exactly once.
            for (int i = 1; i <= 25; i++) Assert.Contains("Level" + i, scenes);

            Blackbox.initializedLevelList = false;
            Blackbox.LevelInfoList.Clear();
            // The finally block puts both flags back before the count is checked, so a failing
            // assertion cannot leave demo mode on for the other tests.
            Blackbox.isDemoMode = Blackbox.onlyFirstFewLevels = true;
            try { Blackbox.initializeLevelList(); }
            finally { Blackbox.isDemoMode = Blackbox.onlyFirstFewLevels = false; }
            Assert.Equal(5, Blackbox.LevelInfoList.Count);
        }
    }
}
