using System.Collections.Generic;
using UnityEngine;
using NETWORK;
using NETWORK.Protocol;

// 스테이지(전투) 진행 관리.
public class Stage
{
	public enum eState
	{
		None,
		Enter,
		Battle,
		Result,
	}

	// 전투 카메라
	public class CActorCamera
	{
		public Camera		cam;
		public Transform	root;
	}

	public static CStage			m_Stage;
	public static string			m_strStageCode = string.Empty;
	public static bool				m_bExplore;
	public static eState			m_eState = eState.None;
	public static CActorCamera		m_ActorCamera;
	public static LightmapData[]	m_aSceneLightmapData;
	public static Color				m_SceneAmbientLight;

	public static List<UNIT_DATA>	m_lEnemy = new List<UNIT_DATA>();	// 입장시 받은 적 유닛
	public static int				m_nTutorialCnt;
	public static int				m_nShadow;
	public static bool				m_bEndlessDungeonTimer = true;
	public static float				m_fStartTime;
	static eUI						m_eLeaveUI = eUI.Lobby;

	public static void Init()
	{
		m_Stage = new CStage();
		m_strStageCode = string.Empty;
		m_bExplore = false;
		m_eState = eState.None;
		m_ActorCamera = null;
		m_lEnemy.Clear();
	}

	public static void Release()
	{
		UnitMgr.ClearAll();
		m_Stage = new CStage();
		m_bExplore = false;
		m_eState = eState.None;
		m_lEnemy.Clear();
	}

	public static void Update()
	{
		if (m_eState != eState.Battle)
			return;

		if (m_Stage.tbl != null && m_Stage.tbl.StageType == eStageType.EndlessDungeon && m_bEndlessDungeonTimer == true)
			m_fStartTime += Time.deltaTime;
	}

	public static bool ProcInput()
	{
		// 전투중 입력은 스테이지가 처리
		return m_eState == eState.Battle && Input.GetMouseButtonDown(0) && UIMgr.UICamera == null;
	}

	#region Enter / Leave

	public static void Enter()
	{
		for (int i = 0; i < 18; ++i)
			Enter_Step(i);
	}

	// 로딩 단계별 입장 (SceneMgr.StageLoad 의 18 단계)
	public static void Enter_Step(int nStep)
	{
		switch (nStep)
		{
			case 0:
				m_eState = eState.Enter;
				UnitMgr.ClearAll();
				GameObject goCam = new GameObject("ActorCamera");
				m_ActorCamera = new CActorCamera();
				m_ActorCamera.cam = goCam.AddComponent<Camera>();
				m_ActorCamera.root = goCam.transform;
				break;
			case 1:
				{	// 아군 (대전 : 대전 파티), 그리고 함께 탐색하는 친구 (대전은 없음)
					bool bArena = m_Stage.tbl.StageType == eStageType.BattleArena;
					CPartyInfo party = User.aParty[(int)(bArena ? eParty.BattleArena : Party.m_eParty)];
					for (int i = 0; i <= party.CurParty.Length; ++i)
					{
						CUnitInfo info = i < party.CurParty.Length ? party.CurParty[i].unit : bArena ? null : Party.GetPartyFriend();
						if (info == null || info.IsValid() == false)
							continue;
						CUnit unit = UnitMgr.CreateUnit(info, eUnitType.Ally);
						if (unit != null)
							UnitMgr.AddHeadInfo(unit);
					}
				}
				break;
			case 2:
				{	// 적군
					for (int i = 0; i < m_lEnemy.Count; ++i)
					{
						CUnitInfo info = new CUnitInfo();
						info.UpdateData(m_lEnemy[i], false);
						CUnit unit = UnitMgr.CreateUnit(info, eUnitType.Enemy);
						if (unit != null)
							UnitMgr.AddHeadInfo(unit);
					}
					// 대전 : 고른 상대의 첫 파티
					if (m_Stage.tbl.StageType == eStageType.BattleArena && BattleArena.m_Enemy != null)
					{
						for (int i = 0; i < BattleArena.m_Enemy.CurParty.Length; ++i)
						{
							CUnitInfo info = BattleArena.m_Enemy.CurParty[i].unit;
							CUnit unit = (info != null && info.IsValid()) ? UnitMgr.CreateUnit(info, eUnitType.Enemy) : null;
							if (unit != null)
								UnitMgr.AddHeadInfo(unit);
						}
					}
				}
				break;
			case 17:
				m_fStartTime = 0.0f;
				m_eState = eState.Battle;
				UpdateUI_Battle();
				if (m_Stage.tbl.StageType == eStageType.BattleArena)
					CpUI_BattleArenaUserInfo.Show(true, BattleArena.m_Enemy);
				break;
		}
	}

