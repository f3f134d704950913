using System.Collections.Generic;
using NETWORK;
using NETWORK.Protocol;

// 명예의 전당 (배틀룸 기록, 영웅 소환). 화면 CpUI_HallOfHeroes.
public class BattleRecord
{
	public class CBattleRecordInfo
	{
		public BATTLE_ROOM_DATA	m_BRData;
		public string			m_strMaster = string.Empty;
	}

	public static CBattleRecordInfo	m_BattleRecordInfo = new CBattleRecordInfo();
	public static float				m_fCanSummonAccumTime;
	public static int				m_nSelectHero = -1;
	public static int				m_nSummonRewardType;
	public static int[]				m_aSummonReward = new int[0];	// 받을 소환 보상: 골드

	public static void ProcOpenBattleRecord(int nValue)
	{
		UIMgr.Show(eUI.BattleRecord, nValue);
		CpUI_HallOfHeroes.Show(true, nValue);
	}

	public static void UpdateBattleRecordInfo(int nValue)
	{
		if (User.BattleRoomList == null || nValue < 0 || nValue >= User.BattleRoomList.Count)
			return;
		m_BattleRecordInfo.m_BRData = User.BattleRoomList[nValue].m_BattleRoomData;
		m_BattleRecordInfo.m_strMaster = string.Empty;
		Refresh();
	}

	public static void SendShowBRInfoReq(int nValue, string strValue)
	{
		if (User.BattleRoomList == null || nValue < 0 || nValue >= User.BattleRoomList.Count)
			return;
		BATTLE_ROOM_INFO_REQ_C_TO_S send = new BATTLE_ROOM_INFO_REQ_C_TO_S(true);
		send.nRoomSerial = User.BattleRoomList[nValue].m_BattleRoomData.RoomSerial;
		Net.Send(LINE.GAME, MSGT.BATTLE, BATTLE_MSG.BATTLE_ROOM_INFO_REQ, send);
	}

	public static void SendRewardReq(int nValue, bool bAdditional = false)
	{
		if (User.BattleRoomList == null || nValue < 0 || nValue >= User.BattleRoomList.Count)
			return;
		BATTLE_RECORD_REWARD_REQ_C_TO_S send = new BATTLE_RECORD_REWARD_REQ_C_TO_S(true);
		send.nRoomSerial = User.BattleRoomList[nValue].m_BattleRoomData.RoomSerial;
		send.byAdditional = (byte)(bAdditional ? 1 : 0);
		Net.Send(LINE.GAME, MSGT.BATTLE, BATTLE_MSG.BATTLE_RECORD_REWARD_REQ, send);
	}

	public static void SelectHero(int nValue)
	{
		m_nSelectHero = nValue;
		if (CpUI_HallOfHeroes.IsShow())
			CpUI_HallOfHeroes.m_This.UpdateUI();
	}

	static void SendSimple(byte msg)
	{
		BATTLE_ROOM_SIMPLE_REQ_C_TO_S send = new BATTLE_ROOM_SIMPLE_REQ_C_TO_S(true);
		send.nValue = m_nSelectHero;
		Net.Send(LINE.GAME, MSGT.BATTLE, msg, send);
	}

	public static void SendSummonHeroReq()				{ SendSimple(BATTLE_MSG.SUMMON_HERO_REQ); }
	public static void SendResetSummonCountReq()		{ SendSimple(BATTLE_MSG.RESET_SUMMON_COUNT_REQ); }
	public static void SendResetSummonCooldownReq()		{ SendSimple(BATTLE_MSG.RESET_SUMMON_COOLDOWN_REQ); }
	public static void SendResetSummonLevelReq()		{ SendSimple(BATTLE_MSG.RESET_SUMMON_LEVEL_REQ); }

	public static void SendReceiveSummonRewardReq(int nValue)
	{
		m_nSelectHero = nValue;
		SendSimple(BATTLE_MSG.RECEIVE_SUMMON_REWARD_REQ);
	}

	public static void SendShowSummonRewardReq(int nType)
	{
		m_nSummonRewardType = nType;
		BATTLE_ROOM_SIMPLE_REQ_C_TO_S send = new BATTLE_ROOM_SIMPLE_REQ_C_TO_S(true);
		send.nValue = nType;
		Net.Send(LINE.GAME, MSGT.BATTLE, BATTLE_MSG.SHOW_SUMMON_REWARD_REQ, send);
	}

	static void Refresh()
	{
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		if (CpUI_HallOfHeroes.IsShow())
			CpUI_HallOfHeroes.m_This.UpdateUI();
	}

	public static void RecvCreateBattleRoomRes(ref CREATE_BATTLE_ROOM_RES_S_TO_C recv)
	{
		if (recv.nResult == (int)NET_RESULT.RES_SUCCESS)
			Party.m_BattleRoomSerial = recv.nRoomSerial;
	}

	public static void RecvEnterBattleRoomRes(ref ENTER_BATTLE_ROOM_RES_S_TO_C recv)
	{
		if (recv.nResult == (int)NET_RESULT.RES_SUCCESS)
			Party.m_BattleRoomSerial = recv.nRoomSerial;
	}

	public static void RecvBattleRoomMsgRes(ref BATTLE_ROOM_MSG_RES_S_TO_C recv)
	{
		BRMsg.RecvBattleRoomMsg(ref recv);
	}

	public static void RecvBRUserDataRes(ref BATTLE_ROOM_UPDATE_RES_S_TO_C recv)
	{
		Refresh();
	}

	public static void RecvBRInfoRes(ref BATTLE_ROOM_INFO_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		m_BattleRecordInfo.m_strMaster = recv.szMasterName;
		Refresh();
	}

	public static void RecvBattleRecordRewardRes(ref BATTLE_RECORD_REWARD_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.data.nMoney = recv.nMoney;
		Refresh();
	}

	public static void RecvBattleRecordAllRewardRes(ref BATTLE_RECORD_ALL_REWARD_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.data.nMoney = recv.nMoney;
		Refresh();
	}

	public static void RecvSummonHeroRes(ref SUMMON_HERO_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.AddUnit(new UNIT_DATA(recv.Unit));
		m_fCanSummonAccumTime = 0.0f;
		Refresh();
	}

	public static void RecvResetSummonCountRes(ref RESET_SUMMON_COUNT_RES_S_TO_C recv)
	{
		if (recv.nResult == (int)NET_RESULT.RES_SUCCESS) { User.data.nGem = recv.nGem; Refresh(); }
	}

	public static void RecvResetSummonCooldownRes(ref RESET_SUMMON_COOL_DOWN_RES_S_TO_C recv)
	{
		if (recv.nResult == (int)NET_RESULT.RES_SUCCESS) { User.data.nGem = recv.nGem; m_fCanSummonAccumTime = 0.0f; Refresh(); }
	}

	public static void RecvResetSummonLevelRes(ref RESET_SUMMON_LEVEL_RES_S_TO_C recv)
	{
		if (recv.nResult == (int)NET_RESULT.RES_SUCCESS) { User.data.nGem = recv.nGem; Refresh(); }
	}

	public static void RecvShowSummonRewardRes(ref SHOW_SUMMON_REWARD_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		m_aSummonReward = new int[recv.byCount];
		System.Array.Copy(recv.aGold, m_aSummonReward, recv.byCount);
		CpUI_HallOfHeroes.ShowHeroReward(true, m_nSummonRewardType);
	}

	public static void RecvReceiveSummonRewardRes(ref RECEIVE_SUMMON_REWARD_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.data.nMoney = recv.nMoney;
		CpUI_HallOfHeroes.ShowHeroReward(false, 0);
		Refresh();
	}
}
