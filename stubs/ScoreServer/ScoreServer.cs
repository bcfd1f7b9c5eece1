// Stand-in of the game's web server: global time/score boards, level-end submissions,
// news text and a serial-activation check that always refuses. In-memory, loopback only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace ScoreServer
{
	public sealed class ScoreServer : IDisposable
	{
		public const string SecretKey = "YOUR_SECRET_KEY"; // EndofControl.getInfoScores
		public const string DefaultNews = "Welcome back!|http://127.0.0.1/news";
		public const int BoardSize = 100;

		sealed class Entry
		{
			public string Name, Date, Extra;
			public double Sort; // time: MMSS int (lower wins); score: points (higher wins)
			public string Value;  // submitted text as given
		}

		readonly int port;
		readonly string newsText;
		readonly object gate = new object();
		readonly Dictionary<string, List<Entry>> times = new Dictionary<string, List<Entry>>();
		readonly Dictionary<string, List<Entry>> scores = new Dictionary<string, List<Entry>>();
		HttpListener listener;
		Thread thread;
		DateTime lastDate = DateTime.MinValue;

		public ScoreServer(int port, string newsText)
		{
			this.port = port;
			this.newsText = string.IsNullOrEmpty(newsText) ? DefaultNews : newsText;
		}

		public string BaseUrl { get { return "http://127.0.0.1:" + port + "/"; } }

		public void Start()
		{
			if (listener != null) return;
			listener = new HttpListener();
			listener.Prefixes.Add(BaseUrl);
			listener.Start();
			thread = new Thread(Loop) { IsBackground = true, Name = "ScoreServer" };
			thread.Start();
		}

		public void Stop()
		{
			var l = listener;
			if (l == null) return;
			listener = null;
			try { l.Stop(); l.Close(); } catch (Exception) { }
			if (thread != null && thread != Thread.CurrentThread) thread.Join(2000);
			thread = null;
		}

		public void Dispose() { Stop(); }

		void Loop()
		{
			var l = listener;
			while (l != null && l.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = l.GetContext(); } catch (Exception) { return; }
				try { Handle(ctx); }
				catch (Exception e) { Console.WriteLine("error: " + e.Message); try { ctx.Response.Abort(); } catch (Exception) { } }
			}
		}

		void Handle(HttpListenerContext ctx)
		{
			var req = ctx.Request;
			var f = ParseForm(req.Url.Query.TrimStart('?'));
			if (req.HasEntityBody)
				using (var r = new StreamReader(req.InputStream, Encoding.UTF8))
					foreach (var kv in ParseForm(r.ReadToEnd())) f[kv.Key] = kv.Value;
			string path = req.Url.AbsolutePath.ToLowerInvariant(), kind, body;
			int status = 200;
			string table = Get(f, "myform_table");

			if (path.EndsWith("mainscreenglobalranking_time.php"))
			{
				if (f.ContainsKey("myform_score") || f.ContainsKey("myform_name"))
				{ kind = "activation"; body = "invalid serial"; }
				else
				{ kind = "board " + table; body = Board(times, table, "", false); }
			}
			else if (path.EndsWith("levels.php") && table == "scEntry")
			{
				kind = "score";
				body = SubmitScore(Get(f, "com2"), Get(f, "hash"), ref status);
			}
			else if (path.EndsWith("levels.php") && table != "" && f.ContainsKey("myform_score"))
			{
				kind = "time " + table;
				int t;
				if (!int.TryParse(Get(f, "myform_score"), NumberStyles.Integer, CultureInfo.InvariantCulture, out t))
				{ status = 400; body = "bad time"; }
				else
				{
					string date;
					lock (gate) date = Add(times, table, new Entry { Name = Get(f, "myform_name"), Sort = t, Value = t.ToString(CultureInfo.InvariantCulture) });
					body = Board(times, table, date, false);
				}
			}
			else if (f.ContainsKey("gid"))
			{ kind = "news"; body = newsText; }
			else
			{ kind = "unknown"; status = 404; body = "not found"; }

			var bytes = Encoding.UTF8.GetBytes(body);
			ctx.Response.StatusCode = status;
			ctx.Response.ContentType = body.StartsWith("{") ? "application/json; charset=utf-8" : "text/plain; charset=utf-8";
			ctx.Response.ContentLength64 = bytes.Length;
			ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
			ctx.Response.Close();
			Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + req.HttpMethod + " " + req.Url.PathAndQuery + " -> " + status + " " + kind + (status == 200 ? "" : " (" + body + ")"));
		}

		// com2 = name|points|level|seconds|platform|device ; hash = md5hex(name + points + secret)
		string SubmitScore(string com2, string hash, ref int status)
		{
			var p = com2.Split('|');
			if (p.Length < 6) { status = 400; return "bad com2"; }
			int n = p.Length;
			string name = string.Join("|", p, 0, n - 5), points = p[n - 5], level = p[n - 4];
			if (!string.Equals(Md5Hex(name + points + SecretKey), hash, StringComparison.OrdinalIgnoreCase))
			{ status = 403; return "bad hash"; } // <= 10 chars: the game never tries to parse it
			double v;
			if (!double.TryParse(points.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
			{ status = 400; return "bad score"; }
			string date, table = "Level" + level;
			lock (gate) date = Add(scores, table, new Entry { Name = name, Sort = -v, Value = points, Extra = p[n - 3] });
			return Board(scores, table, date, true);
		}

		string Add(Dictionary<string, List<Entry>> store, string table, Entry e)
		{
			var now = DateTime.Now;
			if (now <= lastDate) now = lastDate.AddTicks(10); // keep every date unique
			lastDate = now;
			e.Date = now.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture);
			List<Entry> list;
			if (!store.TryGetValue(table, out list)) store[table] = list = new List<Entry>();
			list.Add(e);
			return e.Date;
		}

		// {"myEntryDate":"..","leaderboardEntries":[{"rank","playerName","country","time","date","score"}]}, all strings
		string Board(Dictionary<string, List<Entry>> store, string table, string myDate, bool isScore)
		{
			List<Entry> top;
			lock (gate)
			{
				List<Entry> list;
				top = store.TryGetValue(table ?? "", out list)
					? list.OrderBy(x => x.Sort).Take(BoardSize).ToList() // stable: earlier entry wins ties
					: new List<Entry>();
			}
			var rows = top.Select((e, i) => new Dictionary<string, string> {
				{ "rank", (i + 1).ToString(CultureInfo.InvariantCulture) },
				{ "playerName", e.Name },
				{ "country", "" },
				{ "time", isScore ? Clock(e.Extra, 60) : Clock(e.Value, 100) },
				{ "date", e.Date },
				{ "score", e.Value },
			}).ToList();
			return JsonSerializer.Serialize(new Dictionary<string, object> { { "myEntryDate", myDate }, { "leaderboardEntries", rows } });
		}

		// "MM:SS" as EndofControl.convert prints it; times come as minutes*100+seconds (unit 100),
		// score rows carry whole play seconds (unit 60).
		static string Clock(string v, int unit)
		{
			double d;
			if (!double.TryParse((v ?? "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return "";
			int n = (int)Math.Abs(d);
			return (n / unit).ToString("00") + ":" + (n % unit).ToString("00");
		}

		static string Md5Hex(string s)
		{
			return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(s))).ToLowerInvariant();
		}

		static string Get(Dictionary<string, string> f, string k)
		{
			string v;
			return f.TryGetValue(k, out v) ? v : "";
		}

		static Dictionary<string, string> ParseForm(string s)
		{
			var d = new Dictionary<string, string>();
			foreach (var part in s.Split('&'))
			{
				if (part.Length == 0) continue;
				int eq = part.IndexOf('=');
				string k = eq < 0 ? part : part.Substring(0, eq), v = eq < 0 ? "" : part.Substring(eq + 1);
				d[Unescape(k)] = Unescape(v);
			}
			return d;
		}

		static string Unescape(string s)
		{
			try { return Uri.UnescapeDataString(s.Replace('+', ' ')); } catch (Exception) { return s; }
		}
	}
}
