// A plain stand-in of the Android device that launches the app (not part of the app): the console
// entry point. See DeviceHost.cs for what it does, and README's "Start" section for the commands.
using System;
using System.IO;
using System.Threading;

namespace AndroidHost
{
	public static class Program
	{
		const string Usage =
			"usage: AndroidHost [--app solrivex|simulator] [--seconds N] [--frames N] [--device DIR] [--guest-key KEY] [--log]\n" +
			"  --app        the app to launch: the game (009, default) or the slot simulator (015)\n" +
			"  --seconds    how long the app runs (default 20)\n" +
			"  --frames     at most this many frames (default: no limit)\n" +
			"  --device     the device's storage, kept between runs; the app's data goes to DIR/Documents\n" +
			"               (default: device beside the host)\n" +
			"  --guest-key  put a guest sign-in with this authorization key in the app's data first\n" +
			"  --log        also print the app's log lines\n" +
			"The game server is the one SOLRIVEX_STAGE names (e.g. http://127.0.0.1:8080).";

		public static int Main(string[] args)
		{
			var app = "solrivex";
			var seconds = 20.0;
			var frames = int.MaxValue;
			var device = Path.Combine(AppContext.BaseDirectory, "device");
			string guestKey = null;
			var echo = false;
			for (var i = 0; i < args.Length; i++)
			{
				switch (args[i])
				{
					case "--app" when i + 1 < args.Length:
						app = args[++i];
						break;
					case "--seconds" when i + 1 < args.Length:
						seconds = double.Parse(args[++i], System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "--frames" when i + 1 < args.Length:
						frames = int.Parse(args[++i]);
						break;
					case "--device" when i + 1 < args.Length:
						device = args[++i];
						break;
					case "--guest-key" when i + 1 < args.Length:
						guestKey = args[++i];
						break;
					case "--log":
						echo = true;
						break;
					default:
						Console.Error.WriteLine(Usage);
						return 2;
				}
			}
			var assembly = app == "simulator" ? typeof(SlotSimulator.Android.MainActivity).Assembly
				: app == "solrivex" ? typeof(Solrivex.Android.SplashActivity).Assembly
				: null;
			if (assembly == null)
			{
				Console.Error.WriteLine(Usage);
				return 2;
			}
			var host = new DeviceHost(assembly, device, echo);
			if (guestKey != null)
				host.StoreGuestAuthorization(guestKey);
			var summary = host.Run(TimeSpan.FromSeconds(seconds), frames);
			Console.WriteLine(summary);
			// The app's worker threads may still run; the device ends the process as Android would.
			Console.Out.Flush();
			System.Environment.Exit(summary.Crash == null ? 0 : 1);
			return 0;
		}
	}
}
