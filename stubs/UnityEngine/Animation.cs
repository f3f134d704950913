// Stand-in for UnityEngine.Animation (legacy): no clips are loaded, so nothing is ever playing.
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public bool isPlaying { get { return false; } }
	}
}
