// A plain stand-in of the game server (not the real server): the console entry point. It answers
// the app's JSON calls on 127.0.0.1 at the port given as the first argument (or in
// GAMESERVER_PORT; 8080 when neither is given) until Ctrl+C, and prints each call it answers.
using System;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			var portText = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAMESERVER_PORT");
			var port = string.IsNullOrEmpty(portText) ? 8080 : int.Parse(portText);
			using var server = new GameServerStandIn(port) { Log = Console.WriteLine };
			server.Start();
			Console.WriteLine("Game server stand-in on {0} (set SOLRIVEX_STAGE={0} for the app); Ctrl+C ends it", server.BaseAddress);
			using var stop = new ManualResetEventSlim();
			Console.CancelKeyPress += (_, e) =>
			{
				e.Cancel = true;
				stop.Set();
			};
			stop.Wait();
			return 0;
		}
	}
}
