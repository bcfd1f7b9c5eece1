/*
 * Runs sample scenes by name through HostProcess and checks their screen dumps, object queries and
 * collision reports. Run appends quit and fails any test whose output holds an exception line, so
 * every scenario also checks for a run without exceptions. Most tests split the output on the
 * screen marker and skip the text before the first dump, so index 0 is the first dump and later
 * indices follow the script in order.
 */
using System.Linq;
using Xunit;

namespace GameTests
{
    public class SampleTests
    {
        static string Run(string scene, string script)
        {
            string output = new HostProcess().Run(script + "\nquit\n", scene);
            Assert.DoesNotContain("exception:", output);
            return output;
        }

        /// <summary>
        /// Needs at least one dump; with none, LastIndexOf returns -1 and Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        static string LastScreen(string output) { return output.Substring(output.LastIndexOf("screen: ")); }

        /// <summary>
        /// Waits for the Zmash menu, clicks its play button at (60,598) and waits for the round to
        /// begin.
        /// </summary>
        const string ZmashPlay = "frames 70\nclick 60 598\nframes 65\n";
        const string ZtypePlay = "frames 5\nclick 500 380\n";

        [Fact]
        public void F1_ShootingTheSeagullAheadDropsIt_StrafingFirstMissesIt()
        {
            // With no movement, the shot at the screen centre hits the seagull ahead, so touch no
            // longer finds it; strafing right for 40 frames first makes the same shot miss.
            Assert.Contains("touch: no object Seagull", Run("FPS", "frames 40\nclick 512 384\nframes 150\ntouch Seagull Ground"));
            Assert.DoesNotContain("touch: no object Seagull", Run("FPS", "axis Horizontal 1\nframes 40\naxis Horizontal 0\nclick 512 384\nframes 150\ntouch Seagull Ground"));
        }

        [Fact]
        public void Z1_PlayFromTheMenu_TwoShotsAtAZombieFarUpLeftKillItForAHundred()
        {
            // The click at (107,184) is the first shot and the Fire1 press the second; the score
            // stays blank after one and reads 100 after both.
            string output = Run("Zmash", ZmashPlay + "click 107 184\nframes 20\nbutton Fire1\nframes 20\nunbutton Fire1\nframes 30");
            string[] screens = output.Split("screen: ").Skip(1).ToArray();
            Assert.Contains("btn_1 1/10", screens[0]);
            Assert.Contains("lives_txt: 3", screens[1]);
            Assert.Contains("score_txt: \n", screens[3]);
            Assert.Contains("score_txt: 100", screens[4]);
        }

        [Fact]
        public void Z1_AZombieThatBitThePlayerFollowsWhenThePlayerWalksAway()
        {
            string output = Run("Zmash", ZmashPlay + "frames 130\nget ZmashPlayer.health\naxis Horizontal 1\nframes 30\naxis Horizontal 0\nframes 120\nshow Zombie(Clone)");
            // Health 90 shows that the zombie has bitten the player; after the player walks right
            // for 30 frames, the zombie must follow to x 5.
            Assert.Contains("get: ZmashPlayer.health = 90", output);
            Assert.Contains("show: Zombie(Clone) pos=(5.0, 0.0, 0.0)", output);
        }

        [Fact]
        public void Zmash_ZombiesTakeEveryLife_ThenTheMenuComesBack()
        {
            // 1800 frames let the zombies take all three lives; the last dump must be the menu
            // again, with its button and no lives text.
            string output = Run("Zmash", ZmashPlay + "frames 1200\nframes 600");
            Assert.Contains("lives_txt: 0", output);
            string last = LastScreen(output);
            Assert.Contains("btn_1", last);
            Assert.DoesNotContain("lives_txt", last);
        }

        [Fact]
        public void Zmash_RulesOverlayBlocksTheMenuUntilBack()
        {
            // Opens the rules at (60,698), tries play at (60,598) while they are up, then presses
            // Back at (460,370); the third dump still shows only the rules, and the fourth no
            // longer does.
            string output = Run("Zmash", "frames 70\nclick 60 698\nframes 70\nclick 60 598\nframes 70\nclick 460 370\nframes 1");
            string[] screens = output.Split("screen: ").Skip(1).ToArray();
            Assert.Contains("screen_instructions", screens[2]);
            Assert.DoesNotContain("hud_player_1", screens[2]);
            Assert.DoesNotContain("screen_instructions", screens[3]);
        }