	public static void Leave()
	{
		UnitMgr.ClearAll();
		if (m_ActorCamera != null && m_ActorCamera.root != null)
			GameObject.Destroy(m_ActorCamera.root.gameObject);
		m_ActorCamera = null;
		m_bExplore = false;
		m_eState = eState.None;
	}

	#endregion

	#region Check

	// 이 스테이지 타입의 컨텐츠가 스테이지 표에 있는지
	public static bool StageValidate(eStageType type)
	{
		if (User.aArea == null)
			return false;
		for (int i = 0; i < User.aArea.Count; ++i)
			for (int j = 0; j < User.aArea[i].aStage.Count; ++j)
				if (User.aArea[i].aStage[j].tbl != null && User.aArea[i].aStage[j].tbl.StageType == type)
					return true;
		if (type == eStageType.EndlessDungeon)
			return EndlessDungeonTbl.GetData(EndlessDungeon.FIRST_FLOOR) != null;
		if (type == eStageType.HallOfHeroes)
			return StageTbl.GetData("StageHh00") != null;
		return type == eStageType.BattleArena ? StageTbl.GetData("StageBa00") != null : false;
	}

	// 컨텐츠를 열어주는 스테이지 (해당 스테이지 보스 클리어시 오픈)
	static string GetContentsOpenStage(eStageType type)
	{
		switch (type)
		{
			case eStageType.Wanted:
			case eStageType.HallOfHeroes:
				return "Stage1004";
			case eStageType.BattleArena:
			case eStageType.EndlessDungeon:
			case eStageType.Labyrinth:
				return "Stage1009";
			case eStageType.Raid:
			case eStageType.RealTimeRaid:
				return "Stage2009";
		}
		return string.Empty;
	}

	public static bool CheckContentsClear(eStageType type)
	{
		string strCode = GetContentsOpenStage(type);
		if (strCode == string.Empty)
			return true;
		return CheckStageClear(strCode);
	}

	public static bool CheckStageClear(string strCode)
	{
		if (User.aArea == null)
			return false;
		for (int i = 0; i < User.aArea.Count; ++i)
			for (int j = 0; j < User.aArea[i].aStage.Count; ++j)
			{
				CStage stage = User.aArea[i].aStage[j];
				if (stage.code == strCode)
					return stage.bUnlock && stage.BossClear == 1;
			}
		return false;
	}

	#endregion

	#region Send

	public static void SendEnterStage(bool bExplore)
	{
		if (m_Stage == null || m_Stage.tbl == null)
			return;

		m_bExplore = bExplore;
		m_strStageCode = m_Stage.tbl.Code;

		ENTER_STAGE_REQ_C_TO_S send = new ENTER_STAGE_REQ_C_TO_S(true);
		send.wStageIdx = m_Stage.tbl.wIdx;
		send.byPartyType = (byte)Party.m_eParty;
		send.nBattleRoomSerial = Party.m_BattleRoomSerial;
		Net.Send(LINE.GAME, MSGT.EXPLORE, EXPLORE_MSG.ENTER_STAGE_REQ, send);
		Connecting.Show(true);
	}

	static void SendLeaveStage(eUI eLeaveUI)
	{
		m_eLeaveUI = eLeaveUI;
		LEAVE_STAGE_REQ_C_TO_S send = new LEAVE_STAGE_REQ_C_TO_S(true);
		send.wStageIdx = m_Stage.tbl.wIdx;
		Net.Send(LINE.GAME, MSGT.EXPLORE, EXPLORE_MSG.LEAVE_STAGE_REQ, send);
	}

	public static void SendStageLvMaxRewardReq()
	{
		STAGE_LV_MAX_REWARD_REQ_C_TO_S send = new STAGE_LV_MAX_REWARD_REQ_C_TO_S(true);
		send.wStageIdx = m_Stage.tbl.wIdx;
		Net.Send(LINE.GAME, MSGT.EXPLORE, EXPLORE_MSG.STAGE_LV_MAX_REWARD_REQ, send);
	}

	static void SendRetryEndlessDungeon()
	{
		RETRY_ENDLESS_DUNGEON_REQ_C_TO_S send = new RETRY_ENDLESS_DUNGEON_REQ_C_TO_S(true);
		send.wStageIdx = m_Stage.tbl.wIdx;
		Net.Send(LINE.GAME, MSGT.EXPLORE, EXPLORE_MSG.RETRY_ENDLESS_DUNGEON_REQ, send);
	}

