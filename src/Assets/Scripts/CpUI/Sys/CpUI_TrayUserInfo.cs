using UnityEngine;

// 상단 유저 정보 트레이 (이름, 레벨, 골드, 보석)
public class CpUI_TrayUserInfo : MonoBehaviour
{
	public static CpUI_TrayUserInfo m_This;
	public static bool m_bShowEventIcon;

	public UILabel		m_ulName;
	public UILabel		m_ulLevel;
	public UILabel		m_ulGold;
	public UILabel		m_ulGem;
	public UILabel		m_ulAp;
	public UILabel		m_ulSp;
	public UILabel		m_ulConnectReward;
	public GameObject	m_goEventIcon;
	public GameObject	m_goQuickMenu;
	public GameObject	m_goGoogleMenu;
	public GameObject	m_BoxCollider;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_TrayUserInfo Show(bool bShow)
	{
		if (!bShow)
		{
			if (m_This != null)
				Destroy(m_This.gameObject);
			m_This = null;
			return null;
		}

		if (m_This == null)
		{
			m_This = UIMgr.OpenScreen<CpUI_TrayUserInfo>("Prefabs/UI/TrayUserInfo");
			if (m_This == null)
				return null;
		}

		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulName, User.data.chName);
		Utility.SetTextWithFont(m_ulLevel, "Lv." + User.data.byLevel.ToString());
		Utility.SetTextWithFont(m_ulGold, User.data.nMoney.ToString());
		Utility.SetTextWithFont(m_ulGem, User.data.nGem.ToString());
		Utility.SetTextWithFont(m_ulAp, User.data.nAp.ToString());
		Utility.SetTextWithFont(m_ulSp, User.data.nSp.ToString());
		m_goEventIcon.SetActive(m_bShowEventIcon);
		UpdateConnectReward();
	}

	// 접속 보상 남은 시간은 매 프레임 줄어든다
	void Update()
	{
		UpdateConnectReward();
	}

	// 접속 보상: 다음 보상까지 남은 시간 (마지막 수령 + 1시간 - 지금 서버 시간), 받을 수 있으면 보상 문구
	void UpdateConnectReward()
	{
		long tNow = User.m_tLoginServerTime + ((long)Time.realtimeSinceStartup - User.m_tLoginClientTime);
		long tRemain = User.data.tLastConnectReward + Def.CONNECTREWARD_TAKE_TIME - tNow;
		Utility.SetTextWithFont(m_ulConnectReward, tRemain > 0 ? System.TimeSpan.FromSeconds(tRemain).ToString() : KW.Get("STR_CONNECT_REWARD"));
	}

	public static void UpdateUI_UserInfo()
	{
		if (m_This != null)
			m_This.UpdateUI();
	}

	public static void UpdateUI_ConnectReward()
	{
		if (m_This != null)
			m_This.UpdateConnectReward();
	}

	public static void ToggleQuickMenu()
	{
		if (m_This != null)
			m_This.m_goQuickMenu.SetActive(!m_This.m_goQuickMenu.activeSelf);
	}

	public static void ToggleGoogleMenu()
	{
		if (m_This != null)
			m_This.m_goGoogleMenu.SetActive(!m_This.m_goGoogleMenu.activeSelf);
	}
}
