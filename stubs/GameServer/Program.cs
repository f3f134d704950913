// Stand-in for the game's login, game and chat servers (not the real servers), as a program:
//   GameServer [--host ADDRESS] [--login-port PORT] [--data FILE]
// prints the ports it listens on and runs until standard input closes or Ctrl-C.
using System;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string host = "127.0.0.1";
			int loginPort = 10000;
			string data = null;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--host": host = args[i + 1]; break;
					case "--login-port": loginPort = int.Parse(args[i + 1]); break;
					case "--data": data = args[i + 1]; break;
					default:
						Console.Error.WriteLine("usage: GameServer [--host ADDRESS] [--login-port PORT] [--data FILE]");
						return 2;
				}
			}

			GameServerHost server = new GameServerHost();
			server.Start(host, loginPort, 0, 0, data);
			Console.WriteLine("login " + host + ":" + server.LoginPort);
			Console.WriteLine("game " + host + ":" + server.GamePort);
			Console.WriteLine("chat " + host + ":" + server.ChatPort);

			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
			new Thread(() =>
			{
				while (Console.In.ReadLine() != null) { }
				stop.Set();
			}) { IsBackground = true }.Start();

			stop.WaitOne();
			server.Stop();
			return 0;
		}
	}
}
