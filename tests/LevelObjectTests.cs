// The level's jobs G8-G13, G16 and G18 run through the host as the player plays them: a new profile, Select Level,
// PLAY on Level 1, then the truck touches the level's objects (pickups, bonus, finish, water, switches) or drives.
// The G16 and G18 objects that the host's level does not hold are built and run in process (LevelObjectPartsTests).
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using Server = ScoreServer.ScoreServer;

namespace GameTests
{
    /// <summary>
    /// Each test starts a fresh host process through HostProcess, and each process gets its own
    /// temporary prefs file, so no test sees another's save data. The string that Run returns is
    /// the host's standard output followed by its standard error. The assertions search that text
    /// for the exact lines that the host's get, show, play, scene and draw commands print.
    /// </summary>
    public class LevelObjectTests
    {
        // Profile "Tester", main menu, Select Level, PLAY on Level 1; the countdown is over (GO) at the end.
        const string Play = "frames 400\nclick 100 84\nframes 5\ntype Tester\nframes 2\nkey Return\nframes 1\nrelease Return\nframes 30\n" +
            "click 100 84\nframes 40\nclick 900 690\nframes 360\n";
        // The level lasts 10 s at least before the finish counts.
        const string Finish = "frames 200\ntouch main_car_1(Clone) EndofControl\nframes 30\n";

        /// <summary>
        /// Builds the script step that makes the truck touch the named object. It then runs two
        /// frames before whatever command the test appends next.
        /// </summary>
        static string Touch(string what) { return "touch main_car_1(Clone) " + what + "\nframes 2\n"; }
        /// <summary>
        /// Returns the value of the first "get: member = value" line, trimmed. The member is
        /// escaped, so its dots match literally, and (.*) stops at the end of the line. If no line
        /// matches, the failed Match yields an empty group value, so the result is "" and no
        /// exception is thrown.
        /// </summary>
        static string Get(string output, string member) { return Regex.Match(output, "get: " + Regex.Escape(member) + " = (.*)").Groups[1].Value.Trim(); }
        /// <summary>
        /// Returns every printed value for the member in output order, one per executed get
        /// command, so tests can compare whole sequences. In G8, for example, two gets give {"10",
        /// "110"}.
        /// </summary>
        static string[] Gets(string output, string member) { MatchCollection m = Regex.Matches(output, "get: " + Regex.Escape(member) + " = (.*)"); string[] v = new string[m.Count]; for (int i = 0; i < v.Length; i++) v[i] = m[i].Groups[1].Value.Trim(); return v; }
        /// <summary>
        /// Parses the z of the nth "show: name pos=(x, y, z)" line, counting from 0. x is matched
        /// but not captured, so group 2 is z. Lines such as "show: no object name" lack pos= and
        /// are not counted. Fewer matches than nth + 1 makes the indexer throw.
        /// </summary>
        static float Z(string output, string name, int nth) { return float.Parse(Regex.Matches(output, "show: " + Regex.Escape(name) + @" pos=\([-\d.]+, ([-\d.]+), ([-\d.]+)\)")[nth].Groups[2].Value, CultureInfo.InvariantCulture); }
        /// <summary>
        /// Same as Z, but it takes group 1, the y coordinate. Invariant culture is needed because
        /// the host prints '.' as the decimal point.
        /// </summary>
        static float Y(string output, string name, int nth) { return float.Parse(Regex.Matches(output, "show: " + Regex.Escape(name) + @" pos=\([-\d.]+, ([-\d.]+), ([-\d.]+)\)")[nth].Groups[1].Value, CultureInfo.InvariantCulture); }
        /// <summary>
        /// Reads the prefs file that the host wrote through GAME_PREFS. The assertions look for
        /// "key&lt;TAB&gt;value" text in it.
        /// </summary>
        static string Prefs(HostProcess host) { return File.ReadAllText(host.PrefsFile); }

