using System.Collections.Generic;
using NETWORK;
using NETWORK.Protocol;

// 무한 던전 : 순위, 보상, 포기.
public class EndlessDungeon
{
	public const string FIRST_FLOOR = "Edg000000";	// 무한던전 첫 층 (EndlessDungeon 표)

	public static List<string> m_lRank = new List<string>();

	// 입장 : 무한던전 파티로 첫 층에
	public static void EnterEndlessDungeon()
	{
		Stage.m_Stage = new CStage();
		Stage.m_Stage.tbl = EndlessDungeonTbl.GetData(FIRST_FLOOR);
		Stage.m_Stage.code = FIRST_FLOOR;
		Party.m_eParty = eParty.EndlessDungeon;
		Stage.SendEnterStage(false);
	}

	public static void SendReceiveEndlessDungeonRewardReq()
	{
		RECEIVE_ENDLESS_DUNGEON_REWARD_REQ_C_TO_S send = new RECEIVE_ENDLESS_DUNGEON_REWARD_REQ_C_TO_S(true);
		Net.Send(LINE.GAME, MSGT.ENDLESS_DUNGEON, ENDLESS_DUNGEON_MSG.RECEIVE_ENDLESS_DUNGEON_REWARD_REQ, send);
	}

	// 포기 : 스테이지를 나가 무한던전 정보로
	public static void GiveUpEndlessDungeon()
	{
		User.bAutoReplay = false;
		Party.StopReEnter();
		if (Stage.ProcOption_ToWorld() == false)
			UIMgr.Show(eUI.EndlessDungeon, 0, true);
	}

	static void FillRank(int nCount, ENDLESS_DUNGEON_RANK_DATA[] aRank)
	{
		m_lRank.Clear();
		for (int i = 0; i < nCount; ++i)
			m_lRank.Add((i + 1) + ". " + aRank[i].szUserName + " " + aRank[i].nFloor);
		CpUI_Area_EndlessDungeon.UpdateUI();
	}

	public static void RecvTotalEndlessDungeonRankInfoRes(ref TOTAL_ENDLESS_DUNGEON_RANK_INFO_RES_S_TO_C recv)
	{
		FillRank(recv.wCount, recv.aRank);
	}

	public static void RecvFriendEndlessDungeonRankInfoRes(ref FRIEND_ENDLESS_DUNGEON_RANK_INFO_RES_S_TO_C recv)
	{
		FillRank(recv.wCount, recv.aRank);
	}

	public static void RecvReceiveEndlessDungeonRewardRes(ref RECEIVE_ENDLESS_DUNGEON_REWARD_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
		{
			if (recv.nResult == (int)NET_RESULT.RES_ALREADY_RECEIVED_REWARD)
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_NOMOREGIFT00"));
			return;
		}
		User.data.nMoney = recv.nMoney;
		User.data.nGem = recv.nGem;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		CpUI_Area_EndlessDungeon.UpdateUI();
	}
}
