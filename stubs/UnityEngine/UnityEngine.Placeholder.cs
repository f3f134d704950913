// Stand-in for the Unity engine: grows with the members the game calls.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
	}
}
