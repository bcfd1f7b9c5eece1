// The game's web jobs against the server stand-in started in-process on a free loopback port:
// M7 global board (menu and testSceneLoadGlobalScores), M8 news, submissions and their rules, the refused activation.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using Server = ScoreServer.ScoreServer;

namespace GameTests
{
    [Collection("in-process")]
    public class WebTests
    {
        // Car_Customize: EMPTY slot 0, name "Bob", Enter -> main menu (news at the top).
        const string Profile = "frames 2\nclick 100 84\nframes 70\ntype Bob\nclick 800 720\nframes 2\n";
        // Main menu -> Levels -> Level 1's Global Score button.
        const string GlobalScore = "click 100 84\nframes 40\nclick 620 385\nframes 2\n";
        const string TimesUrl = "http://www.game-backend.example/php/mth/Levels.php";
        const string BoardUrl = "http://scores.example/php/mth/mainscreenglobalranking_time.php";

        /// <summary>
        /// Binding to port 0 lets the operating system choose a free loopback port; stopping the
        /// listener at once releases it for the server, or leaves it unused for the offline test.
        /// </summary>
        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static Server StartServer(string news = null)
        {
            Server s = new Server(FreePort(), news);
            s.Start();
            WWW.ServerBase = s.BaseUrl;
            return s;
        }

        static HostProcess Host(Server s) { return new HostProcess { Server = s.BaseUrl.TrimEnd('/') }; }

        // As EndofControl.getinfo sends a level's time (minutes*100+seconds) and reads the answer.
        static int SubmitTime(string name, int time)
        {
            // The time packs minutes and seconds as minutes*100+seconds, so 145 is 01:45 and 59 is
            // 00:59.
            WWW w = new WWW(TimesUrl + "?myform_table=Level1&myform_score=" + time + "&myform_name=" + WWW.EscapeURL(name));
            Assert.Null(w.error);
            // The second argument marks the answer as a reply to this submission, so the parser
            // sets the rank that the next line returns.
            new JSONDataHandler().processIncomingTimesLeaderboardJSONData(w.text, true);
            return Blackbox.rankOfCurrentTimeSubmission;
        }

        [Fact]
        public void SubmittedTimesAreRankedOnTheMenusGlobalScoreAndTheTestScene()
        {
            using (Server s = StartServer())
            {
                // Lower times rank higher: 145 is first while alone, 59 then takes rank 1, and 200
                // comes third behind both.
                Assert.Equal(1, SubmitTime("Ann", 145));
                Assert.Equal(1, SubmitTime("Bob", 59));
                Assert.Equal(3, SubmitTime("Cid", 200));
                HostProcess host = Host(s);
                // The same board must appear both through the menu's Global Score button and in
                // the scene that loads it directly.
                foreach (string output in new[] { host.Run(Profile + GlobalScore + "quit\n", "Car_Customize"), host.Run("frames 2\nquit\n", "testSceneLoadGlobalScores") })
                {
                    Assert.Contains("mainscreenglobalranking_time.php?myform_table=Level1", output);
                    Assert.Contains("Rank    Name", output);
                    // Rank, name and time columns each print as one newline-separated block, in
                    // the order 00:59, 01:45, 02:00.
                    Assert.Contains(" 1\n2\n3\n", output);
                    Assert.Contains(" Bob\nAnn\nCid\n", output);
                    Assert.Contains(" 00:59\n01:45\n02:00\n", output);
                    Assert.DoesNotContain("exception:", output);
                }
            }
            // An answer without the optional entry date, country and date fields still reads.
            LeaderboardEntry[] board = new JSONDataHandler().processIncomingTimesLeaderboardJSONData("{\"leaderboardEntries\":[{\"rank\":\"1\",\"playerName\":\"Dan\",\"time\":\"42\"}]}", true);
            Assert.Equal("Dan", board[0].playerName);
        }

        [Fact]
        public void PagingToAnotherLevelAndOpeningItsGlobalScoreLoadsItsOwnBoard()
        {
            using (Server s = StartServer())
            {
                SubmitTime("Ann", 145);
                string page = "frames 1\nrelease {0}\nframes 40\nclick 620 385\nframes 2\n";
                string output = Host(s).Run(Profile + GlobalScore + "key RightArrow\n" + string.Format(page, "RightArrow")
                    + "key LeftArrow\n" + string.Format(page, "LeftArrow") + "quit\n", "Car_Customize");
                string[] boards = output.Split("mainscreenglobalranking_time.php?myform_table=");
                // Four pieces: the text before the first request, then Level1, the paged level and
                // Level1 again.
                Assert.Equal(4, boards.Length);
                Assert.StartsWith("Level3", boards[2]); // the second page's level is scene and table Level3
                Assert.Contains("No entries for this board yet.", boards[2]);
                Assert.DoesNotContain(" Ann\n", boards[2]);
                Assert.StartsWith("Level1", boards[3]);
                Assert.Contains(" Ann\n", boards[3]);
            }
        }

