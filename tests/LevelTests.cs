/*
 * These tests drive the level through a separate host process, each starting in Car_Customize, and
 * read the text that the host prints. Most tests either make a new "Tester" profile, or load a
 * saved profile through GarageTests.Profile. They then go on to Level1 and script inputs, touches,
 * gets and shows. The helpers parse the host's get lines, show lines (position, rotation, texture)
 * and engine audio pitch lines. LevelPartTests instead builds two small setups in this process. It
 * runs in the non-parallel "in-process" collection because it shares static state.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace GameTests
{
    /// <summary>The level (jobs G1-G7, G14, G15, G17), entered as a player does: a new profile, levels, PLAY, intro skipped.</summary>
    public class LevelTests
    {
        /// <summary>
        /// The truck that the level spawns.
        /// </summary>
        const string Truck = "main_car_1(Clone)";
        /// <summary>
        /// Enter makes the new profile "Tester", confirming the name with the MenuEnter button,
        /// then clicks through levels and PLAY into Level1.
        /// </summary>
        const string Enter = "frames 5\nclick 100 84\nframes 5\ntype Tester\nframes 2\nbutton MenuEnter\nframes 2\nunbutton MenuEnter\nframes 5\n"
            + "click 100 84\nframes 5\nclick 900 690\nframes 5\n";
        /// <summary>
        /// SkipIntro presses MenuEnter to skip the intro.
        /// </summary>
        const string SkipIntro = "button MenuEnter\nframes 2\nunbutton MenuEnter\n";
        /// <summary>Up to the countdown's GO, when the truck can be driven.</summary>
        const string Go = Enter + SkipIntro + "frames 225\n";

        /// <summary>
        /// Play runs the script in a new host that starts in the Car_Customize scene, and appends
        /// quit.
        /// </summary>
        static string Play(string script) { return new HostProcess().Run(script + "quit\n", "Car_Customize"); }
        /// <summary>From the main menu of a logged-in profile: levels, PLAY, into Level1.</summary>
        const string Levels = "frames 5\nclick 100 84\nframes 5\nclick 900 690\nframes 7\n";

        /// <summary>
        /// The ^ and $ anchors, with Multiline, accept only whole lines that begin with "get: ". A
        /// '\r' before the newline would fall inside (.*) and is removed by Trim.
        /// </summary>
        static List<string> Gets(string output, string member)
        {
            return Regex.Matches(output, "^get: " + Regex.Escape(member) + " = (.*)$", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value.Trim()).ToList();
        }
        /// <summary>
        /// Numbers parses with invariant culture. A non-numeric value such as "True" throws
        /// FormatException.
        /// </summary>
        static List<float> Numbers(string output, string member) { return Gets(output, member).Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToList(); }
        /// <summary>
        /// Each array holds pos x, y, z and then rot x, y, z. So [2] is z, [3] is rotation about x
        /// and [4] is rotation about y.
        /// </summary>
        static List<float[]> Places(string output, string name)
        {
            return Regex.Matches(output, "^show: " + Regex.Escape(name) + @" pos=\(([-\d.]+), ([-\d.]+), ([-\d.]+)\) rot=\(([-\d.]+), ([-\d.]+), ([-\d.]+)\)", RegexOptions.Multiline).Cast<Match>()
                .Select(m => Enumerable.Range(1, 6).Select(i => float.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture)).ToArray()).ToList();
        }
        /// <summary>
        /// Textures takes everything after "texture=" on the named object's show lines.
        /// </summary>
        static List<string> Textures(string output, string name)
        {
            return Regex.Matches(output, "^show: " + Regex.Escape(name) + " .* texture=(.*)$", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value.Trim()).ToList();
        }
        /// <summary>
        /// Pitches matches only lines reading "  audio engine pitch=" or "  audio engine playing
        /// pitch=". Lines for "engine start" do not fit the pattern.
        /// </summary>
        static List<float> Pitches(string output)
        {
            return Regex.Matches(output, @"^  audio engine (?:playing )?pitch=([\d.]+)$", RegexOptions.Multiline).Cast<Match>().Select(m => float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)).ToList();
        }

        [Fact]
        public void G1_StartPointSpawnsTheProfilesTruckOnItsWheels()
        {
            // Shows and gets run two frames after entering the level.
            string output = Play(Enter + "frames 2\nshow " + Truck + "\nshow main_car_2(Clone)\nget Car.carnumber\nget Wheel.graphic\nget Blackbox.chosenWheelsIndex\nget StartPoint.playercar\n");
            Assert.Contains("scene: Level1", output);
            // Exactly one truck 1 is spawned, and truck 2 is absent.
            Assert.Single(Places(output, Truck));
            Assert.Contains("show: no object main_car_2(Clone)", output);
            Assert.Equal(new[] { "1" }, Gets(output, "Car.carnumber"));
            Assert.Equal(new[] { "4" }, Gets(output, "Blackbox.chosenWheelsIndex"));
            Assert.Equal(new[] { "Graphic3 (Transform)" }, Gets(output, "Wheel.graphic"));
            Assert.DoesNotContain("exception:", output);

            // a saved profile that drives truck 2 on wheels 2 (logged in on start)
            output = GarageTests.Profile(0, "i\t0mthFirstPlayInitDone\t1", "i\t0car\t2", "i\t0car2ChosenWheelsIndex\t2").Run(Levels + "show main_car_1(Clone)\nget Car.carnumber\nget Wheel.graphic\nquit\n", "Car_Customize");
            Assert.Contains("show: no object main_car_1(Clone)", output);
            Assert.Equal(new[] { "2" }, Gets(output, "Car.carnumber"));
            Assert.Equal(new[] { "Graphic1 (Transform)" }, Gets(output, "Wheel.graphic"));

            // truck 1 given flames 3, a red body and wheels 3 in the garage: the level truck wears that body and keeps only the chosen wheel model
            string[] models = (from w in new[] { "FrontWheel/wheelFL", "FrontWheel/wheelFR", "Backwheel/wheelBL", "Backwheel/wheelBR" }
                               from m in new[] { "Graphic", "Graphic1", "Graphic2", "Graphic3" } select Truck + "/" + w + "/" + m).ToArray();
            // These clicks set up truck 1 in the garage before Levels enters the level.
            output = GarageTests.Profile(0).Run("frames 2\nclick 100 124\nframes 2\nclick 100 164\nframes 2\nclick 100 84\nframes 2\nclick 100 204\nframes 2\nclick 81 745\nframes 2\nclick 81 745\n"
                + "frames 2\nclick 100 124\nframes 2\nclick 959 224\nframes 2\nclick 81 745\nframes 2\nclick 100 284\nframes 2\nclick 100 164\nframes 2\nclick 81 745\nframes 2\nclick 81 745\n"
                + Levels + "show " + Truck + "/Body\n" + string.Concat(models.Select(m => "show " + m + "\n")) + "quit\n", "Car_Customize");
            // Takes the last "garage body: " line and cuts its 13-character prefix. Last throws if
            // no such line was printed.
            string body = output.Split('\n').Last(l => l.StartsWith("garage body: ")).Substring(13);
            Assert.Equal("color 255,28,28, layers chassisBaseBodyTexture Strips7 Customtexture122", body);
            // The level truck's Body must wear that same body string.
            Assert.Contains("show: " + Truck + "/Body pos=(0.0, 4.0, 0.0) rot=(0.0, 0.0, 0.0) texture= body: " + body + "\n", output);
            // Both Where calls run over the same array, so their order matches. Only the four
            // Graphic2 paths may have printed a position.
            Assert.Equal(models.Where(m => m.EndsWith("Graphic2")), models.Where(m => output.Contains("show: " + m + " pos=")));
        }

        [Fact]
        public void G2_CountdownShowsThreeTwoOneGoThenTheTruckDrives()
        {
            string script = Enter + SkipIntro + "axis Vertical 1\n";
            // There are 12 samples, 20 frames apart. Each sample prints one Countdown show and one
            // get, so the two lists share indexes.
            for (int i = 0; i < 12; i++) script += "frames 20\nshow Countdown\nget Blackbox.startcarcontrol\n";
            script += "frames 30\nshow " + Truck + "\n";
            string output = Play(script);
            List<string> shown = Textures(output, "Countdown");
            // Distinct keeps the order in which the textures were first seen.
            List<string> order = shown.Distinct().ToList();
            Assert.Equal(new[] { "countdown blank", "countdown 3", "countdown 2", "countdown 1", "countdown GO" }, order);
            List<string> control = Gets(output, "Blackbox.startcarcontrol");
            // The control flag is read at the first sample of "countdown 1" and again at the first
            // sample of GO.
            Assert.Equal("0", control[shown.IndexOf("countdown 1")]);
            Assert.Equal("1", control[shown.IndexOf("countdown GO")]);
            // After GO the truck's z passes 1.
            Assert.True(Places(output, Truck).Last()[2] > 1f, "the truck moves after GO");
        }

        [Fact]
        public void G3_ThrottleAndReverseReachBlackboxAndTheSpeedNeedle_TheTruckCrossesTheWaterUndamaged()
        {
            string output = Play(Go + "axis Vertical 1\nframes 60\nget Blackbox.uni_carspeed\nframes 60\nget Blackbox.uni_carspeed\nget Blackbox.gameplayCarMotorSpeed\n"
                + "axis Vertical -1\nframes 200\nget Blackbox.uni_carspeed\n");
            List<float> speed = Numbers(output, "Blackbox.uni_carspeed");
            // At full throttle the speed passes 10 and keeps rising.
            Assert.True(speed[0] > 10 && speed[1] > speed[0], string.Join(",", speed));
            Assert.True(Numbers(output, "Blackbox.gameplayCarMotorSpeed")[0] > 5);
            // After 200 frames of full reverse, the speed is negative.
            Assert.True(speed[2] < 0, "reverse: " + speed[2]);

            // at full throttle through the water (z 90-150) past the Boat, the roof undamaged; slowly, under the WaterBridge (z 130) on to the House (z 450)
            string fast = Play(Go + "axis Vertical 1\nframes 240\nget Car.carDamage\nshow " + Truck + "\n");
            Assert.Equal(new[] { 0f }, Numbers(fast, "Car.carDamage"));
            Assert.True(Places(fast, Truck)[0][2] > 150, "through the water");
            string slow = Play(Go + "axis Vertical 0.15\nframes 1500\nshow " + Truck + "\n");
            Assert.True(Places(slow, Truck)[0][2] > 440, "at the House: " + Places(slow, Truck)[0][2]);
        }

        [Fact]
        public void G4_NitroBurnsFuelAndSpeedsTheTruckUp()
        {
            // fuel from a trick (AIR: +1), then the Nitro button burns it
            string output = Play(Go + "button Jump\nframes 5\nunbutton Jump\nframes 140\nget Blackbox.gameplayCurrentPowerBoosterValue\nget Car.motorSpeed\n"
                + "button Nitro\nframes 2\nget Blackbox.gameplayCurrentPowerBoosterValue\nget Car.motorSpeed\nframes 5\nget Blackbox.gameplayCurrentPowerBoosterValue\nunbutton Nitro\n");
            List<float> fuel = Numbers(output, "Blackbox.gameplayCurrentPowerBoosterValue"), motor = Numbers(output, "Car.motorSpeed");
            // fuel[0] must be exactly 1.
            Assert.Equal(1f, fuel[0]);
            // The burn drops fuel[1] below 1, and fuel[2] must equal fuel[1].
            Assert.True(fuel[1] < 1f && fuel[2] == fuel[1], string.Join(",", fuel));
            // The motor speed rises while Nitro is held.
            Assert.True(motor[1] > motor[0], string.Join(",", motor));
        }

        [Fact]
        public void G5_AJumpGivesAirAndATiltedJumpANinety()
        {
            // A plain jump earns AIR with 50 points and 1 nitro fuel.
            string air = Play(Go + "button Jump\nframes 5\nunbutton Jump\nframes 140\n");
            Assert.Contains("Label (337,668,350,50) AIR", air);
            Assert.Contains("+ 50 points   +1 Nitro Fuel", air);
            // Jumping at speed with Horizontal held for 25 frames earns the 90 label.
            string flip = Play(Go + "axis Vertical 1\nframes 90\nbutton Jump\nframes 5\nunbutton Jump\naxis Horizontal 1\nframes 25\naxis Horizontal 0\nframes 60\n");
            Assert.Contains("Label (337,668,350,50) NICE, 90!°", flip);
        }

        [Fact]
        public void G6_RoofDamageExplodesTheTruckThenItRespawnsAtTheLastCheckpoint()
        {
            // Jumping and tilting for 30 frames makes the truck land on its roof. Damage is read
            // after the landing. Stuck is read 60 frames later and again after 200 more.
            string output = Play(Go + "button Jump\nframes 10\nunbutton Jump\naxis Horizontal 1\nframes 30\naxis Horizontal 0\nframes 60\nget Car.carDamage\n"
                + "frames 60\nget Blackbox.gamePlayPlayerIsStuck\nshow ExplosionSfx\nframes 200\nget Blackbox.gamePlayPlayerIsStuck\nshow " + Truck + "\n");
            // Damage must be at least 60.
            Assert.True(Numbers(output, "Car.carDamage")[0] >= 60);
            Assert.Contains("  audio explosion playing", output);
            // The truck is stuck at the explosion and free again after the respawn.
            Assert.Equal(new[] { "True", "False" }, Gets(output, "Blackbox.gamePlayPlayerIsStuck"));
            float[] back = Places(output, Truck).Last();
            // The last show must have z 0 and rotation about x of 0.
            Assert.True(back[2] == 0 && back[3] == 0, "back upright at the start pole");
        }

        [Fact]
        public void G7_CheckpointsAndBackToCheckpoint()
        {
            // Touching Checkpoint1 sets z 300, and BackToCheckpoint moves the truck there.
            // Touching Checkpoint3 sets z 900, and the KillZone then makes the truck stuck until
            // it respawns.
            string output = Play(Go + "touch " + Truck + " Checkpoint1\nframes 2\nget Blackbox.uni_check_z\nbutton BackToCheckpoint\nframes 2\nunbutton BackToCheckpoint\nshow " + Truck + "\n"
                + "touch " + Truck + " Checkpoint3\nframes 1\nget Blackbox.uni_check_z\ntouch " + Truck + " KillZone\nframes 1\nget Blackbox.gamePlayPlayerIsStuck\nframes 200\nshow " + Truck + "\n");
            Assert.Contains("Label (914,5,200,200) Checkpoint", output);
            // The two reads of the checkpoint z are 300 and 900.
            Assert.Equal(new[] { 300f, 900f }, Numbers(output, "Blackbox.uni_check_z"));
            List<float[]> at = Places(output, Truck);
            // at[0] is the position after BackToCheckpoint, and at[1] the position after the
            // KillZone respawn.
            Assert.Equal(300f, at[0][2]);
            Assert.Equal(new[] { "True" }, Gets(output, "Blackbox.gamePlayPlayerIsStuck"));
            Assert.Equal(900f, at[1][2]);
        }

        [Fact]
        public void G14_SpeedAndNitroGaugesFollowTheTruck()
        {
            // a saved profile with speedometer style 3; a booster pickup fills the nitro
            string output = GarageTests.Profile(0, "i\t0mthFirstPlayInitDone\t1", "i\t0uni_customspeedometer\t3").Run(Levels + SkipIntro + "frames 225\nshow SpeedometerNeedle\nshow SpeedoMeter_Nitro\nshow SpeedoMeter_NitroBG1\n"
                + "touch " + Truck + " Power_Booster\nframes 5\nshow NitroNeedle\nshow SpeedoMeter_NitroBG1\naxis Vertical 1\nframes 120\nshow SpeedometerNeedle\nquit\n", "Car_Customize");
            List<float[]> needle = Places(output, "SpeedometerNeedle");
            // The speed needle's rotation about y must differ between the two shows.
            Assert.True(needle[1][4] != needle[0][4], "the speed needle turns");
            // A full nitro puts the needle's rotation about y at 160.
            Assert.Equal(160f, Places(output, "NitroNeedle")[0][4]);
            // Style 3 selects speedometertexture3 for the nitro gauge.
            Assert.Equal(new[] { "speedometertexture3" }, Textures(output, "SpeedoMeter_Nitro"));
            Assert.Equal(new[] { "SpeedoMeter_NitroBG1" }, Textures(output, "SpeedoMeter_NitroBG1"));
            Assert.Contains("Texture (955,681,64,64) [needleTex] rotated", output);
        }

        [Fact]
        public void G15_CameraZonesAndTheCKeySwitchCameraModesAndTheCameraFollows()
        {
            // The CameraZone sets mode 3. Each C press then advances the mode, so three presses
            // give 1, 2, then 3. The camera is shown before the zone and after 120 frames of
            // throttle.
            string output = Play(Go + "show Main Camera\ntouch " + Truck + " CameraZone\nframes 1\nget CameraFollowing.changecameratarget\n"
                + "key C\nframes 2\nrelease C\nframes 2\nget CameraFollowing.changecameratarget\nkey C\nframes 2\nrelease C\nframes 2\nget CameraFollowing.changecameratarget\n"
                + "key C\nframes 2\nrelease C\naxis Vertical 1\nframes 120\nget CameraFollowing.changecameratarget\nshow Main Camera\n");
            Assert.Equal(new[] { "3", "1", "2", "3" }, Gets(output, "CameraFollowing.changecameratarget"));
            Assert.Contains("Race Camera", output);
            Assert.Contains("Offset Camera Left", output);
            Assert.Contains("Slot Camera Left", output);
            List<float[]> cam = Places(output, "Main Camera");
            // The camera's z moves more than 10 ahead.
            Assert.True(cam[1][2] > cam[0][2] + 10, "the camera follows the truck");

            // the cut-scene camera holds the truck, throttle or not, until its clip has run, then hands the camera back
            string cut = Play(Go + "touch " + Truck + " CutSceneButton\naxis Vertical 1\nframes 60\nget CameraFollowing.target\nshow " + Truck + "\n"
                + "frames 60\nget CameraFollowing.target\nframes 60\nshow " + Truck + "\n");
            // After 60 frames the cut-scene camera is still the target. After 60 more, the target
            // is the truck's CameraTarget again.
            Assert.Equal(new[] { "CutSceneCamera (Transform)", "CameraTarget (Transform)" }, Gets(cut, "CameraFollowing.target"));
            List<float[]> truck = Places(cut, Truck);
            // During the clip, the truck's z stays within 0.5 of 0 despite full throttle. Later it
            // passes 5.
            Assert.True(System.Math.Abs(truck[0][2]) < 0.5f && truck[1][2] > 5, "held, then driven");
        }

        [Fact]
        public void G17_EnginePitchFollowsTheMotorOverTheLevelMusic_TheDirtSoundsAndSetsTerrain_ALandingRaisesDust()
        {
            // The engine pitch is printed on each truck show. These come before throttle, after
            // 240 frames at full throttle, and after 60 frames of full reverse, which gives three
            // pitches. A jump at the end raises impact dust.
            string output = Play(Go + "show Music\nshow " + Truck + "\naxis Vertical 0.15\nframes 10\nshow EngineStartZone\naxis Vertical 1\nframes 240\nshow " + Truck + "\nget Blackbox.Terrain\nshow Dirt\n"
                + "axis Vertical -1\nframes 60\nshow " + Truck + "\nget Blackbox.Terrain\naxis Vertical 0\nbutton Jump\nframes 5\nunbutton Jump\nframes 60\nshow ImpactDust(Clone)\n");
            Assert.Contains("  audio level music playing", output);
            Assert.Contains("  audio engine start playing", output);
            List<float> pitch = Pitches(output);
            // pitch[0] is the idle pitch of 0.5.
            Assert.Equal(0.5f, pitch[0]);
            // The pitch passes 0.9 at full revs.
            Assert.True(pitch[1] > 0.9f, "revving: " + pitch[1]);
            // It falls again when braking.
            Assert.True(pitch[2] < pitch[1], "braking: " + pitch[2]);
            Assert.Equal(new[] { "1", "0" }, Gets(output, "Blackbox.Terrain")); // on the dirt (z 160-260), then past it
            Assert.Contains("  audio terrain playing", output);
            Assert.Contains("show: ImpactDust(Clone)", output);
        }

        // ---- rules the jobs rest on ----

        [Fact]
        public void BackToCheckpointBeforeAnyCheckpointRestartsTheLevel()
        {
            // the countdown's GO sets the start pole as the first checkpoint, so this is during the countdown
            string output = Play(Enter + SkipIntro + "frames 60\nbutton BackToCheckpoint\nframes 3\nunbutton BackToCheckpoint\nframes 5\n");
            // The first load is the entry. The second comes from the restart that BackToCheckpoint
            // causes during the countdown.
            Assert.Equal(2, Regex.Matches(output, "scene: Level1").Count);
        }

        [Fact]
        public void KillZoneBeforeAnyCheckpointRestartsTheLevelInsteadOfRespawning()
        {
            // The KillZone is touched during the countdown, when no checkpoint is set yet.
            string output = Play(Enter + SkipIntro + "frames 60\ntouch " + Truck + " KillZone\nframes 200\nget Blackbox.gamePlayPlayerIsStuck\n");
            Assert.Equal(2, Regex.Matches(output, "scene: Level1").Count);
            // After the restart the truck is not stuck.
            Assert.Equal(new[] { "False" }, Gets(output, "Blackbox.gamePlayPlayerIsStuck"));
        }

        [Fact]
        public void ChoosingACameraWithTheCKeyTurnsTheCameraZonesOff()
        {
            // Choosing a camera with C sets mode 2. The CameraZone touched afterwards must not
            // change it to 3.
            string output = Play(Go + "key C\nframes 2\nrelease C\nframes 1\ntouch " + Truck + " CameraZone\nframes 1\nget CameraFollowing.changecameratarget\n");
            Assert.Equal(new[] { "2" }, Gets(output, "CameraFollowing.changecameratarget"));
        }

        [Fact]
        public void OnlyTheTruckSetsACheckpointAndAnEarlierOneKeepsTheFurthestZ()
        {
            // The Ground touching Checkpoint1 sets nothing. The truck then touches Checkpoint2 and
            // after it Checkpoint1.
            string output = Play(Enter + SkipIntro + "frames 60\ntouch Ground Checkpoint1\nframes 1\nget Blackbox.gameplayAlreadyTriggeredACheckpoint\n"
                + "touch " + Truck + " Checkpoint2\nframes 1\ntouch " + Truck + " Checkpoint1\nframes 1\nget Blackbox.uni_check_z\n");
            // The flag stays 0 after the Ground touch.
            Assert.Equal(new[] { "0" }, Gets(output, "Blackbox.gameplayAlreadyTriggeredACheckpoint"));
            // Checkpoint2's 600 stays, even though Checkpoint1 came later.
            Assert.Equal(new[] { 600f }, Numbers(output, "Blackbox.uni_check_z"));
        }
    }

    /// <summary>Level parts whose order or camera no host scene gives, run in this process.</summary>
    [Collection("in-process")]
    public class LevelPartTests
    {
        [Fact]
        public void G1_TheDefaultWheelsStayWhenTheFourthModelStartsFirst()
        {
            // Engine.Reset clears earlier in-process state. Wheel index 0 picks the default
            // wheels.
            Engine.Reset();
            Blackbox.chosenWheelsIndex = 0;
            GameObject fourth = new GameObject("Graphic3");
            // Graphic3's component is added before Graphic2's, so its object is set up first.
            fourth.AddComponent<DestoryMeWheel3>();
            new GameObject("Graphic2").AddComponent<DestoryMeWheel2>();
            Engine.Frame();
            Engine.Frame();
            // UnityEngine.Object's == reports a destroyed object as null. So this passes only if
            // Graphic3 survived both frames.
            Assert.True(fourth != null, "the chosen (default) wheel model is kept");
        }

        [Fact]
        public void G2_TheBonusCameraPlaysTheIntroClipNamedAfterTheLevel()
        {
            // The intro clip is looked up by the loaded level's name, so Application.levels and
            // loadedLevelName are set up as in the scene Level1.
            Engine.Reset();
            Application.levels = Example.Scenes.Names;
            Application.loadedLevelName = "Level1";
            GameObject cam = new GameObject("Main Camera");
            cam.AddComponent<Camera>();
            Animation intro = cam.AddComponent<Animation>();
            intro.playAutomatically = false;
            // The clip lasts 4 s and is not played automatically. After 10 frames only the bonus
            // camera can have started it.
            intro.AddClip(new AnimationClip { name = "Level1", length = 4 }, "Level1");
            cam.AddComponent<CameraFollowing1_Bonus>().countdown = new GameObject("Countdown").AddComponent<Countdown>();
            for (int i = 0; i < 10; i++) Engine.Frame();
            Assert.True(intro.IsPlaying("Level1"));
            // While the intro plays, cameratocar stays 0.
            Assert.Equal(0, Blackbox.cameratocar);
        }
    }
}
