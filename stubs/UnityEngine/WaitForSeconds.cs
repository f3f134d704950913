// Stand-in for UnityEngine.WaitForSeconds: waits in game time (Time.time, which honours Time.timeScale).
namespace UnityEngine
{
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_fSeconds;
		public WaitForSeconds(float seconds) { m_fSeconds = seconds; }
	}
}