	static void SendRetryRaid()
	{
		RETRY_RAID_REQ_C_TO_S send = new RETRY_RAID_REQ_C_TO_S(true);
		send.wStageIdx = m_Stage.tbl.wIdx;
		Net.Send(LINE.GAME, MSGT.EXPLORE, EXPLORE_MSG.RETRY_RAID_REQ, send);
	}

	static void SendEnterNextFloor()
	{
		ENTER_NEXT_FLOOR_REQ_C_TO_S send = new ENTER_NEXT_FLOOR_REQ_C_TO_S(true);
		send.wStageIdx = m_Stage.tbl.wIdx;
		Net.Send(LINE.GAME, MSGT.EXPLORE, EXPLORE_MSG.ENTER_NEXT_FLOOR_REQ, send);
	}

	static void SendContinueStage()
	{
		CONTINUE_STAGE_REQ_C_TO_S send = new CONTINUE_STAGE_REQ_C_TO_S(true);
		send.wStageIdx = m_Stage.tbl.wIdx;
		Net.Send(LINE.GAME, MSGT.EXPLORE, EXPLORE_MSG.CONTINUE_STAGE_REQ, send);
	}

	#endregion

	#region Enter other stages

	static bool SetStage(string strStageCode)
	{
		CStageData tbl = StageTbl.GetData(strStageCode);
		if (tbl == null)
		{
			CpDebug.Log("Stage table is null : " + strStageCode);
			return false;
		}
		m_Stage = new CStage();
		m_Stage.tbl = tbl;
		m_Stage.code = tbl.Code;
		return true;
	}

	// 스테이지 선택 (월드맵 목록)
	public static void ProcEnterStage(int nValue, int nListNumber)
	{
		if (User.CurArea == null || nValue < 0 || nValue >= User.CurArea.aStage.Count)
			return;
		if (User.CurArea.aStage[nValue].bUnlock == false)
			return;

		m_Stage = User.CurArea.aStage[nValue];
		Party.m_nCurrentStageIndex = nValue;
		Party.m_eParty = eParty.Normal;
		SendEnterStage(true);
	}

	public static void EnterRaid(string strStageCode)
	{
		User.CurArea = null;
		if (SetStage(strStageCode) == false)
			return;
		Party.m_eParty = eParty.Raid;
		SendEnterStage(true);
	}

	public static void EnterKingdomWar(string strValue)
	{
		User.CurArea = null;
		if (SetStage(strValue) == false)
			return;
		Party.m_eParty = eParty.Normal;
		SendEnterStage(true);
	}

	public static void EnterKingdomWarRaid(string strValue)
	{
		User.CurArea = null;
		if (SetStage(strValue) == false)
			return;
		Party.m_eParty = eParty.Raid;
		SendEnterStage(true);
	}

	// 레이드 오브젝트(입장권 등) 사용 후 재입장
	public static void ProcUseRaidObject(int nValue)
	{
		if (m_Stage == null || m_Stage.tbl == null || m_Stage.tbl.StageType != eStageType.Raid)
			return;
		SendRetryRaid();
	}

	#endregion

	#region Proc (결과창 버튼)

	static bool InStage()
	{
		return m_Stage != null && m_Stage.tbl != null && SceneMgr.CurScene == eScene.Battle;
	}

	public static void MoveToUI(int nValue)
	{
		if (InStage() == false)
		{
			UIMgr.Show((eUI)nValue, 0, true);
			return;
		}
		SendLeaveStage((eUI)nValue);
	}

	public static bool ProcToLobby()
	{
		if (InStage() == false)
			return false;
		SendLeaveStage(eUI.Lobby);
		return true;
	}

	public static bool ProcToWorld()
	{
		if (InStage() == false)
			return false;
		SendLeaveStage(eUI.World);
		return true;
	}

	public static bool ProcOption_ToWorld()
	{
		if (InStage() == false)
			return false;
		SendLeaveStage(m_Stage.tbl.StageType == eStageType.Normal ? eUI.World : eUI.Lobby);
		return true;
	}

	public static bool ProcRadiInfo()
	{
		if (InStage() == false)
			return false;
		SendLeaveStage(eUI.BattleInfo);
		return true;
	}

	public static bool Proc_ToGuildRaid()
	{
		if (InStage() == false)
			return false;
		SendLeaveStage(eUI.GuildRaid);
		return true;
	}

	public static bool ProcBattleList()
	{
		if (InStage() == false)
			return false;
		SendLeaveStage(eUI.BattleRecord);
		return true;
	}

	public static bool ProcReenterCurStage()
	{
		if (m_Stage == null || m_Stage.tbl == null)
			return false;
		if (m_Stage.tbl.StageType == eStageType.EndlessDungeon)
			SendRetryEndlessDungeon();
		else if (m_Stage.tbl.StageType == eStageType.Raid)
			SendRetryRaid();
		else
			SendEnterStage(true);
		return true;
	}

