using UnityEngine;

// 시간이 지나면 오브젝트를 지운다.
public class CpDestroy : MonoBehaviour
{
	public float m_fTime = 0.0f;

	public static CpDestroy Begin(GameObject go, float fTime)
	{
		CpDestroy cp = go.GetComponent<CpDestroy>();
		if (cp == null)
			cp = go.AddComponent<CpDestroy>();
		cp.m_fTime = fTime;
		return cp;
	}

	void Update()
	{
		m_fTime -= Time.unscaledDeltaTime;
		if (m_fTime <= 0.0f)
			Destroy(gameObject);
	}
}
