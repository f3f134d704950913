// Stand-in for NGUI's SpringPanel: moves a (draggable) panel to a target position, easing out in real time,
// shifting its clip rectangle the other way so the same content stays inside it.
using UnityEngine;

public class SpringPanel : IgnoreTimeScale
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		float fDelta = UpdateRealTimeDelta();
		Vector3 before = transform.localPosition;
		Vector3 diff = target - before;
		bool bDone = diff.magnitude < 0.01f;
		Vector3 after = bDone ? target : before + diff * (1f - (float)System.Math.Exp(-strength * fDelta));
		transform.localPosition = after;

		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null)
		{
			Vector3 move = after - before;
			panel.clipRange.x -= move.x;
			panel.clipRange.y -= move.y;
		}

		if (bDone)
		{
			enabled = false;
			if (onFinished != null) onFinished();
		}
	}
}