        [Fact]
        public void G4_TheRocketPickupLiftsTheTruckAndBurnsOut()
        {
            // Reads the rocket's value three times: after the touch's two frames, then 20 frames
            // later (followed by a show of the truck), then 200 frames after that.
            string output = new HostProcess().Run(Play + Touch("Power_Booster1") + "get Blackbox.uni_powerExplosion\nframes 20\n"
                + "get Blackbox.uni_powerExplosion\nshow main_car_1(Clone)\nframes 200\nget Blackbox.uni_powerExplosion\nquit\n");
            // power[0], power[1] and power[2] are the three readings in script order.
            string[] power = Gets(output, "Blackbox.uni_powerExplosion");
            // The value must fall between the first and second reading.
            Assert.True(float.Parse(power[0], CultureInfo.InvariantCulture) > float.Parse(power[1], CultureInfo.InvariantCulture));
            // After about 22 frames the value must still be above 1.
            Assert.True(float.Parse(power[1], CultureInfo.InvariantCulture) > 1f);
            // After 200 more frames it must be below 1.
            Assert.True(float.Parse(power[2], CultureInfo.InvariantCulture) < 1f);
            // The prefix requires x = 0.0 and a y that prints as 4.something.
            Assert.Contains("show: main_car_1(Clone) pos=(0.0, 4.", output);
        }

        [Fact]
        public void G8_TwoDollarPickupsAddUp_AndTheMoneyIsBankedWithTheGoldBonus()
        {
            // The host is kept in a variable so that Prefs can read its prefs file after Run
            // returns.
            HostProcess host = new HostProcess();
            // The small pickup is touched first and the value read, then the large pickup and
            // another read. The extra 250 frames plus Finish's own 200 frames put the finish past
            // the level's minimum time.
            string output = host.Run(Play + Touch("DollarSmall") + "get Blackbox.gameplayDollarPower\n" + Touch("DollarLarge") + "get Blackbox.gameplayDollarPower\nframes 250\n" + Finish + "quit\n");
            // The small pickup gives 10, and the large one adds 100, giving 110.
            Assert.Equal(new[] { "10", "110" }, Gets(output, "Blackbox.gameplayDollarPower"));
            // The HUD label at (612,552) shows the running total.
            Assert.Contains("Label (612,552,100,100) 110", output);
            Assert.Contains("You earned $110", output);
            Assert.Contains("Bonus $300", output);
            Assert.Contains("0Dollar\t420", Prefs(host)); // $10 of the new profile + 110 + 300
            Assert.Equal(3, Regex.Matches(output, "play: One shot audio sound123\n").Count); // the countdown's beeps
            Assert.Contains("play: One shot audio sound\n", output); // a pickup's
            Assert.DoesNotContain("exception:", output);
        }

        [Fact]
        public void G9_StarAndMuffin_ShowInTheHud_AreSavedAtTheFinish_AndShowInLevelSelection()
        {
            // After Finish, these clicks must end in the Car_Customize scene, as asserted below.
            // There the level list draws the same star and muffin textures at 25x25.
            string output = new HostProcess().Run(Play + Touch("Star") + Touch("Muffin") + Finish +
                "click 900 144\nframes 60\nclick 100 84\nframes 40\nquit\n");
            // The HUD draws the collected star and muffin filled at 40x40.
            Assert.Contains("Texture (10,55,40,40) [starHudStarFilledTexture]", output);
            Assert.Contains("Texture (10,95,40,40) [muffinHudMuffinFilledTexture]", output);
            // The next star slot, at x 55, stays empty because only one star was taken.
            Assert.Contains("Texture (55,55,40,40) [starHudStarEmptyTexture]", output);
            Assert.Contains("scene: Car_Customize", output);
            Assert.Contains("Texture (300,150,25,25) [starHudStarFilledTexture]", output);
            Assert.Contains("Texture (300,175,25,25) [muffinHudMuffinFilledTexture]", output);
            Assert.Contains("Texture (330,175,25,25) [muffinHudMuffinEmptyTexture]", output);
            // The $10 of a new profile plus the $300 gold bonus gives $310, and the one finish
            // counts as one level beaten.
            Assert.Contains("$310  I  Levels beaten: 1", output);
        }

        [Fact]
        public void G9_AStarIsSavedWhenCollected_AMuffinOnlyAtTheFinish()
        {
            HostProcess host = new HostProcess();
            // The script quits with no finish, so the prefs show only what is saved at the moment
            // of pickup.
            host.Run(Play + Touch("Star") + Touch("Muffin") + "quit\n");
            string prefs = Prefs(host);
            // The star's entry is already saved.
            Assert.Contains("0levelId0starIndex0\t1", prefs);
            // The muffin's entry is not.
            Assert.DoesNotContain("muffinIndex0Collected\t1", prefs);
        }

        [Fact]
        public void G9_AStarsAndAMuffinsRingsGrowAndGo_ThenThePickupsGo()
        {
            // The shows come 30 frames after the muffin touch. Each "no object" line means the
            // object is gone by then.
            string output = new HostProcess().Run(Play + Touch("Star") + Touch("Muffin") + "frames 30\nshow ring(Clone)\nshow Star\nshow Muffin\nquit\n");
            Assert.Contains("show: no object ring(Clone)", output); // grown past 80 in a quarter second, not left standing
            Assert.Contains("show: no object Star", output);
            Assert.Contains("show: no object Muffin", output);
        }

