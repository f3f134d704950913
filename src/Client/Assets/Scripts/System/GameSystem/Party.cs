using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using NETWORK;
using NETWORK.Protocol;

// 파티 편성 / 탐색(입장 전 친구 선택) 로직. 화면은 CpUI_PartyEx.
public class Party
{
	public static CpUI_PartyEx		m_CpUI_Party;
	public static CPartyInfo		m_TempParty;			// 편집중인 파티 (확정 전)
	public static eParty			m_eParty = eParty.Normal;
	public static List<CFriend>		m_FriendList = new List<CFriend>();	// 함께 탐색 가능한 친구
	public static int				m_nCurSelFriendIdx = -1;
	public static List<long>		m_SelectList_Unit = new List<long>();	// 판매/추출 선택 유닛
	public static int				m_nSellCost;
	public static int				m_nCurrentStageIndex;
	public static long				m_BattleRoomSerial;
	public static long				m_CurServerTime;
	public static bool				m_bNetworkFlag;
	public static Coroutine			m_ReEnter;

	public static void Init()
	{
		m_CpUI_Party = null;
		m_TempParty = new CPartyInfo();
		m_eParty = eParty.Normal;
		m_FriendList.Clear();
		m_nCurSelFriendIdx = -1;
		m_SelectList_Unit.Clear();
		m_nSellCost = 0;
		m_nCurrentStageIndex = 0;
		m_BattleRoomSerial = 0;
		m_bNetworkFlag = false;
		m_ReEnter = null;
	}

	public static bool IsShow()
	{
		return m_CpUI_Party != null && m_CpUI_Party.gameObject.activeSelf;
	}

	static bool IsMember(CPartyInfo party, CUnitInfo unit)
	{
		if (party == null || unit == null)
			return false;
		for (int i = 0; i < party.CurParty.Length; ++i)
			if (party.CurParty[i].serial != 0 && party.CurParty[i].serial == unit.data.Serial)
				return true;
		return false;
	}

	public static bool IsPartyMember(CUnitInfo unit)
	{
		return IsMember(User.aParty[(int)eParty.Normal], unit);
	}

	public static bool IsBattleArenaMember(CUnitInfo unit)
	{
		return IsMember(User.aParty[(int)eParty.BattleArena], unit);
	}

	// 파티에 한명도 없으면 첫 입장
	public static bool Check_FirstEnter(eParty type)
	{
		CPartyInfo party = User.aParty[(int)type];
		for (int i = 0; i < party.CurParty.Length; ++i)
			if (party.CurParty[i].serial != 0)
				return false;
		return true;
	}

	// 첫 입장 : 파티 편성 화면부터
	public static void ProcFirstUIParty(eParty type)
	{
		m_eParty = type;
		m_TempParty.Copy(User.aParty[(int)type]);
		m_CpUI_Party = CpUI_PartyEx.Show(true, type == eParty.BattleArena ? CpUI_PartyEx.eState.EditBattleArenaParty : CpUI_PartyEx.eState.EditParty);
	}

	public static void InitPartyFriend()
	{
		m_nCurSelFriendIdx = -1;
		User.PartyFriendID = string.Empty;
		User.PartyFriendUnit.Init();
	}

	public static bool CheckInvenForStageMaxReward(CStageData tbl)
	{
		if (tbl == null)
			return false;
		if (User.GetEmptyItemSlotCnt() <= 0)
		{
			MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_5"), "default", eCmd.CloseMsgBox);
			return false;
		}
		return true;
	}

	#region 자동 재입장

	public static void StartReEnter()
	{
		StopReEnter();
		m_ReEnter = Main.Instance.StartCoroutine(CoReEnter());
	}

	public static void StopReEnter()
	{
		if (m_ReEnter != null)
			Main.Instance.StopCoroutine(m_ReEnter);
		m_ReEnter = null;
	}

	static IEnumerator CoReEnter()
	{
		yield return new WaitForSeconds(3.0f);
		m_ReEnter = null;
		if (User.bAutoReplay)
			Stage.ProcReenterCurStage();
	}

	#endregion

	#region Send / Recv

	public static void SendExplorerInfoReq(int nStageIdx)
	{
		if (m_bNetworkFlag)
			return;
		m_bNetworkFlag = true;

		EXPLORER_INFO_REQ_C_TO_S send = new EXPLORER_INFO_REQ_C_TO_S(true);
		send.wStageIdx = (ushort)nStageIdx;
		send.nBattleRoomSerial = m_BattleRoomSerial;
		Net.Send(LINE.GAME, MSGT.FRIEND, FRIEND_MSG.EXPLORER_INFO_REQ, send);
	}

	public static void RecvExplorerInfoRes(ref EXPLORER_INFO_RES_S_TO_C recv)
	{
		m_bNetworkFlag = false;
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;

		m_FriendList.Clear();
		for (int i = 0; i < recv.wCnt; ++i)
		{
			CFriend friend = new CFriend();
			friend.data = new FRIEND_DATA(recv.aFriendData[i]);
			friend.LeaderUnit.data = new UNIT_DATA(recv.aFriendData[i].leaderUnitData);
			friend.LeaderUnit.tbl = UnitTbl.GetData(friend.LeaderUnit.data.wIdx);
			friend.type = eFriendType.Friend;
			m_FriendList.Add(friend);
		}
		InitPartyFriend();

		if (User.CurArea != null && m_nCurrentStageIndex < User.CurArea.aStage.Count)
			Stage.m_Stage = User.CurArea.aStage[m_nCurrentStageIndex];

		m_eParty = eParty.Normal;
		m_TempParty.Copy(User.aParty[(int)m_eParty]);
		m_CpUI_Party = CpUI_PartyEx.Show(true, m_BattleRoomSerial != 0 ? CpUI_PartyEx.eState.EnterHallOfHeroes : CpUI_PartyEx.eState.SelectFriend);
	}

	public static void RecvSellUnit(ref SELL_UNIT_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;

		for (int i = 0; i < m_SelectList_Unit.Count; ++i)
		{
			if (User.RemoveUnit(m_SelectList_Unit[i]) == false)
				User.RemovePet(m_SelectList_Unit[i]);
		}
		m_SelectList_Unit.Clear();
		m_nSellCost = 0;
		User.data.nMoney = recv.nMoney;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		if (IsShow())
			m_CpUI_Party.UpdateUI();
	}

	public static void RecvExtractUnitRes(ref EXTRACT_UNIT_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;

		for (int i = 0; i < m_SelectList_Unit.Count; ++i)
		{
			if (User.RemoveUnit(m_SelectList_Unit[i]) == false)
				User.RemovePet(m_SelectList_Unit[i]);
		}
		m_SelectList_Unit.Clear();

		CpUI_Reward_ExtractUnit.m_lEssence.Clear();
		for (int i = 0; i < recv.wCount; ++i)
		{
			ITEM_DATA data = new ITEM_DATA(recv.aEssence[i]);
			User.AddEssence(data);
			CpUI_Reward_ExtractUnit.m_lEssence.Add(data);
		}
		CpUI_Reward_ExtractUnit.Show(true);
		if (IsShow())
			m_CpUI_Party.UpdateUI();
	}

	public static void RecvBuyGP(ref BUY_GP_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.data.nGp = recv.nGp;
		User.data.nGem = recv.nGem;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}

	#endregion
}
