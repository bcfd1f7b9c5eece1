// Garage jobs M9-M12 through the host (scene Car_Customize), with a saved profile "Bob" in slot 0 that the game logs
// in on start. Clicks: menu rows at x 100, y 84 + 40 * row; Esc button (81,745); buy button (800,720).
using System.IO;
using System.Linq;
using Xunit;

namespace GameTests
{
    public class GarageTests
    {
        /// <summary>
        /// Customize and BuyMenu wait 2 frames and then click menu rows 1 and 2 (y 124 and 164).
        /// Esc clicks at once, with no wait.
        /// </summary>
        const string Customize = "frames 2\nclick 100 124\n", BuyMenu = "frames 2\nclick 100 164\n", Esc = "click 81 745\n";
        /// <summary>
        /// Row(3) clicks at y 84 + 120 = 204.
        /// </summary>
        static string Row(int row) { return "click 100 " + (84 + 40 * row) + "\n"; }

        /// <summary>A host whose saved profile Bob (slot 0, with this money and these prefs) is logged in on start.</summary>
        internal static HostProcess Profile(int money, params string[] prefs)
        {
            HostProcess host = new HostProcess();
            // Prefs lines are tab-separated: kind (s string, i int, f float), key, value. Keys of
            // profile 0 start with "0", as in 0Dollar for its money. Any extra prefs are appended
            // after these lines.
            File.WriteAllLines(host.PrefsFile, new[] { "s\tmonster_profile0\tBob", "i\tprofilenumber\t0", "i\t0Dollar\t" + money }.Concat(prefs));
            return host;
        }

        static string Run(HostProcess host, string script)
        {
            // Each Run starts the host in Car_Customize and ends with 2 frames and quit. Calling
            // it again on the same host reads the saved prefs, like a restart.
            string output = host.Run(script + "frames 2\nquit\n", "Car_Customize");
            Assert.DoesNotContain("exception:", output);
            return output;
        }

        /// <summary>
        /// Enumerable.Last throws InvalidOperationException when no line has the prefix, so a
        /// missing line fails the test.
        /// </summary>
        static string Last(string output, string prefix) { return output.Split('\n').Select(l => l.Trim()).Last(l => l.StartsWith(prefix)); }

        [Theory]
        [InlineData(2, "$3000")]
        [InlineData(4, "$1000")]
        public void M9_BuyingATruckPaysOwnsAndSelectsIt(int truck, string moneyLeft)
        {
            // Buy-menu row r shows truck r + 1. Starting from 5000, the money shown afterwards is
            // 3000 for truck 2 and 1000 for truck 4.
            HostProcess host = Profile(5000);
            string output = Run(host, BuyMenu + Row(truck - 1) + "click 800 720\n");
            Assert.Contains("Label (10,25,300,300) " + moneyLeft + "  I  Levels beaten: 0", output);
            // The first purchase unlocks achievement 1 and sets progress 1 on achievements 8 and
            // 9, as the prefs lines show.
            Assert.Contains("Box (332,696,360,72) Achievement Unlocked", output);
            Assert.StartsWith("garage truck: Truck" + truck + ",", Last(output, "garage truck:"));
            string[] prefs = File.ReadAllLines(host.PrefsFile);
            // The key "0car" followed by the truck number, with value 1, marks that truck as owned
            // by profile 0.
            Assert.Contains("i\t0car" + truck + "\t1", prefs);
            Assert.Contains("i\t0Achievement.1\t1", prefs);
            Assert.Contains("f\t0Achievement.8.Progress\t1", prefs);
            Assert.Contains("f\t0Achievement.9.Progress\t1", prefs);

            // A restart with no clicks must show the same money and the bought truck.
            output = Run(host, "frames 2\n");
            Assert.Contains("Label (10,25,300,300) " + moneyLeft + "  I  Levels beaten: 0", output);
            Assert.StartsWith("garage truck: Truck" + truck + ",", Last(output, "garage truck:"));
        }

