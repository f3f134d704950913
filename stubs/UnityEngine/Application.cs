// Stand-in for UnityEngine.Application: an Android device (the SDK bridge is Android's) whose folders are under the
// player's data folder. Scenes are not written: LoadLevelAsync completes at the next frame and sets loadedLevelName,
// leaving the objects as they are.
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static SystemLanguage systemLanguage { get { return Engine.systemLanguage; } }
		public static int targetFrameRate { get; set; } = -1;
		public static string loadedLevelName { get; private set; } = "";

		public static string persistentDataPath { get { return Folder(Engine.dataFolder); } }
		public static string dataPath { get { return Folder(Path.Combine(Engine.dataFolder, "app")); } }
		static string Folder(string path) { Directory.CreateDirectory(path); return path; }

		// Ends the player: every script gets OnApplicationQuit, then the player's loop stops.
		public static void Quit()
		{
			if (Engine.quitRequested) return;
			Engine.quitRequested = true;
			Engine.SendToAllScripts("OnApplicationQuit");
		}

		// The device would open a browser; here the address goes to the log.
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.RunOnMainThread(() => { loadedLevelName = levelName; op.m_bDone = true; });
			return op;
		}
	}
}
