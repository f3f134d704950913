using UnityEngine;

// 지역 배틀아레나 화면 (순위/보상)
public class CpUI_Area_BattleArena : MonoBehaviour
{
	public static CpUI_Area_BattleArena m_This;
	public enum eBattleArenaUIState
	{
		MyRank,
		Carnavan,
		Serdin,
		Reward,
		CNT,
	}

	public static eBattleArenaUIState m_CurrentBattleArenaUI = eBattleArenaUIState.MyRank;

	public GameObject[]	m_aItem_BattleArena = new GameObject[5];
	public CpUIList		m_CpUIList_BattleArena;
	public UILabel		m_ulRank;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Area_BattleArena Show(bool bShow, int nState)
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
			m_This = UIMgr.OpenScreen<CpUI_Area_BattleArena>("Prefabs/UI/Area_BattleArena");
			if (m_This == null)
				return null;
		}
		m_CurrentBattleArenaUI = (eBattleArenaUIState)nState;
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulRank, User.BattleArenaData.nRanking.ToString());
	}
}
