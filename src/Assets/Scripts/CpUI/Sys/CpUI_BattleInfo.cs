using UnityEngine;

// 레이드/왕국전 정보 화면 (순위, 보상)
public class CpUI_BattleInfo : MonoBehaviour
{
	public static CpUI_BattleInfo m_This;
	public enum eUIState
	{
		Raid_Info,
		Real_Raid_Rank_Friend,
		Real_Raid_Rank_Total,
		Real_Raid_Reward,
		KingdomWar_Rank,
		CNT,
	}

	public static eUIState m_UIState = eUIState.Raid_Info;

	public UILabel m_ulRank;
	public UILabel m_ulReward;
	public UILabel m_ulTime;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_BattleInfo Show(bool bShow, int nState)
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
			m_This = UIMgr.OpenScreen<CpUI_BattleInfo>("Prefabs/UI/BattleInfo");
			if (m_This == null)
				return null;
		}
		m_UIState = (eUIState)nState;
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulRank, string.Join("\n", BattleInfo.m_lRank.ToArray()));
		UpdateUI_MyRaidRewardInfo();
	}

	// 내 레이드 보상 상태 (친구 순위 탭: User.aRaid[1], 그 밖: [0], AreaMap 의 보상 수령과 같다)
	public static void UpdateUI_MyRaidRewardInfo()
	{
		if (m_This == null || User.aRaid == null)
			return;
		int n = m_UIState == eUIState.Real_Raid_Rank_Friend ? 1 : 0;
		Utility.SetTextWithFont(m_This.m_ulReward, User.aRaid[n].byRewardState.ToString());
	}

	public static void ApplyTimeAndTimeText()
	{
		if (m_This != null)
			Utility.SetTextWithFont(m_This.m_ulTime, new System.DateTime(1970, 1, 1, 9, 0, 0).AddSeconds(User.m_tCurServerTime).ToString("ddd HH:mm"));
	}
}