        [Fact]
        public void G10_TheOneMinuteBonusTakesAMinuteOffTheClock_Once()
        {
            // Reads the minutes three times: before any bonus, after the first touch, and after a
            // second touch of the same bonus.
            string output = new HostProcess().Run(Play + "get EndofControl.gametimemintes\n" + Touch("Bonus") + "get EndofControl.gametimemintes\nshow minbonus(Clone)\n" +
                Touch("Bonus") + "get EndofControl.gametimemintes\nquit\n");
            // 0 becomes -1 on the first touch, and the second touch changes nothing, so the bonus
            // counts once.
            Assert.Equal(new[] { "0", "-1", "-1" }, Gets(output, "EndofControl.gametimemintes"));
            // The HUD clock prints the minutes after a leading "0" even when they are negative,
            // which gives "0-1".
            Assert.Matches(@"Label \(69.1,25,83,32\) 0-1:0\d", output);
            Assert.Contains("show: minbonus(Clone)", output); // the HUD's "+1 minute"
        }

        [Fact]
        public void G11_TheClockRunsFromGo_AndTheMedalsGoAsTheirTimesPass()
        {
            // The screen command prints a "screen: Level1" line, which marks the moment right
            // after GO. The 700 frames that follow let the first medal's time pass.
            string output = new HostProcess().Run(Play + "screen\nframes 700\nquit\n");
            // LastIndexOf picks that marker. before holds everything drawn up to it, and after
            // holds the marker and all later output. If no marker is printed, Substring throws.
            string before = output.Substring(0, output.LastIndexOf("screen: Level1")), after = output.Substring(output.LastIndexOf("screen: Level1"));
            // Before the marker, the clock is still under 10 s, and the first medal icon and its
            // 0:16 limit are drawn.
            Assert.Matches(@"Label \(69.1,25,83,32\) 00:0\d", before);
            Assert.Contains("Label (19.1,10,123,62) Score:", before);
            Assert.Contains("Label (237.1,-10,130,65) [coins1]", before);
            Assert.Contains("Label (253.1,35,500,500) 0:16", before);
            // After the marker, the clock has reached 17 to 29 s. The first medal and its time are
            // gone, and the second medal icon is drawn at x 176.1.
            Assert.Matches(@"Label \(69.1,25,83,32\) 00:(1[7-9]|2\d)", after);
            Assert.DoesNotContain("[coins1]", after);
            Assert.DoesNotContain("0:16", after);
            Assert.Contains("Label (176.1,-10,130,65) [coins2]", after);
        }

        [Fact]
        public void G12_AFinishWithGold_ShowsResults_SavesTopFive_UnlocksTheNextLevel_AndGoesOnToIt()
        {
            HostProcess host = new HostProcess();
            // A show and a click follow the finish. The click must lead to Level3, as the scene
            // assertion below requires.
            string output = host.Run(Play + Finish + "show obj(Clone)\nclick 900 84\nframes 30\nquit\n");
            Assert.Contains("Label (115,475,310,100) [coins1]", output);
            Assert.Single(Regex.Matches(output, "play: FinalEffects fireworks")); // and its effect
            Assert.Contains("show: obj(Clone)", output);
            Assert.Contains("Bonus $300", output);
            Assert.Contains("Label (70,225,127,40) Tester", output);
            Assert.Contains("20 Points - Trophy's Podium", output);
            // The score request carries the level's table, a numeric score and the profile name.
            Assert.Matches(@"request: GET http://www.game-backend.example/php/mth/Levels.php\?myform_table=Level1&myform_score=\d+&myform_name=Tester", output);
            // %7C is the URL encoding of '|', so com2 holds "Tester|0|1|...".
            Assert.Contains("myform_table=scEntry&com2=Tester%7C0%7C1%7C", output);
            // With the default server setting, nothing answers the request, so the result screen
            // reports no connection. The test below starts a real ScoreServer and sees the
            // opposite.
            Assert.Contains("No Internet Connection....!!", output);
            Assert.Contains("Button (824,64,200,40) Next Level", output);
            Assert.Contains("scene: Level3", output);
            string prefs = Prefs(host);
            Assert.Contains("0numberOfLevelsBeaten\t1", prefs);
            Assert.Contains("0_Level30\t1", prefs);
            Assert.Contains("0levelId0goldMedal\t1", prefs); // level 1 (id 0) keeps its gold
            Assert.Matches(@"Level1_Player1\t\d", prefs);
            Assert.Contains("Level1_Player1name\tTester", prefs);
        }

