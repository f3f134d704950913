// Stand-in for the Unity player: starts the game (PlayerHost) and reads the user's commands from standard input:
//   screen | click PATH | drag PATH DX DY | type PATH TEXT | key KEYCODE | wait SECONDS | quit
// Arguments: --cdn ADDRESS (patch server), --resources FOLDER, --data FOLDER, --language SystemLanguage, --fps N,
// --account NAME (the publisher account the device is signed in to).
using System;
using System.Globalization;
using UnityEngine;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			PlayerSettings settings = new PlayerSettings();
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				string v = args[i + 1];
				switch (args[i])
				{
					case "--cdn": settings.PatchServer = v; break;
					case "--resources": settings.ResourcesFolder = v; break;
					case "--data": settings.DataFolder = v; break;
					case "--language": settings.Language = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), v, true); break;
					case "--fps": settings.FramesPerSecond = int.Parse(v); break;
					case "--account": settings.Account = v; break;
					default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
				}
			}

			PlayerHost host = new PlayerHost();
			host.Start(settings);
			string line;
			while (host.IsRunning && (line = Console.ReadLine()) != null)
			{
				string[] part = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
				if (part.Length == 0) continue;
				switch (part[0])
				{
					case "screen": Console.Write(host.Screen()); Console.WriteLine("."); break;
					case "click" when part.Length > 1: host.Click(part[1]); break;
					case "drag" when part.Length > 2:
						string[] d = part[2].Split(' ', StringSplitOptions.RemoveEmptyEntries);
						host.Drag(part[1], float.Parse(d[0], CultureInfo.InvariantCulture), float.Parse(d[1], CultureInfo.InvariantCulture));
						break;
					case "type" when part.Length > 1: host.Type(part[1], part.Length > 2 ? part[2] : ""); break;
					case "key" when part.Length > 1: host.Key((KeyCode)Enum.Parse(typeof(KeyCode), part[1], true)); break;
					case "wait" when part.Length > 1: host.Wait(float.Parse(part[1], CultureInfo.InvariantCulture)); break;
					case "quit": host.Quit(); Environment.Exit(0); return 0;
					default: Console.WriteLine("commands: screen | click PATH | drag PATH DX DY | type PATH TEXT | key KEYCODE | wait SECONDS | quit"); break;
				}
			}
			host.Quit();
			Environment.Exit(0);	// the game's socket threads are foreground threads: the player ends them with itself
			return 0;
		}
	}
}
