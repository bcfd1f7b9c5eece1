/*
 * Drives the game's menus end to end: each test feeds HostProcess a text script of frames, clicks,
 * key presses and typed text, then searches the printed output and the saved prefs file. Every
 * test builds a fresh HostProcess and first runs NewProfile so that a saved profile exists. Later
 * scripts on the same host see that profile when they boot again. Main-menu buttons sit 40 pixels
 * apart, starting with the rectangle (0,64,200,40), so clicks at x 100 and y 84, 124, 164, 204,
 * 244 and 284 hit the first to sixth button. The Help and Profiles lists are clicked with the same
 * spacing.
 */
using System.IO;
using Xunit;

namespace GameTests
{
    public class MenuTests
    {
        // Boot, choose the first (empty) profile slot, type a name and press Enter.
        public static string NewProfile(string name) =>
            "frames 400\nclick 100 84\nframes 5\ntype " + name + "\nframes 2\nkey Return\nframes 1\nrelease Return\nframes 30\n";
        /// <summary>
        /// Only waits out the boot; with a profile already saved, the next start goes straight to
        /// that profile's main menu, as the login test checks.
        /// </summary>
        const string Boot = "frames 300\n";
        /// <summary>
        /// Presses and releases the MenuEnter button one frame apart, which activates the selected
        /// menu entry, then gives the next screen 30 frames to appear.
        /// </summary>
        const string MenuEnter = "button MenuEnter\nframes 1\nunbutton MenuEnter\nframes 30\n";

        [Fact]
        public void NewProfileIsSavedWithTruckOneAndTenDollars()
        {
            HostProcess host = new HostProcess();
            string output = host.Run(NewProfile("Alice") + "quit\n");
            Assert.Contains("Welcome Alice !", output);
            // A new profile starts with ten dollars and no levels beaten.
            Assert.Contains("$10  I  Levels beaten: 0", output);
            Assert.Contains("Button (0,64,200,40) Select Level", output);
            string prefs = File.ReadAllText(host.PrefsFile);
            // Prefs lines are tab-separated: a type letter (s for string, i for integer), the key,
            // then the value; slot 0 holds the profile's name and key 0car is set to 1.
            Assert.Contains("s\tmonster_profile0\tAlice", prefs);
            Assert.Contains("i\t0car\t1", prefs);
        }

        [Fact]
        public void BadOrEmptyNameShowsTheWarningAndSavesNothing()
        {
            HostProcess host = new HostProcess();
            // A name the game refuses keeps the player on the name screen with the warning, and
            // nothing is stored under slot 0.
            string output = host.Run(NewProfile("stupidkid") + "quit\n");
            Assert.Contains("Please choose another name.", output);
            Assert.DoesNotContain("Welcome", output);
            Assert.DoesNotContain("monster_profile0", File.ReadAllText(host.PrefsFile));

            // The empty name gets a fresh host, so nothing saved by the first run can affect it.
            output = new HostProcess().Run(NewProfile("") + "quit\n");
            Assert.Contains("Please choose another name.", output);
        }

        [Fact]
        public void NextStartLogsTheLastProfileInAndTheListChoosesAnother()
        {
            HostProcess host = new HostProcess();
            host.Run(NewProfile("Alice") + "quit\n");
            // This second run uses the same prefs file, so boot logs the last profile in directly
            // and the Select Profile screen never shows.
            string output = host.Run(Boot + "quit\n");
            Assert.Contains("Welcome Alice !", output);
            Assert.DoesNotContain("Select Profile", output);

            // Help > Profiles lists the slots; choosing Alice's goes back to her main menu.
            output = host.Run(Boot + "click 100 244\nframes 10\nclick 100 204\nframes 10\nclick 100 84\nframes 30\nquit\n");
            Assert.Contains("Label (40,4,245,50) Select Profile", output);
            int list = output.LastIndexOf("Select Profile");
            // The greeting must appear after the last Select Profile text, which shows that the
            // slot click returned to that profile's main menu.
            Assert.True(list > 0 && output.IndexOf("Welcome Alice !", list) > list);
        }

        [Fact]
        public void MainMenuAnswersKeysAndClicks()
        {
            HostProcess host = new HostProcess();
            host.Run(NewProfile("Alice") + "quit\n");
            string down = "key DownArrow\nframes 1\nrelease DownArrow\nframes 1\n";
            // Starting on the first entry, three DownArrow presses select the fourth, the Settings
            // button at y 204, and its toggle text is what the check finds.
            string output = host.Run(Boot + down + down + down + MenuEnter + "quit\n");
            Assert.Contains("Switch cam perspectives automatically", output);

            output = host.Run(Boot + "click 100 244\nframes 10\nquit\n");
            Assert.Contains("Button (0,64,200,40) Level Details", output);
            Assert.Contains("Label (10,10,200,40) Info", output);
        }

