// Stand-in for UnityEngine.RuntimePlatform.
namespace UnityEngine
{
	public enum RuntimePlatform { WindowsPlayer = 2, WindowsEditor = 7, Android = 11 }
}