        [Fact]
        public void Z2_PlayFromTheTitle_FourHitsKillAnAlienForTwentyFive()
        {
            string hit = "touch Bullet(Clone) Alien(Clone)\nframes 1\n";
            // Three touches leave the score at 0 and the fourth raises it to 25.
            string output = Run("Ztype", ZtypePlay + "key Space\nframes 50\nrelease Space\n" + hit + hit + hit + hit);
            string[] screens = output.Split("screen: ").Skip(1).ToArray();
            Assert.Contains("play_btn", screens[0]);
            Assert.Contains("lives_txt: x4", screens[1]);
            Assert.Contains("score_txt: 0", screens[4]);
            Assert.Contains("score_txt: 25", screens[5]);
        }

        [Fact]
        public void Ztype_EachCollisionCostsALife_WithNoneLeftBackToTitle()
        {
            string crash = "touch Alien(Clone) player\nframes 1\n";
            // Four lives at start: x3 after the first crash and x0 after the fourth, and the fifth
            // crash returns to the title with its play button.
            string[] screens = Run("Ztype", ZtypePlay + "frames 150\n" + crash + crash + crash + crash + crash).Split("screen: ").Skip(1).ToArray();
            Assert.Contains("lives_txt: x3", screens[2]);
            Assert.Contains("lives_txt: x0", screens[5]);
            Assert.Contains("play_btn", screens[6]);
        }

        [Fact]
        public void T1_ButtonHoverAndClick_TimelineScrubLabelsAndTypedFrame_TextField()
        {
            string button = Run("Tut02", "frames 5\nclick 480 380\nframes 1\nclick 10 10\nframes 1");
            Assert.Contains("onButtonClick() Called", button);
            // Without Skip, index 0 is the text before any dump, so index 2 is the second dump.
            Assert.Contains("btn_ui 2/10", button.Split("screen: ")[2]);
            Assert.Contains("btn_ui 1/10", LastScreen(button));

            // The timeline checks follow each step in turn: a scrub at (400,65) gives 51/100, a
            // click at (60,240) gives 60, the typed 42 confirmed at (60,310) gives 42, and the
            // click at (60,110) plus 30 frames gives 57.
            string timeline = Run("Tut04", "frames 5\nclick 400 65\nframes 1\nclick 60 240\nframes 1\nclick 10 350\ntype 42\nclick 60 310\nframes 1\nclick 60 110\nframes 30");
            string[] screens = timeline.Split("screen: ").Skip(1).ToArray();
            Assert.Contains("TimelineExample 51/100", screens[1]);
            Assert.Contains("TimelineExample 60/100", screens[2]);
            Assert.Contains("TimelineExample 42/100", screens[3]);
            Assert.Contains("TimelineExample 57/100", screens[4]);

            Assert.Contains("txt_2: 8 BIT STYLE", Run("Tut05", "frames 2"));
        }

        [Fact]
        public void Tut03_LogoTurnsOnceOverThreeSecondsThenBack()
        {
            string output = Run("Tut03", "frames 5\nclick 150 270\nframes 90\nframes 180\nframes 180");
            string[] screens = output.Split("screen: ").Skip(1).ToArray();
            // Partway through the three-second turn the rotation reads in the 300s, then in the
            // 40s, and the final dump has no rotation at all.
            Assert.Matches("logo_img \\d+/10 rotation=3[0-5]\\d", screens[1]);
            Assert.Matches("logo_img \\d+/10 rotation=4\\d", screens[2]);
            Assert.DoesNotContain("rotation=", screens[3]);
        }

        [Fact]
        public void Tut04_AFrameFieldThatIsNoNumberLeavesThePlayhead()
        {
            // x1 is no number, so the scene prints OOPS and the playhead stays on frame 1.
            string output = Run("Tut04", "frames 5\nclick 10 350\ntype x1\nclick 60 310\nframes 1");
            Assert.Contains("OOPS", output);
            Assert.Contains("TimelineExample 1/100", LastScreen(output));
        }
    }
}