        [Fact]
        public void LevelSelectionPagesAndPlaysUnlockedLevelsOnly()
        {
            HostProcess host = new HostProcess();
            host.Run(NewProfile("Alice") + "quit\n");
            string right = "key RightArrow\nframes 1\nrelease RightArrow\nframes 40\n";
            // The screen command dumps page 1/25; two RightArrow presses reach 3/25, which a new
            // profile has not unlocked, so neither the play button at (900,700) nor the preview at
            // (480,250) loads a scene.
            string output = host.Run(Boot + MenuEnter + "screen\n" + right + right + "click 900 700\nframes 40\nclick 480 250\nframes 60\nquit\n");
            Assert.Contains("Texture (290,150,385,215) [Levels1]", output);
            Assert.Contains("Label (979,125,512,64) 1/25", output);
            Assert.Contains("Label (979,125,512,64) 3/25", output);
            Assert.DoesNotContain("scene: bareBonesLoadingScene", output);

            output = host.Run(Boot + MenuEnter + "click 900 700\nframes 60\nquit\n");
            Assert.Contains("scene: bareBonesLoadingScene", output);
            Assert.Contains("scene: Level1", output);
            Assert.Contains("play: MusicManager playlistTracks1", output);

            output = host.Run(Boot + MenuEnter + "click 480 250\nframes 60\nquit\n"); // a click on the preview plays it too
            Assert.Contains("scene: Level1", output);
        }

        [Fact]
        public void TopFiveShowsTheLevelsSavedEntries()
        {
            HostProcess host = new HostProcess();
            host.Run(NewProfile("Alice") + "quit\n");
            // Appends one Level1 top-five entry in the same prefs format, so the next boot reads
            // it.
            File.AppendAllText(host.PrefsFile, "s\tLevel1_Player1name\tBob\ns\tLevel1_Player1score\t01:05\ni\tLevel1_Player1rank\t1\n");
            string output = host.Run(Boot + MenuEnter + "click 310 385\nframes 10\nquit\n");
            Assert.Contains("Label (370,420,122,35) Bob", output);
            Assert.Contains("Label (625,420,122,35) 01:05", output);
            Assert.Contains("[coins1]", output);
        }

        [Fact]
        public void SettingsAreSavedPerProfileAndApplied()
        {
            HostProcess host = new HostProcess();
            host.Run(NewProfile("Alice") + "quit\n");
            // Opens Settings, switches off the toggle whose rectangle starts at (743.3,259.6) and
            // clicks the slider at x 650; the second boot must show both values again, read back
            // from prefs.
            string output = host.Run(Boot + "click 100 204\nframes 10\nclick 800 272\nframes 5\nclick 650 330\nframes 5\nquit\n");
            Assert.Contains("Toggle[off] (743.3,259.6,174,26)", output);
            output = host.Run(Boot + "click 100 204\nframes 10\nquit\n");
            Assert.Contains("Toggle[off] (743.3,259.6,174,26)", output);
            // The slider value matches the click: (650 − 613.3) / 150 ≈ 0.245, shown as 0.24.
            Assert.Contains("HorizontalSlider (613.3,313.7,150,45) 0.24", output);
        }

        [Fact]
        public void HelpShowsControlsLevelDetailsAchievementsAndCredits()
        {
            HostProcess host = new HostProcess();
            host.Run(NewProfile("Alice") + "quit\n");
            string help = Boot + "click 100 244\nframes 10\n";
            Assert.Contains("[Leveldetails]", host.Run(help + "click 100 84\nframes 10\nquit\n"));
            Assert.Contains("Accelerate", host.Run(help + "click 100 124\nframes 10\nquit\n"));
            Assert.Contains("Betatesting", host.Run(help + "click 100 244\nframes 10\nquit\n"));
        }

        [Fact]
        public void AchievementsWindowListsAllWithTotalsThatLoginsDoNotGrow()
        {
            HostProcess host = new HostProcess();
            host.Run(NewProfile("Alice") + "quit\n");
            // Logging in again (Help > Profiles > Alice) loads the achievements once more.
            string output = host.Run(Boot + "click 100 244\nframes 10\nclick 100 204\nframes 10\nclick 100 84\nframes 30\n"
                + "click 100 244\nframes 10\nclick 100 164\nframes 10\nquit\n");
            // 13 achievements worth 320 points together; both totals must be unchanged after the
            // second login.
            Assert.Contains("Achievement Points: [0 out of 320]", output);
            Assert.Contains("0 of 13 Unlocked", output);
            Assert.Contains("Label (303,498,694,25) Decathlon", output);
            Assert.Contains("Progress: [0 out of 10]", output);
        }

        [Fact]
        public void QualityDebugMenuIsForTheDebugGraphicsProfileOnly()
        {
            // The level camera's QualityManager does its first quality set-up on the first level, and stays on from then.
            string levels = "load Level1\nframes 30\nload Level1\nframes 30\n";
            HostProcess debug = new HostProcess();
            debug.Run(NewProfile("DebugGraphics") + "quit\n");
            // The click at (500,244) falls inside the Set Quality button, which spans x 470–670
            // and y 230–260, and pressing it switches quality to Fastest.
            string output = debug.Run(Boot + levels + "click 500 244\nframes 2\nquit\n");
            Assert.Contains("Button (470,230,200,30) Set Quality: Fastest", output);
            Assert.Contains("quality:Fastest", output);

            HostProcess alice = new HostProcess();
            alice.Run(NewProfile("Alice") + "quit\n");
            // The same two level loads under an ordinary profile name draw no quality button.
            Assert.DoesNotContain("Set Quality", alice.Run(Boot + levels + "quit\n"));
        }

        [Fact]
        public void QuitEndsTheHost()
        {
            HostProcess host = new HostProcess();
            host.Run(NewProfile("Alice") + "quit\n");
            // The sixth button (y 284) ends the host, and the trimmed output must end with quit.
            string output = host.Run(Boot + "click 100 284\nframes 10\nscreen\nquit\n");
            Assert.EndsWith("quit", output.TrimEnd());
        }
    }
}