        [Fact]
        public void G12_AFinishPastTheBronzeTime_EarnsNothing_UnlocksNothing_AndOffersRestart()
        {
            HostProcess host = new HostProcess();
            // 6300 frames of waiting put the finish past the bronze time before Finish runs.
            string output = host.Run(Play + "frames 6300\n" + Finish + "click 900 84\nframes 30\nquit\n");
            Assert.Contains("You earned $0", output);
            Assert.Contains("[LevelAccomplished1]", output);
            Assert.Contains("Button (824,64,200,40) Restart", output);
            Assert.DoesNotContain("Next Level", output);
            // The first load is the entry from the menu. The second comes from the Restart button
            // that the click presses.
            Assert.Equal(2, Regex.Matches(output, "scene: Level1").Count);
            // No level is counted as beaten.
            Assert.DoesNotContain("numberOfLevelsBeaten\t1", Prefs(host));
        }

        [Fact]
        public void G12_TheFinishCountsOnlyAfterTheLevelsTenthSecond()
        {
            // The first touch comes right at GO, before the tenth second. The get only marks where
            // that early part of the output ends, and Finish then touches the end again after 200
            // frames.
            string output = new HostProcess().Run(Play + "touch main_car_1(Clone) EndofControl\nframes 30\nget EndofControl.endofcontrol\n" + Finish + "quit\n");
            // IndexOf finds the marker left by the get command.
            string early = output.Substring(0, output.IndexOf("get: EndofControl"));
            Assert.DoesNotContain("You earned", early);
            Assert.DoesNotContain("request: GET http://www.game-backend.example", early);
            // Only the later touch produces a result screen.
            Assert.Contains("You earned $0", output.Substring(early.Length));
        }

        [Fact]
        public void G12_TheTopFivePutsAFasterFinishAboveAnEarlierSlowerOne()
        {
            HostProcess host = new HostProcess();
            // The first finish comes 500 frames after GO, then the click and 560 frames lead to a
            // second finish. The asserts expect the later run to be the faster one.
            host.Run(Play + "frames 500\ntouch main_car_1(Clone) EndofControl\nframes 30\nclick 900 124\nframes 560\ntouch main_car_1(Clone) EndofControl\nframes 30\nquit\n");
            string prefs = Prefs(host);
            // The faster 00:06 takes slot 1.
            Assert.Contains("Level1_Player1score\t00:06", prefs);
            // The earlier 00:12 moves down to slot 2, still under the same name.
            Assert.Contains("Level1_Player2score\t00:12", prefs);
            Assert.Contains("Level1_Player2name\tTester", prefs);
        }

        [Fact]
        public void G12_TheTimeAndScoreGoToTheServer_AndItsBoardsShow()
        {
            // Binding port 0 makes the operating system choose a free loopback port. The listener
            // is stopped right away so that the ScoreServer can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Server server = new Server(port, null);
            server.Start();
            // The finally block stops the server even when an assertion throws.
            try
            {
                // The object initializer replaces the default Server, so the host's GAME_SERVER
                // points at the local ScoreServer.
                string output = new HostProcess { Server = "http://127.0.0.1:" + port }.Run(Play + Finish + "frames 30\nquit\n");
                // With a server answering, the board's rank is shown and no connection error
                // appears.
                Assert.Contains("Ranked as 1st!", output);
                Assert.DoesNotContain("No Internet Connection", output);
            }
            finally { server.Stop(); }
        }

        [Fact]
        public void G12_TheLevelEndMenuLeadsToTheMainMenuAndToMoreGames()
        {
            // After the finish, two clicks of the level end menu follow.
            string output = new HostProcess().Run(Play + Finish + "click 900 184\nframes 5\nclick 900 144\nframes 30\nquit\n");
            // The first must open a URL.
            Assert.Contains("open url: ", output);
            // Only output after the level's scene line is searched, so a Car_Customize line
            // printed at start-up cannot satisfy the assertion.
            Assert.Contains("scene: Car_Customize", output.Substring(output.IndexOf("scene: Level1")));
        }

