using UnityEngine;

// "접속 중" 화면 (Prefabs/UI/Connecting): 입력을 막고 아이콘을 돌린다. 시간이 다 되면 닫힌다.
public class CpUI_Connecting : MonoBehaviour
{
	public static CpUI_Connecting m_This = null;

	public GameObject m_goIcon;
	public float m_fTimeOut = 10.0f;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Connecting Show(bool bShow, float fTimeOut, bool bShowIcon)
	{
		if (bShow == false)
		{
			if (m_This == null)
				return null;

			Destroy(m_This.gameObject);
			m_This = null;
			return null;
		}

		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "Connecting");
			if (go == null)
				return null;

			m_This = go.GetComponent<CpUI_Connecting>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Connecting 없음 Prefabs/UI/Connecting");
				Destroy(go);
				return null;
			}

			go.transform.parent = UIMgr.UITop.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -300f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}

		m_This.m_fTimeOut = fTimeOut;
		m_This.m_goIcon.SetActive(bShowIcon);
		return m_This;
	}

	void Update()
	{
		m_fTimeOut -= Time.unscaledDeltaTime;
		if (m_fTimeOut <= 0.0f)
			Show(false, 0.0f, false);
	}
}
