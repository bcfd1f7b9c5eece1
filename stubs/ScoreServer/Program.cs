// Stand-in of the game's web server: command-line entry point.
// Usage: dotnet run --project stubs/ScoreServer -- PORT [news-file-or-text]
using System;
using System.IO;
using System.Threading;

namespace ScoreServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port;
			if (args.Length < 1 || !int.TryParse(args[0], out port) || port < 1 || port > 65535)
			{
				Console.Error.WriteLine("usage: ScoreServer PORT [news-file-or-text]");
				return 2;
			}
			string news = null;
			if (args.Length > 1)
				news = File.Exists(args[1]) ? File.ReadAllText(args[1]).TrimEnd('\r', '\n') : args[1];

			using (var server = new ScoreServer(port, news))
			{
				server.Start();
				Console.WriteLine("stand-in game server listening on http://127.0.0.1:" + port + "/ (kill to stop)");
				Thread.Sleep(Timeout.Infinite); // stdin EOF does not stop it
			}
			return 0;
		}
	}
}