        [Fact]
        public void M9_TooLittleMoneyRefusesAndAnOwnedTruckCostsNothing()
        {
            // Row(1) is truck 2, which is not owned. The buy is refused: the money stays 2000,
            // truck 1 stays selected and no 0car2 key is written.
            HostProcess host = Profile(2000, "i\t0car3\t1");
            string output = Run(host, BuyMenu + Row(1) + "click 800 720\n");
            Assert.Contains("$2000  I", Last(output, "Label (10,25,300,300)"));
            Assert.StartsWith("garage truck: Truck1,", Last(output, "garage truck:"));
            Assert.DoesNotContain("i\t0car2\t1", File.ReadAllLines(host.PrefsFile));

            // Truck 3 is already owned, so buying it only selects it: no money is spent and no
            // achievement notice appears.
            output = Run(host, BuyMenu + Row(2) + "click 800 720\n");
            Assert.Contains("$2000  I", Last(output, "Label (10,25,300,300)"));
            Assert.StartsWith("garage truck: Truck3,", Last(output, "garage truck:"));
            Assert.DoesNotContain("Achievement Unlocked", output);
        }

        [Fact]
        public void M9_ChangeTruckSelectsOwnedTrucksOnly()
        {
            // Money 10 is too little for any purchase.
            HostProcess host = Profile(10, "i\t0car3\t1");
            // Truck 3 looked at in the buy menu and left; Change Truck then Esc keeps truck 1; locked truck 2 is shown
            // with a lock and Esc keeps truck 1; owned truck 3 picked and Esc selects it.
            string output = Run(host, BuyMenu + Row(2) + Esc + Customize + Row(0) + Esc + "frames 2\n" + Row(0) + Row(1) + "frames 1\n" + Esc
                + "frames 2\n" + Row(0) + Row(2) + Esc);
            // The locked truck 2 is drawn with the lock image label.
            Assert.Contains("Label (437,349,150,150) [lockimage]", output);
            // "garage truck: " is 14 characters, so the next 6 are the "TruckN" name.
            string[] shown = output.Split('\n').Where(l => l.StartsWith("garage truck:")).Select(l => l.Substring(14, 6)).ToArray();
            // Lines naming the same truck as the line before are dropped, leaving one entry per
            // change.
            Assert.Equal(new[] { "Truck1", "Truck3", "Truck1", "Truck2", "Truck1", "Truck3" }, shown.Where((t, i) => i == 0 || t != shown[i - 1]));
            // The "0car" key holds the selected truck, here 3.
            Assert.Contains("i\t0car\t3", File.ReadAllLines(host.PrefsFile));
        }

