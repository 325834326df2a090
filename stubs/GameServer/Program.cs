// Stand-in for the game's server (not the server): `dotnet run --project stubs/GameServer [port]`.
using System;
using System.Threading;

internal static class Program
{
	public static int Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
		using (GameServer server = new GameServer(port))
		{
			server.Start();
			Console.WriteLine("Game server stand-in at " + server.Url);
			Console.WriteLine("Point the game at it: GAME_SERVER_URL=" + server.Url);
			new ManualResetEvent(false).WaitOne();
		}
		return 0;
	}
}
