// Stand-in for the game's web servers (time-server, quest-server, game-server and levels .example).
// The game reaches it as an HTTP proxy (http_proxy=http://127.0.0.1:PORT) and it answers by host and path.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public static class GameServer
{
	// Port: --port N, else GAMESERVER_PORT, else 8787.
	static void Main (string[] args)
	{
		int i = Array.IndexOf (args, "--port");
		string port = i >= 0 && i + 1 < args.Length ? args [i + 1] : Environment.GetEnvironmentVariable ("GAMESERVER_PORT");
		Start (string.IsNullOrEmpty (port) ? 8787 : int.Parse (port)).WaitForShutdown ();
	}

	// Starts listening on 127.0.0.1:port (0 takes a free port, read it from Urls); stop with StopAsync.
	// dataDir holds the data files (default: data/ beside the program); they are read on every request.
	public static WebApplication Start (int port, string dataDir = null)
	{
		dataDir = dataDir ?? Path.Combine (AppContext.BaseDirectory, "data");
		WebApplicationBuilder builder = WebApplication.CreateSlimBuilder ();
		builder.WebHost.ConfigureKestrel (k => k.Listen (IPAddress.Loopback, port));
		builder.Logging.AddFilter ("Microsoft.AspNetCore", LogLevel.Warning);
		WebApplication app = builder.Build ();
		app.Run (c => Reply (c, dataDir));
		app.StartAsync ().GetAwaiter ().GetResult ();
		return app;
	}

	static Task Reply (HttpContext c, string dataDir)
	{
		string path = c.Request.Path.Value, file = null, text = null;
		DateTime now = DateTime.Now;
		// Quest: time left until the daily quest resets at the next local midnight.
		long[] quest = Left (now.Date.AddDays (1) - now);
		if (path.EndsWith ("/inet.php"))
			text = "inetTrue";
		else switch (c.Request.Host.Host + path) {
		case "time-server.example/api/serverHour.php": text = now.Hour.ToString (); break;
		case "time-server.example/api/serverDay.php": text = (now.Date - new DateTime (1970, 1, 1)).Days.ToString (); break;
		case "quest-server.example/api/timerEveryDay/timerHour.php": text = quest [1].ToString (); break;
		case "quest-server.example/api/timerMin.php": text = quest [2].ToString (); break;
		case "quest-server.example/api/timerSec.php": text = quest [3].ToString (); break;
		case "quest-server.example/api/timerEveryDay/quest.txt": file = "quest.txt"; break;
		case "quest-server.example/api/timerEveryDay/award.txt": file = "award.txt"; break;
		case "game-server.example/api/BTL.php": file = "BTL.json"; break;
		case "levels.example/BTL2/BTL2.php": file = "BTL2.json"; break;
		case "game-server.example/api/timerDay.php":
		case "game-server.example/api/timerHour.php":
		case "game-server.example/api/timerMin.php":
		case "game-server.example/api/timerSec.php":
			// Sale: time left until the end in saleEnd.txt (local time), part picked by timer<D/H/M/S>;
			// the day goes negative once the end has passed.
			DateTime end = DateTime.Parse (File.ReadAllText (Path.Combine (dataDir, "saleEnd.txt")).Trim (), CultureInfo.InvariantCulture);
			text = Left (end - now) ["DHMS".IndexOf (path [10])].ToString ();
			break;
		}
		if (file != null)
			text = File.ReadAllText (Path.Combine (dataDir, file));
		if (text == null) {
			c.Response.StatusCode = 404;
			return Task.CompletedTask;
		}
		c.Response.ContentType = file != null && file.EndsWith (".json") ? "application/json" : "text/plain";
		return c.Response.WriteAsync (text);
	}

	// Days, hours, minutes, seconds of a span; floored, so a span just past its end is day -1.
	static long[] Left (TimeSpan span)
	{
		long s = (long)Math.Floor (span.TotalSeconds), d = (long)Math.Floor (s / 86400.0);
		s -= d * 86400;
		return new long[] { d, s / 3600, s / 60 % 60, s % 60 };
	}
}
