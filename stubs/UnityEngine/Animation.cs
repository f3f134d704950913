// Stand-in for UnityEngine.Animation (legacy): no clips are loaded. A prefab may give the length of the clip the
// animation plays by itself (m_fClipLength, in seconds, as the art's clip would run): it is playing for that long from
// the first frame it is asked while active and enabled. Without one nothing is ever playing, and Play finds no clip
// (false, as Unity answers for a missing clip).
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public float m_fClipLength = 0f;
		float m_fStart = -1f;

		public bool isPlaying
		{
			get
			{
				if (m_fStart < 0f && isActiveAndEnabled)
					m_fStart = Time.time;
				return m_fStart >= 0f && Time.time < m_fStart + m_fClipLength;
			}
		}
		public bool Play(string animation) { return false; }
	}
}
