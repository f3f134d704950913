// Stand-in for UnityEngine.KeyCode (Unity's values).
namespace UnityEngine
{
	public enum KeyCode { None = 0, Escape = 27, F1 = 282, F2 = 283, F3 = 284, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F12 = 293, Menu = 319 }
}
