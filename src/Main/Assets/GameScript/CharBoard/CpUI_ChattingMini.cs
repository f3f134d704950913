using UnityEngine;

// 채팅 알림 한 줄 (채팅 창이 닫혀 있을 때 로비/월드/전투/길드에서)
public class CpUI_ChattingMini : MonoBehaviour
{
	public CpUI_ChatList	m_ChatLine;
	public float			m_fShowTime = 3.0f;
	float					m_fCloseTime;

	public static CpUI_ChattingMini m_This = null;

	public static CpUI_ChattingMini Show(CChatting chat)
	{
		if (chat == null)
		{
			if (m_This != null)
			{
				GameObject.Destroy(m_This.gameObject);
				m_This = null;
			}
			return null;
		}

		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "ChattingMini", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_ChattingMini>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_ChattingMini is Nothing. Prefabs/UI/ChattingMini");
				return null;
			}
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, -300f, -250f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		m_This.m_ChatLine.UpdateUI(chat, Vector3.zero, Vector3.zero);
		m_This.m_fCloseTime = Time.realtimeSinceStartup + m_This.m_fShowTime;
		return m_This;
	}

	void Update()
	{
		if (Time.realtimeSinceStartup >= m_fCloseTime)
			Show(null);
	}
}
