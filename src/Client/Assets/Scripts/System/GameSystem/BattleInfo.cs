using System.Collections.Generic;
using NETWORK.Protocol;

// 레이드/왕국전 순위 정보 (화면 CpUI_BattleInfo).
public class BattleInfo
{
	public static CpUI_BattleInfo	m_CpUI_BattleInfo;
	public static List<string>		m_lRank = new List<string>();

	public static void OpenPartyRaid()
	{
		Party.m_eParty = eParty.Raid;
		Party.m_TempParty.Copy(User.aParty[(int)eParty.Raid]);
		Party.m_CpUI_Party = CpUI_PartyEx.Show(true, CpUI_PartyEx.eState.EnterRaid);
	}

	static void Show()
	{
		m_CpUI_BattleInfo = CpUI_BattleInfo.Show(true, (int)CpUI_BattleInfo.m_UIState);
	}

	public static void RecvTotalRaidRankInfoRes(ref TOTAL_RAID_RANK_INFO_RES_S_TO_C recv)
	{
		m_lRank.Clear();
		for (int i = 0; i < recv.wCount; ++i)
			m_lRank.Add((i + 1) + ". " + recv.aRank[i].szUserName + " " + recv.aRank[i].nScore);
		CpUI_BattleInfo.m_UIState = CpUI_BattleInfo.eUIState.Real_Raid_Rank_Total;
		Show();
	}

	public static void RecvFriendRaidRankInfoRes(ref FRIEND_RAID_RANK_INFO_RES_S_TO_C recv)
	{
		m_lRank.Clear();
		for (int i = 0; i < recv.wCount; ++i)
			m_lRank.Add((i + 1) + ". " + recv.aRank[i].szUserName + " " + recv.aRank[i].nScore);
		CpUI_BattleInfo.m_UIState = CpUI_BattleInfo.eUIState.Real_Raid_Rank_Friend;
		Show();
	}

	public static void RecvKingdomWarRankInfoRes(ref KINGDOM_WAR_RANK_INFO_RES_S_TO_C recv)
	{
		m_lRank.Clear();
		for (int i = 0; i < recv.wCount; ++i)
			m_lRank.Add((i + 1) + ". " + recv.aRank[i].szUserName + " " + recv.aRank[i].nScore);
		CpUI_BattleInfo.m_UIState = CpUI_BattleInfo.eUIState.KingdomWar_Rank;
		Show();
	}
}