	public static bool ProcEnterNextStage()
	{
		if (m_Stage == null || m_Stage.tbl == null || User.CurArea == null)
			return false;

		int nNext = Party.m_nCurrentStageIndex + 1;
		if (nNext >= User.CurArea.aStage.Count || User.CurArea.aStage[nNext].bUnlock == false)
			return false;

		m_Stage = User.CurArea.aStage[nNext];
		Party.m_nCurrentStageIndex = nNext;
		SendEnterStage(true);
		return true;
	}

	// 다음 층 (미궁) : 0 = 없음
	public static int ProcEnterNextFloor()
	{
		if (m_Stage == null || m_Stage.tbl == null || m_Stage.tbl.StageType != eStageType.Labyrinth)
			return 0;
		SendEnterNextFloor();
		return 1;
	}

	public static void ProcContinue()
	{
		if (m_Stage == null || m_Stage.tbl == null)
			return;
		SendContinueStage();
	}

	#endregion

	#region Recv

	public static void RecvEnterStageRes(ref ENTER_STAGE_RES_S_TO_C recv)
	{
		Connecting.Show(false);
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
		{
			m_bExplore = false;
			MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_2"), "default", eCmd.CloseMsgBox);
			return;
		}

		User.data.nSp = recv.nSp;
		m_lEnemy.Clear();
		for (int i = 0; i < recv.byMobCnt; ++i)
			m_lEnemy.Add(new UNIT_DATA(recv.aMob[i]));

		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		SceneMgr.ChangeScene(eScene.Battle, eUI.Battle, true);
	}

	public static void RecvExploreEventRes(ref EXPLORE_EVENT_RES_S_TO_C recv)
	{
		m_bExplore = false;
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}

	public static void RecvLeaveStageRes(ref LEAVE_STAGE_RES_S_TO_C recv)
	{
		m_bExplore = false;
		SceneMgr.ChangeScene(eScene.Lobby, m_eLeaveUI, false, 0);
	}

	public static void RecvStageLvMaxRewardRes(ref STAGE_LV_MAX_REWARD_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.data.nMoney = recv.nMoney;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}

	public static void RecvRetryEndlessDungeonRes(ref RETRY_ENDLESS_DUNGEON_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		SceneMgr.ChangeScene(eScene.Battle, eUI.Battle, true);
	}

	public static void RecvRetryRaidRes(ref RETRY_RAID_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		SceneMgr.ChangeScene(eScene.Battle, eUI.Battle, true);
	}

	public static void RecvEnterNextFloorRes(ref ENTER_NEXT_FLOOR_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		++Labyrinth.m_nCurFloor;
		SceneMgr.ChangeScene(eScene.Battle, eUI.Battle, true);
	}

	public static void RecvContinueStageRes(ref CONTINUE_STAGE_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.data.nGem = recv.nGem;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		m_eState = eState.Battle;
	}

	public static void RecvActBuffAddRes(ref ACT_BUFF_ADD_RES_S_TO_C recv, CUnit actor, CUnit target)
	{
		HeadInfo headInfo = UnitMgr.GetHeadInfo(target);
		if (headInfo != null)
			headInfo.UpdateUI_BuffDebuff();
	}

	public static void RecvActBuffRemoveRes(ref ACT_BUFF_REMOVE_RES_S_TO_C recv, CUnit actor, CUnit target)
	{
		HeadInfo headInfo = UnitMgr.GetHeadInfo(target);
		if (headInfo != null)
			headInfo.UpdateUI_BuffDebuff();
	}

	public static void RecvActBossTakeoffRes(ref ACT_BOSS_TAKEOFF_RES_S_TO_C recv)
	{
		m_Stage.BossClear = 1;
	}

	public static void RecvBattleRewardRes(ref BATTLE_REWARD_RES_S_TO_C recv)
	{
		m_eState = eState.Result;
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.data.nMoney = recv.nMoney;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}

	public static void RecvDefeatGuideRewardRes(ref DEFEATGUIDE_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}

	#endregion

	#region Option / UI

	public static void SetShadowOption(int nValue)
	{
		m_nShadow = nValue;
	}

	public static void EndlessDungeonTimer(bool bRun)
	{
		m_bEndlessDungeonTimer = bRun;
	}

	public static void UpdateUI_Battle()
	{
		CpUI_Battle.UpdateUI_KW();
	}

	// 오프닝 튜토리얼 진행 카운트
	public static void Update_TutorialCnt()
	{
		++m_nTutorialCnt;
	}

	#endregion
}
