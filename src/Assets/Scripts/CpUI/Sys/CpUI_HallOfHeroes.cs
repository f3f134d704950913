using UnityEngine;

// 명예의 전당 화면 (배틀룸 목록, 영웅 소환)
public class CpUI_HallOfHeroes : MonoBehaviour
{
	public static CpUI_HallOfHeroes m_This;
	public enum eUIState
	{
		BattleRecord,
		Summon,
		SummonInfo,
		CNT,
	}

	public static eUIState m_UIState = eUIState.BattleRecord;

	public UILabel		m_ulList;
	public UILabel		m_ulSummon;
	public GameObject	m_goHeroReward;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static void Show(bool bShow, int nState = 0)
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
			m_This = UIMgr.OpenScreen<CpUI_HallOfHeroes>("Prefabs/UI/HallOfHeroes");
			if (m_This == null)
				return;
		}
		m_UIState = (eUIState)nState;
		m_This.UpdateUI();
	}

	public void UpdateUI()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		for (int i = 0; User.BattleRoomList != null && i < User.BattleRoomList.Count; ++i)
			sb.AppendLine(User.BattleRoomList[i].m_BattleRoomData.RoomSerial.ToString());
		Utility.SetTextWithFont(m_ulList, sb.ToString());
		Utility.SetTextWithFont(m_ulSummon, "Lv." + User.data.wHeroStoneLevel + " " + User.data.wHeroStoneExp + " " + User.data.wHeroStoneRemainingvalue);
	}

	public static void ShowHeroReward(bool bShow, int nType)
	{
		if (m_This == null)
			return;
		m_This.m_goHeroReward.SetActive(bShow);
	}
}
