using UnityEngine;

// 실시간 레이드 대기실 화면
public class CpUI_RealTimeRaid : MonoBehaviour
{
	public static CpUI_RealTimeRaid m_This;
	public UILabel		m_ulStage;
	public UILabel		m_ulWait;
	public GameObject	m_goInvite;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static void Show(bool bShow, bool bDestroyImmediately = false)
	{
		if (!bShow)
		{
			if (m_This != null)
				Destroy(m_This.gameObject);
			m_This = null;
			return;
		}

		if (m_This == null)
		{
			m_This = UIMgr.OpenScreen<CpUI_RealTimeRaid>("Prefabs/UI/RealTimeRaid");
			if (m_This == null)
				return;
		}

		m_This.UpdateUI();
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulStage, RealTimeRaid.m_SeletedStage != null ? RealTimeRaid.m_SeletedStage.Code : string.Empty);
		Utility.SetTextWithFont(m_ulWait, ((int)RealTimeRaid.m_fWaitTime).ToString());
		m_goInvite.SetActive(RaidWating.m_bInvite);
	}
}