        [Fact]
        public void NewsIsShownCachedAndItsLinkOpens()
        {
            // The news answer is the headline and its link joined by a bar.
            using (Server s = StartServer("Truck fest on Sunday|http://news.example/fest"))
            {
                HostProcess host = Host(s);
                // Clicking the news button at (500,30) opens its link, and the headline and link
                // are kept in prefs under News and NewsLink.
                string output = host.Run(Profile + "click 500 30\nquit\n", "Car_Customize");
                Assert.Contains("request: GET http://news.example/news.php?gid=", output);
                Assert.Contains("Button (257,4,540,55) Truck fest on Sunday", output);
                Assert.Contains("open url: http://news.example/fest", output);
                string prefs = File.ReadAllText(host.PrefsFile);
                Assert.Contains("News\tTruck fest on Sunday", prefs);
                Assert.Contains("NewsLink\thttp://news.example/fest", prefs);
            }
        }

        [Fact]
        public void AServerThatIsNotRunningGivesTheOfflineMessages()
        {
            // A port just released by FreePort has no listener, so every request fails: the news
            // button shows the offline text and the board shows no entries.
            string output = new HostProcess { Server = "http://127.0.0.1:" + FreePort() }.Run(Profile + GlobalScore + "quit\n", "Car_Customize");
            Assert.Contains("Button (257,4,540,55) No News, you're offline...", output);
            Assert.Contains("w.error:", output);
            Assert.Contains("No entries for this board yet.", output);
            Assert.DoesNotContain("open url:", output);
        }

        [Fact]
        public void AnEmptyBoardShowsNoEntries()
        {
            using (Server s = StartServer())
            {
                string output = Host(s).Run("frames 2\nquit\n", "testSceneLoadGlobalScores");
                // An empty entries array is a valid reply, not an error, and still gives the
                // no-entries text.
                Assert.Contains("\"leaderboardEntries\":[]", output);
                Assert.DoesNotContain("w.error:", output);
                Assert.Contains("No entries for this board yet.", output);
            }
        }

        [Fact]
        public void AScoreIsStoredOnlyWithTheGamesHash()
        {
            using (StartServer())
            {
                // As EndofControl.getInfoScores: com2 = name|points|level|seconds|platform|device, hash = md5(name+points+secret).
                string com2 = "?myform_table=scEntry&com2=" + WWW.EscapeURL("Bob|1250|1|42|2|none");
                // Hashing with the wrong key gives a different hash, so the server answers with an
                // error.
                WWW bad = new WWW(TimesUrl + com2 + "&hash=" + Md5.Md5Sum("Bob1250wrong"));
                Assert.NotNull(bad.error);
                WWW good = new WWW(TimesUrl + com2 + "&hash=" + Md5.Md5Sum("Bob1250YOUR_SECRET_KEY"));
                Assert.Null(good.error);
                // Only the submission with the matching hash is stored, so the board holds a
                // single entry, ranked first.
                LeaderboardEntry[] board = new JSONDataHandler().processIncomingScoresLeaderboardJSONData(good.text, true);
                Assert.Single(board);
                Assert.Equal("1250", board[0].score);
                Assert.Equal(1, Blackbox.rankOfCurrentScoreSubmission);
            }
        }

        [Fact]
        public void TheSerialActivationIsRefused()
        {
            using (StartServer())
            {
                // customize_menu_camera.activagame's POST; only "ok " would unlock.
                WWWForm form = new WWWForm();
                form.AddField("myform_name", "Bob");
                form.AddField("myform_score", "AAAA-BBBB-CCCC-DDDD");
                form.AddField("myform_table", "");
                WWW w = new WWW(BoardUrl, form);
                Assert.Null(w.error);
                // The server answers without an error, but with neither the unlock text nor an
                // empty body.
                Assert.NotEqual("ok ", w.text);
                Assert.NotEqual("", w.text);
            }
        }
    }
}
