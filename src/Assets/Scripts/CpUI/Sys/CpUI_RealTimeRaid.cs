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
			Object obj = Resources.Load("Prefabs/UI/RealTimeRaid");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/RealTimeRaid");
				return;
			}
			GameObject goInstance = (GameObject)GameObject.Instantiate(obj);
			m_This = goInstance.GetComponent<CpUI_RealTimeRaid>();
			goInstance.transform.parent = UIMgr.UIClipping.transform;
			goInstance.transform.localPosition = Vector3.zero;
			goInstance.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(goInstance);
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
