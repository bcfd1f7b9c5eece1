/*
 * Two checks run inside the test process, advancing the engine one Engine.Frame at a time. The
 * first steps the MusicManager's playlist through the end of each track and watches the clip on
 * the shared AudioSource. The second drives AchievementManager progress up to and past a goal and
 * reads the notice from the GUI calls recorded in GUI.Drawn.
 */
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

namespace GameTests
{
    /// <summary>
    /// This collection is shared with DataTests, so xUnit runs these tests one at a time; they all
    /// change static state such as PlayerPrefs.FilePath and Engine.Reset.
    /// </summary>
    [Collection("in-process")]
    public class AudioAndNoticeTests
    {
        static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Frame(); }

        [Fact]
        public void MusicPlaysTheNextTrackWhenOneEndsAndStartsOverAtTheSecond()
        {
            Engine.Reset();
            GameObject go = new GameObject("Music");
            AudioSource source = go.AddComponent<AudioSource>();
            MusicManager music = go.AddComponent<MusicManager>();
            // Track 0 "menu" plays first, and the test expects it to repeat while looping is on:
            // it is still playing after 200 frames.
            music.playlistTracks = new[] { new AudioClip { name = "menu", length = 1 }, new AudioClip { name = "a", length = 1 }, new AudioClip { name = "b", length = 1 } };
            Frames(2);
            Assert.Equal("menu", source.clip.name);
            Frames(200);
            Assert.Equal("menu", source.clip.name);

            // Every wait of 150 frames is expected to outlast a track of length 1. The sequence
            // traced is menu, a, b, then a again: track 0 is played only at the start and never
            // comes back when the list wraps.
            music.setLoopingEnabled(false);
            Frames(150);
            Assert.Equal("a", source.clip.name);
            music.setLoopingEnabled(false);
            Frames(150);
            Assert.Equal("b", source.clip.name);
            music.setLoopingEnabled(false);
            Frames(150);
            Assert.Equal("a", source.clip.name);

            // Index 7 is past the end of the three-track list, and the assertion expects the
            // current clip "a" to stay.
            music.playTrackWithIndex(7);
            Assert.Equal("a", source.clip.name);

            // A one-track playlist: a level's track index and the end of the track both come back to it.
            music.playlistTracks = new[] { new AudioClip { name = "solo", length = 1 } };
            music.playTrackWithIndex(1);
            music.setLoopingEnabled(false);
            Frames(150);
            Assert.Equal("solo", source.clip.name);
            // The source must still be playing after the only track ends, not stopped.
            Assert.True(source.isPlaying);
        }

        [Fact]
        public void ReachingAGoalUnlocksAndShowsTheNotice()
        {
            // A new temp prefs file for each run, so achievements saved by an earlier run cannot
            // already count.
            PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "gametests-" + System.Guid.NewGuid().ToString("N") + ".prefs");
            new Host().Start("Car_Customize");
            Frames(5);
            AchievementManager manager = AchievementManager.Instance;
            // Progress 9 is short of the goal and the tenth point earns achievement 6, worth 30
            // points.
            manager.IncrementProgress((int)AchievementManager.AchievID.ID_DECATHLON, 9);
            Assert.False(manager.GetAchievementById(6).Earned);
            manager.IncrementProgress((int)AchievementManager.AchievID.ID_DECATHLON, 1);
            Assert.True(manager.GetAchievementById(6).Earned);
            Assert.Equal(30, manager.Score);
            Frames(2);
            Assert.Contains(GUI.Drawn, c => c.kind == "Box" && c.text == "Achievement Unlocked");
            Assert.Contains(GUI.Drawn, c => c.kind == "Label" && c.text == "30 Points - Decathlon");
            // 400 more frames are expected to be enough for the notice box to go away.
            Frames(400);
            Assert.DoesNotContain(GUI.Drawn, c => c.text == "Achievement Unlocked");

            // A further point on an achievement that is already earned must not add its 30 points
            // again.
            manager.IncrementProgress((int)AchievementManager.AchievID.ID_DECATHLON, 1);
            manager.IncrementProgress(99, 1); // no such achievement: nothing happens
            Assert.Equal(30, manager.Score);
        }
    }
}