        [Fact]
        public void G13_PauseStopsTime_SelectLevelContinueAchievementsRestartAndMainMenu()
        {
            // The Pause step holds the Pause input for two frames, releases it and prints the time
            // scale.
            const string Pause = "button Pause\nframes 2\nunbutton Pause\nget UnityEngine.Time.timeScale\n"; // or the pause button (click 30 170)
            // The run pauses with the on-screen button, then goes to level selection and back, and
            // reads the time scale. It then uses the Pause step with Continue, then Achievements
            // and back, then Restart and 400 frames, and finally Pause with Main Menu.
            string output = new HostProcess().Run(Play + "click 30 170\nframes 2\nget UnityEngine.Time.timeScale\n" + "click 100 144\nframes 10\nclick 80 745\nframes 2\nclick 100 84\nframes 2\nget UnityEngine.Time.timeScale\n" +
                Pause + "click 100 184\nframes 2\nclick 80 745\nframes 2\nclick 100 124\nframes 400\n" + Pause + "click 100 244\nframes 30\nquit\n");
            Assert.Contains("Button (0,64,200,40) Continue", output);
            Assert.Contains("Button (0,144,200,40) Select Level", output);
            Assert.Contains("Button (0,184,200,40) Achievements", output);
            Assert.Contains("Achievement Points: [0 out of 320]", output);
            Assert.Contains("Label (887,671,150,150) PLAY", output.Substring(output.IndexOf("scene: Level1"))); // the level selection
            Assert.Equal(new[] { "0", "1.4", "0", "0" }, Gets(output, "UnityEngine.Time.timeScale")); // paused (level selection, back), continued, paused (achievements, back, restart), paused
            // The two loads of Level1 are the first entry and the restart.
            Assert.Equal(2, Regex.Matches(output, "scene: Level1").Count);
            // Only output after the restart is searched, so the Car_Customize must come from the
            // final Main Menu click.
            Assert.Contains("scene: Car_Customize", output.Substring(output.LastIndexOf("scene: Level1")));
        }

        [Fact]
        public void G16_TheTruckDrivesTheBoat_ABoatFloats_ItBreaksOnTheMovingBridge_UnderWaterTheAirRunsDownAndOut()
        {
            // The Boat indexes are 0 (before DriveBoat), 1 (after 100 frames of DriveBoat with the
            // truck away), 2 (after driving into it), 3 (60 frames left alone) and 4 (driven
            // again). Once the boat breaks, its show lines print "no object" and are not counted.
            // The FloatingBoat lines never match the Boat pattern.
            string output = new HostProcess().Run(Play + "show Boat\nbutton DriveBoat\nframes 100\nshow Boat\nunbutton DriveBoat\naxis Vertical 1\nframes 150\naxis Vertical 0\nshow Boat\nshow FloatingBoat\nframes 60\nshow Boat\n" +
                "button DriveBoat\nframes 150\nshow Boat\nshow FloatingBoat\nframes 300\nshow Boat\nunbutton DriveBoat\n" + Touch("Pond") + "show Pond\nshow Water\n" + Touch("DeepWater") + "frames 120\nget Blackbox.uni_camera_Blur\nget UnderwaterEffects.below\nget UnderwaterEffects.glowEnabledAtStart\n" +
                "get Blackbox.gamePlayPlayerIsStuck\nframes 800\nget Blackbox.gamePlayPlayerIsStuck\nquit\n");
            Assert.True(Z(output, "Boat", 1) < Z(output, "Boat", 0)); // before the truck touches it, DriveBoat does not move it
            Assert.True(Z(output, "Boat", 3) < Z(output, "Boat", 2)); // left alone it drifts back
            Assert.True(Z(output, "Boat", 4) > Z(output, "Boat", 3) + 1); // driven it goes ahead
            // Y reads the first FloatingBoat line that prints a position.
            Assert.InRange(Y(output, "FloatingBoat", 0), 4.1f, 5.1f); // on the water (top 4), clear of the ground (0)
            Assert.Contains("show: no object Boat", output); // driven on, it breaks on the WaterBridge
            Assert.Contains("play: BoatSound boat crash", output);
            Assert.Contains("show: no object Pond", output); // touched, it is gone; the boats' water, driven through, stays
            Assert.Contains("show: Water pos=", output);
            Assert.Matches(@"Label \(10,150,290,40\) Air left: [1-8]\d", output);
            Assert.Equal("1", Get(output, "Blackbox.uni_camera_Blur"));
            Assert.Equal("True", Get(output, "UnderwaterEffects.below"));
            Assert.Equal("True", Get(output, "UnderwaterEffects.glowEnabledAtStart")); // the dive keeps the glow on
            Assert.Contains("play: DeepWater win", output); // the splash
            Assert.DoesNotContain("exception:", output); // the boats renew their bodies
            Assert.Equal(new[] { "False", "True" }, Gets(output, "Blackbox.gamePlayPlayerIsStuck")); // out of air: back to the checkpoint
        }

