// Stand-in for UnityEngine.Animation (legacy): no clips are loaded, so nothing is ever playing
// and Play finds no clip (false, as Unity answers for a missing clip).
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public bool isPlaying { get { return false; } }
		public bool Play(string animation) { return false; }
	}
}
