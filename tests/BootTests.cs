/*
 * Runs the game as a HostProcess for 400 frames and checks its text log: from CompanyLogo to
 * Car_Customize, with the profile menu drawn.
 */
using Xunit;

namespace GameTests
{
    public class BootTests
    {
        [Fact]
        public void CompanyLogoBootsToTheProfileMenuWithTenEmptySlots()
        {
            string output = new HostProcess().Run("frames 400\nquit\n");
            Assert.Contains("scene: CompanyLogo", output);
            Assert.Contains("scene: Car_Customize", output);
            Assert.Contains("Label (40,4,245,50) Select Profile", output);
            // Ten slots, each drawn as an empty 200x40 button at x 0.
            Assert.Equal(10, System.Text.RegularExpressions.Regex.Matches(output, @"Button \(0,\d+,200,40\) EMPTY").Count);
            Assert.DoesNotContain("exception:", output);
        }
    }
}