        [Fact]
        public void G16_ATruckThatLeftTheBoatReversesFreelyWhileTheBoatIsDriven()
        {
            // The truck drives ahead for 150 frames and then stands for 60. It then reverses at
            // half input while DriveBoat is held.
            string output = new HostProcess().Run(Play + "axis Vertical 1\nframes 150\naxis Vertical 0\nframes 60\nbutton DriveBoat\naxis Vertical -0.5\nframes 120\nget Car.motorSpeed\nquit\n");
            Assert.True(float.Parse(Get(output, "Car.motorSpeed"), CultureInfo.InvariantCulture) < -20); // the truck drove through the boat and on
        }

        [Fact]
        public void G18_BridgesMove_TheButtonSwingsItsBridge_SpawnersSpawnAndClean_GullsFly_TheScrollerScrolls_TheBillboardFacesTheCamera()
        {
            // SlideBridge, SwingBridge, Gull and Scroller are shown before and 60 frames after the
            // button touch. The Rock is then shown four times, 54 frames apart, which is enough to
            // see one appear and later be gone.
            string output = new HostProcess().Run(Play + "show SlideBridge\nshow SwingBridge\nshow Gull(Clone)\nshow Scroller\n" + Touch("BridgeButton") +
                "frames 60\nshow SlideBridge\nshow SwingBridge\nshow Gull(Clone)\nshow Scroller\nshow Billboard\nshow BillboardPoster\n" +
                "show Rock(Clone)\nframes 54\nshow Rock(Clone)\nframes 54\nshow Rock(Clone)\nframes 54\nshow Rock(Clone)\nquit\n");
            // Index 0 is before the button and index 1 after it, so the bridge's z must change.
            Assert.NotEqual(Z(output, "SlideBridge", 0), Z(output, "SlideBridge", 1));
            // Both rotations must appear, which means the swing bridge turns about y between the
            // two shows while its position stays the same.
            Assert.Contains("show: SwingBridge pos=(30.0, 4.0, 50.0) rot=(0.0, 11.5, 0.0)", output);
            Assert.Contains("show: SwingBridge pos=(30.0, 4.0, 50.0) rot=(0.0, 10.2, 0.0)", output);
            // The gull's z must also change between the two shows.
            Assert.NotEqual(Z(output, "Gull(Clone)", 0), Z(output, "Gull(Clone)", 1));
            Assert.Contains("show: Rock(Clone)", output); // a rock every 5 s, gone after 3 s
            Assert.Contains("show: no object Rock(Clone)", output);
            // The Scroller's texture offset must start with a digit from 1 to 9, which means it
            // has moved at least one unit.
            Assert.Matches(@"show: Scroller .* offset=\([1-9]\.\d", output);
            Assert.DoesNotContain("show: Billboard pos=(30.0, 14.0, 20.0) rot=(0.0, 0.0, 0.0)", output); // it faces the camera
            Assert.Contains("texture=materialsPlatformMacAppStore0", output); // the poster of the platform that the menu chose
            Assert.DoesNotContain("exception:", output);
        }

        [Fact]
        public void G18_ABarrelAndAHouseBreak_PayingOnlyWhenHitAtSpeed_D1_RammingTheHousesPiecesCountsForSmasher()
        {
            HostProcess host = new HostProcess();
            // The barrel is touched while the truck stands still. The House is touched after 150
            // frames at full throttle, with a get after each touch.
            string output = host.Run(Play + Touch("Barrel") + "get Blackbox.gameplayDollarPower\n" +
                "axis Vertical 1\nframes 150\n" + Touch("House") + "get Blackbox.gameplayDollarPower\nframes 30\nshow BarrelBody\nshow barel_D1(Clone)\nframes 250\nquit\n");
            // The standing touch pays 0 and the fast touch pays 20, which matches the test's "only
            // when hit at speed".
            Assert.Equal(new[] { "0", "20" }, Gets(output, "Blackbox.gameplayDollarPower"));
            // The House's broken piece exists after the touch.
            Assert.Contains("show: barel_D1(Clone)", output);
            Assert.Contains("0Achievement.3.Progress\t2", Prefs(host)); // the truck drove on into the House's wall and roof
        }
    }

