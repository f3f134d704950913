// Stand-in for NGUI's UITweener: the base of the tweens. A tween moves a value from `from` to `to` over `duration`
// seconds after `delay`, in real time (or game time when ignoreTimeScale is off), shaped by its method.
// Style Once ends at the end value, then calls onFinished and sends callWhenFinished to eventReceiver;
// PingPong goes back and forth until stopped.
using UnityEngine;

public abstract class UITweener : IgnoreTimeScale
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut }
	public enum Style { Once, PingPong }

	public delegate void OnFinished(UITweener tween);

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public bool ignoreTimeScale = true;
	public float delay;
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;
	public OnFinished onFinished;

	bool m_bStarted;
	float m_fWait;          // delay still to wait
	float m_fFactor;        // 0 at `from`, 1 at `to`
	float m_fDirection = 1f;

	// Gets (or adds) the tween of type T on the object and starts it from its beginning.
	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.m_bStarted = false;
		comp.m_fFactor = 0f;
		comp.m_fDirection = 1f;
		comp.duration = duration;
		comp.style = Style.Once;
		comp.eventReceiver = null;
		comp.callWhenFinished = null;
		comp.onFinished = null;
		comp.enabled = true;
		return comp;
	}

	void Update()
	{
		float fDelta = ignoreTimeScale ? UpdateRealTimeDelta() : Time.deltaTime;
		if (!m_bStarted)
		{
			m_bStarted = true;
			m_fWait = delay;
			fDelta = 0f;
		}
		if (m_fWait > 0f)
		{
			m_fWait -= fDelta;
			if (m_fWait > 0f) return;
			fDelta = -m_fWait;
			m_fWait = 0f;
		}

		m_fFactor += (duration > 0f ? fDelta / duration : 1f) * m_fDirection;
		if (style == Style.PingPong)
		{
			while (m_fFactor > 1f || m_fFactor < 0f)
			{
				m_fFactor = m_fFactor > 1f ? 2f - m_fFactor : -m_fFactor;
				m_fDirection = -m_fDirection;
			}
			Sample(m_fFactor, false);
			return;
		}

		if (m_fFactor < 1f)
		{
			Sample(m_fFactor, false);
			return;
		}
		m_fFactor = 1f;
		Sample(1f, true);
		enabled = false;
		if (onFinished != null) onFinished(this);
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
			eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
	}

	// Puts the value at `factor` of the way (0..1), shaped by the method.
	public void Sample(float factor, bool isFinished)
	{
		float t = Mathf.Clamp01(factor);
		const float HALF_PI = (float)(System.Math.PI / 2);
		switch (method)
		{
		case Method.EaseIn: t = 1f - Mathf.Cos(t * HALF_PI); break;
		case Method.EaseOut: t = Mathf.Sin(t * HALF_PI); break;
		case Method.EaseInOut: t = (1f - Mathf.Cos(t * HALF_PI * 2f)) * 0.5f; break;
		}
		OnUpdate(t, isFinished);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);
}
