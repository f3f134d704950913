using UnityEngine;

// 채널(서버) 선택 화면 (Prefabs/LogIn/Channel), Channel.cs 의 화면.
// 메뉴: 최근 채널 / 전체 채널 (CpCmd "LI_SelectMenu"), 채널 버튼: CpCmd "LI_SelectChannel" (Value: 채널).
public class CpUI_Channel : MonoBehaviour
{
	public enum eState
	{
		Recent,
		All,
		CNT
	}

	public static CpUI_Channel m_This = null;
	public static eState m_State = eState.Recent;

	public GameObject[]	m_aMenu = new GameObject[(int)eState.CNT];	// 메뉴별 선택 표시
	public GameObject[]	m_aChannel = new GameObject[3];				// 채널 버튼
	public UILabel[]	m_aChannelName = new UILabel[3];

	public static CpUI_Channel Show(bool bShow)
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
			Object obj = Resources.Load("Prefabs/LogIn/Channel");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/LogIn/Channel");
				return null;
			}

			GameObject go = (GameObject)Instantiate(obj);
			m_This = go.GetComponent<CpUI_Channel>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Channel 없음 Prefabs/LogIn/Channel");
				Destroy(go);
				return null;
			}

			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -20f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}

		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		for (int i = 0; i < m_aMenu.Length; ++i)
			m_aMenu[i].SetActive(i == (int)m_State);

		int nCnt = Mathf.Min(ControlTbl.nChannelCnt, m_aChannel.Length);
		for (int i = 0; i < m_aChannel.Length; ++i)
		{
			bool bShow = i < nCnt && (m_State == eState.All || i == Channel.m_nRecentChannel);
			m_aChannel[i].SetActive(bShow);
			if (bShow)
				Utility.SetTextWithFont(m_aChannelName[i], KW.Get("STR_SEVER_0" + (5 + i).ToString()));	// Channel.GetServerString 의 채널별 이름
		}
	}
}
