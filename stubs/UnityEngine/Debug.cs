// Stand-in for UnityEngine.Debug: writes the game's log to standard error (standard output is the player's screen).
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void LogException(Exception exception) { Write("Exception: ", exception); }
		public static void LogFormat(string format, params object[] args) { Write("", string.Format(format, args)); }

		// The player may route the log elsewhere (a test collects it); standard error by default.
		public static Action<string> logHandler = s => Console.Error.WriteLine(s);
		static void Write(string prefix, object message) { logHandler(prefix + (message == null ? "Null" : message.ToString())); }
	}
}