    /// <summary>G16's and G18's level objects that the host's level does not hold (foam, a spinner, a rim, lifts, buttons, a block, a rod), built and run in process.</summary>
    [Collection("in-process")]
    public class LevelObjectPartsTests
    {
        /// <summary>
        /// QuietEnd is an EndofControl whose Awake, Start, FixedUpdate, Update and OnGUI are
        /// overridden as empty. An object of that type can therefore exist in the scene without
        /// running EndofControl's own logic.
        /// </summary>
        class QuietEnd : EndofControl { public override void Awake() { } public override void Start() { } public override void FixedUpdate() { } public override void Update() { } public override void OnGUI() { } }

        /// <summary>
        /// Frames advances the in-process engine by n frames.
        /// </summary>
        static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Frame(); }
        /// <summary>
        /// Put adds an AudioSource to every new object before the component under test.
        /// </summary>
        static T Put<T>(string name) where T : Component { GameObject g = new GameObject(name); g.AddComponent<AudioSource>(); return g.AddComponent<T>(); }
        /// <summary>
        /// Child parents a new object to the given component's transform.
        /// </summary>
        static GameObject Child(Component parent, string name) { GameObject g = new GameObject(name); g.transform.parent = parent.transform; return g; }
        /// <summary>A button's cap, sign and bridge (its animation "open" returned), as a level holds them.</summary>
        static Animation Rig(MonoBehaviour button)
        {
            // Rig fills the component's public fields "button" (a child Cap), "brigerot" (the
            // bridge) and "show" (a Sign) by reflection on its runtime type. A type that lacks any
            // of these fields makes GetField return null and the call throw.
            GameObject bridge = new GameObject("Bridge");
            foreach (var f in new[] { ("button", Child(button, "Cap")), ("brigerot", bridge), ("show", new GameObject("Sign")) }) button.GetType().GetField(f.Item1).SetValue(button, f.Item2);
            Animation a = bridge.AddComponent<Animation>();
            // The bridge's animation is not played automatically, so only the button under test
            // starts it.
            a.playAutomatically = false;
            // The clip is named "open" and lasts 1 s.
            a.clip = new AnimationClip { name = "open", length = 1 };
            return a;
        }

        [Fact]
        public void G18_TheLiftRises_AndABridgeUnderAnOffsetParentSlidesToItsWorldLimit()
        {
            // Engine.Reset clears the engine's state from earlier tests in this process. This
            // class shares static state with them, which is why it runs in the non-parallel
            // collection.
            Engine.Reset();
            Brige_UpDown lift = Put<Brige_UpDown>("Lift");
            // raiseLimit and topHeight are both set to 100.
            lift.raiseLimit = lift.topHeight = 100;
            // The slide's parent is moved to z -100 while the slide stays at world z 0, so its
            // local z is +100. With start and end z both 10, the slide must still move toward
            // world z 10: after 30 frames it is past 0.5.
            Brige_mov_z slide = Child(new GameObject("Rail").transform, "Slide").AddComponent<Brige_mov_z>();
            slide.transform.parent.position = new Vector3(0, 0, -100);
            slide.transform.position = Vector3.zero;
            slide.ForwardStartZ = slide.ForwardEndZ = 10;
            Frames(30);
            Assert.True(lift.transform.position.y > 10);
            Assert.True(slide.transform.position.z > 0.5f);
        }

        [Fact]
        public void G18_EachPressOfTheCountingButtonSinksIt_AndEachPressAndLeaveCounts()
        {
            Engine.Reset();
            Button4 b = Put<Button4>("Button4");
            Rig(b);
            // Four textures are set for the button.
            b.Textur = new[] { new Texture2D(1, 1), new Texture2D(1, 1), new Texture2D(1, 1), new Texture2D(1, 1) };
            // Each round waits 90 frames, presses and checks that the cap has sunk to local y
            // -1.98, accurate to 2 decimals, then leaves after 10 frames.
            for (int i = 0; i < 3; i++)
            {
                Frames(90);
                b.OnTriggerEnter(null);
                Assert.Equal(-1.98f, b.button.transform.localPosition.y, 2);
                Frames(10);
                b.OnTriggerExit(null);
            }
            // Three rounds give a count of 3.
            Assert.Equal(3, b.count);
        }

        [Fact]
        public void G18_TheBridgeOfTheOneWayButtonRunsBackWhenTheTruckLeaves()
        {
            Engine.Reset();
            Button5 b = Put<Button5>("Button5");
            Animation bridge = Rig(b);
            GameObject truck = new GameObject("Truck");
            // The truck object is given layer 8 and a BoxCollider, which it passes as the collider
            // for both the enter and the exit.
            truck.layer = 8;
            Frames(2);
            b.OnTriggerEnter(truck.AddComponent<BoxCollider>());
            Frames(30);
            b.OnTriggerExit(truck.GetComponent<BoxCollider>());
            // Leaving after 30 frames sets the "open" clip's speed to -0.5, so it plays backward.
            Assert.Equal(-0.5f, bridge["open"].speed);
        }

