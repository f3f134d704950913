using UnityEngine;

// 오브젝트를 목표 위치로 부드럽게(감속) 옮긴다. 실제 시간으로 움직인다.
public class CpSpringPanel : IgnoreTimeScale
{
	public delegate void OnFinished(CpSpringPanel sp);

	public Vector3		target = Vector3.zero;
	public float		strength = 10.0f;
	public OnFinished	onFinished;

	public static CpSpringPanel Begin(GameObject go, Vector3 pos, float fStrength)
	{
		CpSpringPanel sp = go.GetComponent<CpSpringPanel>();
		if (sp == null)
			sp = go.AddComponent<CpSpringPanel>();
		sp.target = pos;
		sp.strength = fStrength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}

	public static void End(GameObject go)
	{
		CpSpringPanel sp = go.GetComponent<CpSpringPanel>();
		if (sp != null)
			sp.enabled = false;
	}

	void Update()
	{
		float fDelta = UpdateRealTimeDelta();
		Vector3 vDiff = target - transform.localPosition;
		if (vDiff.magnitude < 0.01f)
		{
			transform.localPosition = target;
			enabled = false;
			if (onFinished != null)
				onFinished(this);
			return;
		}

		transform.localPosition = transform.localPosition + vDiff * (1.0f - (float)System.Math.Exp(-strength * fDelta));
	}
}
