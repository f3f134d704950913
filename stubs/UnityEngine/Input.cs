// Stand-in for UnityEngine.Input: keys pressed by the player (its `key` command) and its taps (`click`), each down
// for one frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static readonly List<KeyCode> s_lstQueued = new List<KeyCode>();
		static readonly List<KeyCode> s_lstDown = new List<KeyCode>();

		public static bool anyKeyDown { get { return s_lstDown.Count > 0; } }
		public static bool GetKeyDown(KeyCode key) { return s_lstDown.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return s_lstDown.Contains(MOUSE + button); }

		// A tap (the player's click) holds mouse button 0 down during the next frame.
		const KeyCode MOUSE = (KeyCode)323;
		internal static void PressMouseButton(int button) { Press(MOUSE + button); }

		// The player presses a key: it is down during the next frame.
		internal static void Press(KeyCode key) { lock (s_lstQueued) s_lstQueued.Add(key); }
		internal static void BeginFrame() { s_lstDown.Clear(); lock (s_lstQueued) { s_lstDown.AddRange(s_lstQueued); s_lstQueued.Clear(); } }
	}
}