        [Theory]
        [InlineData(3, 122, 1, 3, 1, 3)]
        [InlineData(5, 124, 2, 4, 2, 4)]
        public void M10_CustomizingRecomposesTheBodyAndIsReadBackAfterRestart(int flameRow, int flameTexture, int wheelA, int wheelB, int wheelC, int wheelD)
        {
            HostProcess host = Profile(10);
            // Vinyls > Flames > a flame; Esc twice; Wheels: A, B, back to A, back to B (each switch shows).
            string output = Run(host, Customize + "frames 2\n" + Row(2) + "frames 2\n" + Row(0) + "frames 2\n" + Row(flameRow) + "frames 2\n" + Esc + "frames 2\n" + Esc
                + "frames 2\n" + Row(5) + "frames 2\n" + Row(wheelA - 1) + "frames 2\n" + Row(wheelB - 1) + "frames 2\n" + Row(wheelC - 1) + "frames 2\n" + Row(wheelD - 1));
            // Flame row 3 gives Customtexture122 and row 5 gives Customtexture124, which is row +
            // 119 for both cases.
            Assert.Contains("garage body: color 9,0,69, layers chassisBaseBodyTexture Strips7 Customtexture" + flameTexture, output);
            // The prefix "garage truck: Truck1, wheels " is 29 characters, so the next 6 are the
            // first "WheelN". Wheel4 is the one shown before any pick.
            string[] wheels = output.Split('\n').Where(l => l.StartsWith("garage truck: Truck1, wheels Wheel")).Select(l => l.Substring(29, 6)).ToArray();
            Assert.Equal(new[] { "Wheel4", "Wheel" + wheelA, "Wheel" + wheelB, "Wheel" + wheelC, "Wheel" + wheelD }, wheels);

            // After a restart the flames menu is opened again, to check the saved choice.
            output = Run(host, Customize + "frames 2\n" + Row(2) + "frames 2\n" + Row(0) + "frames 2\n");
            Assert.Contains("Customtexture" + flameTexture, Last(output, "garage body:"));
            // All four wheels read back as the last pick, D.
            Assert.Equal("garage truck: Truck1, wheels Wheel" + wheelD + " Wheel" + wheelD + " Wheel" + wheelD + " Wheel" + wheelD, Last(output, "garage truck:"));
            // Row r is drawn 40 high at y 64 + 40r, so a click at 84 + 40r lands in its middle.
            // For example, row 3 is drawn at y 184.
            Assert.Contains("Label (0," + (64 + 40 * flameRow) + ",200,40) Flames " + flameRow, output);
        }

        [Theory]
        [InlineData("959 224", "255,28,28", "879 304", "141,28,255")]
        [InlineData("879 144", "141,255,28", "799 224", "28,255,255")]
        public void M11_ThePaletteColoursBodyAndGlassAndIsReadBackAfterRestart(string bodyClick, string body, string glassClick, string glass)
        {
            HostProcess host = Profile(10);
            // Menu row 1 opens the body palette and row 6 opens the glass palette, each clicked at
            // the coordinates given in the test data.
            string output = Run(host, Customize + "frames 2\n" + Row(1) + "frames 2\nclick " + bodyClick + "\nframes 2\n" + Esc + "frames 2\n" + Row(6) + "frames 2\nclick " + glassClick + "\n");
            Assert.StartsWith("garage body: color " + body + ",", Last(output, "garage body:"));
            Assert.Equal("garage glass: " + glass, Last(output, "garage glass:"));

            // A restart with no clicks must show the same body and glass colours.
            output = Run(host, "frames 2\n");
            Assert.StartsWith("garage body: color " + body + ",", Last(output, "garage body:"));
            Assert.Equal("garage glass: " + glass, Last(output, "garage glass:"));
        }

        [Theory]
        [InlineData(50, "garage turn: 9 degrees")]
        [InlineData(-50, "garage turn: 350 degrees")]
        public void M12_DraggingRightOfTheMenuSpinsTheTruck(int step, string turned)
        {
            // The x positions are 600, 600+step, then 600+2*step four times (Math.Min caps i at
            // 2). For step 50 that is 600, 650, 700, 700, 700, 700: a 100-pixel drag in all.
            string drag = string.Join("", Enumerable.Range(0, 6).Select(i => "click " + (600 + step * System.Math.Min(i, 2)) + " 400\n"));
            // Mouse0 is held down across all the moves and released afterwards, then 5 frames
            // pass. A drag left by 100 pixels reads 350, so the turn is reported within 0 to 360.
            string output = Run(Profile(10), "frames 2\nkey Mouse0\n" + drag + "release Mouse0\nframes 5\n");
            Assert.Equal(turned, Last(output, "garage turn:"));

            // A drag over the menu list (x <= 200) leaves the truck alone.
            output = Run(Profile(10), "frames 2\nkey Mouse0\nclick 100 400\nclick 150 400\nclick 190 400\nrelease Mouse0\nframes 5\n");
            Assert.Equal("garage turn: 0 degrees", Last(output, "garage turn:"));
        }
    }
}