        [Fact]
        public void G18_TheBlockRestsAtTheBottomOfItsSwing()
        {
            Engine.Reset();
            Block block = Put<Block>("Block");
            Frames(180); // 3 s: the swing (1 + sin 2t) * 1.6 fell below 0.5 at 1.95 s and is back at 1.15
            Assert.True(block.transform.position.y < 0.6f);
        }

        [Fact]
        public void G18_ARodMadeAgainOnARetryOrWhenStuckHangsFromItsHolder_Scaled()
        {
            Engine.Reset();
            // An inert EndofControl is placed in the scene under that name.
            Put<QuietEnd>("EndofControl");
            SwkingRod holder = Put<SwkingRod>("RodHolder");
            // The holder gets a prefab rod.
            holder.Rod = Engine.Prefab(new GameObject("Rod"));
            // create and enablescale are both set.
            holder.create = holder.enablescale = true;
            Frames(2);
            // A checkpoint is marked as already triggered before the retry.
            Blackbox.gameplayAlreadyTriggeredACheckpoint = 1;
            try
            {
                // Holding BackToCheckpoint for one frame triggers the retry.
                Input.HoldButton("BackToCheckpoint");
                Frames(1);
                Input.ReleaseButton("BackToCheckpoint");
                // After the retry, the remade rod has the holder's scaleZ.
                Assert.Equal(holder.scaleZ, holder.@object.transform.localScale.z);
                Frames(1);
                // Setting the stuck flag remakes the rod again.
                Blackbox.gamePlayPlayerIsStuck = true;
                Frames(1);
                // The rod must hang from the holder.
                Assert.Same(holder.transform, holder.@object.transform.parent);
                Assert.Equal(holder.scaleZ, holder.@object.transform.localScale.z);
            }
            finally { Blackbox.gameplayAlreadyTriggeredACheckpoint = 0; Blackbox.gamePlayPlayerIsStuck = false; }
        }

        [Fact]
        public void G16_FoamPatchesFaceUpWithBothTriangles()
        {
            Engine.Reset();
            GameObject g = new GameObject("Foam");
            // A BoxCollider is added before WaterSpume.
            g.AddComponent<BoxCollider>();
            Mesh mesh = g.AddComponent<MeshFilter>().mesh;
            WaterSpume foam = g.AddComponent<WaterSpume>();
            // One frame runs before AddFoamParticles, and one after it so the mesh can be rebuilt.
            Engine.Frame();
            // Foam is added from (1,0,1) to (4,0,4) with 1 as the third argument.
            foam.AddFoamParticles(new Vector3(1, 0, 1), new Vector3(4, 0, 4), 1);
            Engine.Frame();
            Assert.NotEmpty(mesh.triangles);
            // Every triangle is checked three indices at a time.
            for (int i = 0; i < mesh.triangles.Length; i += 3)
            {
                Vector3 a = mesh.vertices[mesh.triangles[i]], b = mesh.vertices[mesh.triangles[i + 1]], c = mesh.vertices[mesh.triangles[i + 2]];
                Assert.True(Vector3.Cross(b - a, c - a).y > 0); // clockwise seen from above
            }
        }

        [Fact]
        public void G18_ASpinnerKeepsTurning_ARimTiltsAsItsWheelsDifferInHeight()
        {
            Engine.Reset();
            SpinZ spin = new GameObject("Spinner").AddComponent<SpinZ>();
            // The spinner turns at 90.
            spin.speed = 90;
            Car_Rim rim = new GameObject("Rim").AddComponent<Car_Rim>();
            rim.follow1 = new GameObject("WheelL").transform;
            rim.follow2 = new GameObject("WheelR").transform;
            // The left wheel sits at height 0 and the right wheel at 0.2.
            rim.follow2.position = new Vector3(0, 0.2f, 0);
            Frames(180);
            Assert.InRange(spin.transform.localEulerAngles.z, 265f, 275f); // 3 s at 90 degrees a second, past half a turn
            // With that height difference, the rim must be tilted exactly 20 about z after 180
            // frames.
            Assert.Equal(new Vector3(0, 0, 20), rim.transform.eulerAngles);
        }
    }
}
