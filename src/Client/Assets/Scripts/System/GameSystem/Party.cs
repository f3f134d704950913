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

	public const int				MAX_SELECT_UNIT = 10;	// 한번에 판매/추출할 수 있는 유닛 수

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
		for (int i = 0; i < m_TempParty.CurParty.Length; ++i)
			m_TempParty.CurParty[i].bFriend = false;
	}

	// 친구가 들어갈 자리 : 친구 / 펫 자리 (5) 가 비었으면 거기, 아니면 빈 유닛 자리 (-1 : 자리가 없다)
	static int FindFriendSlot()
	{
		CPartyInfo.CParty party = m_TempParty.CurParty;
		for (int i = (int)eSlot.UnitCnt; i >= 0; --i)
			if (party[i].serial == 0)
				return i;
		return -1;
	}

	// 전투에 함께 가는 친구 : 파티 화면에서 친구 자리에 든 친구의 대표 유닛 (없으면 null)
	public static CUnitInfo GetPartyFriend()
	{
		if (m_TempParty.m_eParty != m_eParty || User.PartyFriendUnit.IsValid() == false)
			return null;
		for (int i = 0; i < m_TempParty.CurParty.Length; ++i)
			if (m_TempParty.CurParty[i].bFriend)
				return User.PartyFriendUnit;
		return null;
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

	#region 영웅 관리 / 파티 편성

	// 로비의 파티 버튼 : 영웅 관리 화면 (일반 파티)
	public static void ToParty()
	{
		m_eParty = eParty.Normal;
		m_TempParty.Copy(User.aParty[(int)m_eParty]);
		UIMgr.Show(eUI.Party, (int)CpUI_PartyEx.eState.HeroManagement, true);
		m_CpUI_Party = CpUI_PartyEx.m_This;
	}

	// 편집 : 보고 있는 프리셋을 (m_TempParty 는 User 의 파티 사본)
	public static void EditParty()
	{
		CpUI_PartyEx.Show(true, m_eParty == eParty.BattleArena ? CpUI_PartyEx.eState.EditBattleArenaParty : CpUI_PartyEx.eState.EditParty);
	}

	public static void CancelEditParty()
	{
		m_TempParty.Copy(User.aParty[(int)m_eParty]);
		CpUI_PartyEx.Show(true, CpUI_PartyEx.eState.HeroManagement);
	}

	// 영웅 / 펫 탭 : 유닛 목록을 영웅이나 펫으로 (Value 는 eListState)
	public static void SelectTab(int nTab)
	{
		if (IsShow() == false || nTab < 0 || nTab >= (int)CpUI_PartyEx.eListState.CNT)
			return;
		CpUI_PartyEx.ListState = (CpUI_PartyEx.eListState)nTab;
		m_CpUI_Party.UpdateUI();
	}

	// 유닛 목록의 탭 : 판매/추출중이면 고르거나 풀고, 편집중이면 편집중인 파티의 빈 자리에 넣는다
	// (이미 멤버면 그대로, 리더가 없으면 리더로, 펫은 펫 자리)
	public static void ClickUnitSlot(int nListIdx)
	{
		if (IsShow() == false)
			return;

		bool bPet = CpUI_PartyEx.ListState == CpUI_PartyEx.eListState.Pet;
		int nDataIdx = m_CpUI_Party.m_CpUIList_Unit.GetDataIdx(nListIdx);
		CUnitInfo unit = bPet ? User.GetPetAt(nDataIdx) : User.GetUnitAt(nDataIdx);
		if (unit == null || unit.IsValid() == false)
			return;

		if (CpUI_PartyEx.UIState == CpUI_PartyEx.eState.SellHero || CpUI_PartyEx.UIState == CpUI_PartyEx.eState.ExtractHero)
		{
			SelectUnit(unit);
			return;
		}
		if ((CpUI_PartyEx.UIState != CpUI_PartyEx.eState.EditParty && CpUI_PartyEx.UIState != CpUI_PartyEx.eState.EditBattleArenaParty)
			|| IsMember(m_TempParty, unit))
			return;

		CPartyInfo.CParty party = m_TempParty.CurParty;
		int nSlot = bPet ? (int)eSlot.UnitCnt : -1;
		for (int i = 0; nSlot < 0 && i < (int)eSlot.UnitCnt; ++i)
			if (party[i].serial == 0)
				nSlot = i;
		if (nSlot < 0)
			return;

		party[nSlot].serial = unit.data.Serial;
		party[nSlot].unit = unit;
		party[nSlot].bLeader = bPet == false && party.Leader == null;
		m_CpUI_Party.UpdateUI();
	}

	// 파티 멤버의 탭 : 편집중이면 그 유닛을 리더로 (펫 자리는 제외)
	public static void ClickPartyMember(int nSlot)
	{
		if (IsShow() == false || nSlot < 0 || nSlot >= (int)eSlot.UnitCnt
			|| (CpUI_PartyEx.UIState != CpUI_PartyEx.eState.EditParty && CpUI_PartyEx.UIState != CpUI_PartyEx.eState.EditBattleArenaParty))
			return;
		CPartyInfo.CParty party = m_TempParty.CurParty;
		if (party[nSlot].serial == 0)
			return;
		for (int i = 0; i < party.Length; ++i)
			party[i].bLeader = i == nSlot;
		m_CpUI_Party.UpdateUI();
	}

	// 파티 프리셋 (다섯) : 고른 프리셋을 보여주고 편집한다. 적용하면 그 프리셋이 쓰인다
	public static void SelectParty(int nIdx)
	{
		if (IsShow() == false || nIdx < 0 || nIdx >= (int)eArea.CNT)
			return;
		m_TempParty.m_byCurPartyIdx = (byte)nIdx;
		m_CpUI_Party.UpdateUI();
	}

	public static void NextParty()
	{
		SelectParty((m_TempParty.m_byCurPartyIdx + 1) % (int)eArea.CNT);
	}

	public static void PrevParty()
	{
		SelectParty((m_TempParty.m_byCurPartyIdx + (int)eArea.CNT - 1) % (int)eArea.CNT);
	}

	// 적용 : 편집중인 파티를 서버에 저장한다. 답이 오면 User 의 파티가 된다
	public static void SendEditParty()
	{
		EDIT_PARTY_REQ_C_TO_S send = new EDIT_PARTY_REQ_C_TO_S(true);
		send.byParty = (byte)m_eParty;
		send.byPartyIdx = m_TempParty.m_byCurPartyIdx;
		CPartyInfo.CParty party = m_TempParty.CurParty;
		for (int i = 0; i < (int)eSlot.UnitCnt; ++i)
		{
			send.aUnitSerial[i] = party[i].serial;
			if (party[i].serial != 0 && party[i].bLeader)
				send.nLeaderSerial = party[i].serial;
		}
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.EDIT_PARTY_REQ, send);
	}

	public static void RecvEditParty(ref EDIT_PARTY_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;

		User.aParty[(int)m_eParty].Copy(m_TempParty);
		if (IsShow())
			CpUI_PartyEx.Show(true, CpUI_PartyEx.eState.HeroManagement);
	}

	// 함께 탐색할 친구 : 친구 목록의 탭으로 고른다 (고른 친구를 다시 누르면 푼다).
	// 친구는 파티의 빈 자리에 들어가 보이고, 전투력에 더해지고, 전투에 함께 간다
	public static void SelectFriend(int nListIdx)
	{
		if (IsShow() == false)
			return;
		int nDataIdx = m_CpUI_Party.m_CpUIList_Friend.GetDataIdx(nListIdx);
		int nSlot = FindFriendSlot();
		if (nDataIdx < 0 || nDataIdx >= m_FriendList.Count || nDataIdx == m_nCurSelFriendIdx || nSlot < 0 || m_CpUI_Party.SelectFriend(nListIdx) == false)
		{
			InitPartyFriend();
			m_CpUI_Party.SelectFriend(-1);
			return;
		}
		InitPartyFriend();
		m_nCurSelFriendIdx = nDataIdx;
		User.PartyFriendID = m_FriendList[nDataIdx].data.szFriendName;
		User.PartyFriendUnit.Copy(m_FriendList[nDataIdx].LeaderUnit);
		m_TempParty.CurParty[nSlot].bFriend = true;
		m_CpUI_Party.m_fCurSelectFriendPower = CUnit.Calc_Power(User.PartyFriendUnit);
		m_CpUI_Party.UpdateUI();
	}

	// 탐색 시작 : 월드맵에서 고른 스테이지(현상 수배는 수배 대상의 스테이지)에 들어간다
	public static void StartExplore()
	{
		CpUI_PartyEx.Show(false);
		if (CpUI_PartyEx.UIState == CpUI_PartyEx.eState.EnterWanted)	// 현상 수배: 고른 수배 대상의 스테이지
			Stage.SendEnterStage(true);
		else
			Stage.ProcEnterStage(m_nCurrentStageIndex, 0);
	}

	// 판매/추출할 유닛을 고르거나 푼다. 파티 멤버, 대전 파티 멤버, 대표 유닛은 가려져 고를 수 없고, 한번에 10 까지
	static void SelectUnit(CUnitInfo unit)
	{
		if (m_SelectList_Unit.Remove(unit.data.Serial) == false)
		{
			if (IsPartyMember(unit) || IsBattleArenaMember(unit) || unit.data.Serial == User.data.m_nLeaderUnitSerial
				|| m_SelectList_Unit.Count >= MAX_SELECT_UNIT)
				return;
			m_SelectList_Unit.Add(unit.data.Serial);
		}
		m_CpUI_Party.UpdateUI();
	}

	// 정렬 버튼 : 유닛 목록을 등급, 레벨, 날짜순으로 (Value 는 eSortUnit)
	public static void SortUnit(int nSort)
	{
		InvenSort.m_Sort_Unit = (eSortUnit)nSort;
		if (IsShow())
			m_CpUI_Party.UpdateUI();
	}

	// 판매 / 추출 : 고른 유닛들을 서버에 보낸다. 고르기 시작과 취소는 선택을 비운다
	public static void StartSelectUnit(CpUI_PartyEx.eState state)
	{
		m_SelectList_Unit.Clear();
		CpUI_PartyEx.Show(true, state);
	}

	public static void SendSellUnit()
	{
		if (m_SelectList_Unit.Count == 0)
			return;
		SELL_UNIT_REQ_C_TO_S send = new SELL_UNIT_REQ_C_TO_S(true);
		send.byCnt = (byte)m_SelectList_Unit.Count;
		m_SelectList_Unit.CopyTo(send.aSerial);
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.SELL_UNIT_REQ, send);
	}

	public static void SendExtractUnit()
	{
		if (m_SelectList_Unit.Count == 0)
			return;
		EXTRACT_UNIT_REQ_C_TO_S send = new EXTRACT_UNIT_REQ_C_TO_S(true);
		send.byCnt = (byte)m_SelectList_Unit.Count;
		m_SelectList_Unit.CopyTo(send.aSerial);
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.EXTRACT_UNIT_REQ, send);
	}

	#endregion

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
		UIMgr.Show(eUI.Party, (int)(m_BattleRoomSerial != 0 ? CpUI_PartyEx.eState.EnterHallOfHeroes : CpUI_PartyEx.eState.SelectFriend));	// 로비 버튼이 닫는 화면
		m_CpUI_Party = CpUI_PartyEx.m_This;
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
			ITEM_DATA gained = new ITEM_DATA(recv.aEssence[i]);	// 받은 것은 가진 수 전부, 결과 창에는 얻은 수
			CItem had = User.GetEssence(data.Serial);
			gained.nCount -= had != null ? had.m_Data.nCount : 0;
			User.AddEssence(data);
			CpUI_Reward_ExtractUnit.m_lEssence.Add(gained);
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
