// Test helper: runs the example host in its own process (a fresh start of the game) with a command script,
// its own prefs file, and the game server setting pointed at this machine.
using System;
using System.Diagnostics;
using System.IO;

namespace GameTests
{
    public class HostProcess
    {
        public string PrefsFile = Path.Combine(Path.GetTempPath(), "gametests-" + Guid.NewGuid().ToString("N") + ".prefs");
        public string Server = "http://127.0.0.1:9";

        public string Run(string script, string scene = null)
        {
            string dll = Path.Combine(AppContext.BaseDirectory, "example.dll");
            ProcessStartInfo psi = new ProcessStartInfo("dotnet", "\"" + dll + "\"" + (scene == null ? "" : " " + scene))
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false
            };
            psi.Environment["GAME_PREFS"] = PrefsFile;
            psi.Environment["GAME_SERVER"] = Server;
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Write(script.Replace("\r", ""));
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd();
                string errors = p.StandardError.ReadToEnd();
                p.WaitForExit();
                return output + errors;
            }
        }
    }
}
