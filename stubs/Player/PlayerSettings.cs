// Stand-in for the Unity player's part: the settings a run starts with.
using UnityEngine;

namespace Player
{
	public class PlayerSettings
	{
		public string PatchServer;                  // sets PatchManager.STR_CDN_URL (null keeps the built-in one)
		public string ResourcesFolder;              // null: src/Assets/Resources of this checkout
		public string DataFolder;                   // persistentDataPath, PlayerPrefs, bundle cache (null: a temp folder)
		public SystemLanguage Language = SystemLanguage.English;
		public int FramesPerSecond = 30;
		public string Account;                      // the publisher account the device is signed in to (null keeps the SDK stand-in's)
	}
}
