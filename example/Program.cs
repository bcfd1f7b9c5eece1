// The host's part: plays Unity's role for the game's scripts. It builds the scene that the game loads,
// runs the frame loop and reads commands from standard input, one a line (see README.md).
using System;

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Host host = new Host();
            host.Start(args.Length > 0 ? args[0] : "CompanyLogo");
            string line;
            while ((line = Console.ReadLine()) != null)
                if (!host.Run(line)) break;
            return 0;
        }
    }
}
