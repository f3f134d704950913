// Stand-in for NGUI's IgnoreTimeScale: a MonoBehaviour that measures time in real seconds, so it runs on
// while Time.timeScale is 0 (the base of the game's CpCmd and of every tween).
using UnityEngine;

public class IgnoreTimeScale : MonoBehaviour
{
	float m_fRealTimeDelta;

	// The real seconds of the last frame, as last taken by UpdateRealTimeDelta.
	public float realTimeDelta { get { return m_fRealTimeDelta; } }

	protected float UpdateRealTimeDelta()
	{
		m_fRealTimeDelta = Time.unscaledDeltaTime;
		return m_fRealTimeDelta;
	}
}
