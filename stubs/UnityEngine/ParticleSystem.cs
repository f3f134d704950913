// Stand-in for UnityEngine.ParticleSystem: no particles are drawn; it keeps whether it is paused.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		internal bool m_bPaused;
		public void Pause() { m_bPaused = true; }
	}
}
