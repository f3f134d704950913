using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using NETWORK;
using NETWORK.Protocol;

// 실시간 레이드 (배틀 서버 라인).
public class RealTimeRaid
{
	public static CStageData			m_SeletedStage;			// 선택한 레이드 스테이지
	public static bool					m_bWait;				// 대기실 입장
	public static Dictionary<byte, CUnit> m_dicUnit = new Dictionary<byte, CUnit>();	// 서버 액터 인덱스 -> 유닛
	public static float					m_fWaitTime;

	// 대기중이면 대기 시간 갱신
	public static IEnumerator CoUpdate()
	{
		while (true)
		{
			if (m_bWait)
				m_fWaitTime += Time.deltaTime;
			yield return null;
		}
	}

	public static void Release()
	{
		m_bWait = false;
		m_fWaitTime = 0.0f;
		m_dicUnit.Clear();
		if (Net.m_Net[(int)LINE.BATTLE] != null)
			Net.Disconnect(LINE.BATTLE);
	}

	public static CUnit GetUnitByIdx(byte byIdx)
	{
		CUnit unit;
		return m_dicUnit.TryGetValue(byIdx, out unit) ? unit : null;
	}

	public static void SelectRTimeRaid_Stage(int nValue)
	{
		m_SeletedStage = StageTbl.GetData((ushort)nValue);
		if (CpUI_RealTimeRaid.IsShow())
			CpUI_RealTimeRaid.m_This.UpdateUI();
	}

	// 대기실 입장 : 배틀 서버에 접속 (접속 콜백에서 ENTER_WAIT 요청)
	public static void SendEnterWait()
	{
		if (m_SeletedStage == null)
			return;
		SERVER_DATA server = User.ServerInfo[User.wBattleServerIdx];
		Net.Connect(LINE.BATTLE, server.szDomainName, server.szAddr, server.wPort, new NETWORK.Network.ConnectCallback(Net.ConnectCallback));
	}

	public static void ResetRealRaidCntReq()
	{
		RAID_INDUN_UPDATE_COUNT_REQ_C_TO_S send = new RAID_INDUN_UPDATE_COUNT_REQ_C_TO_S(true);
		Net.Send(LINE.GAME, MSGT.RAID, RAID_MSG.RAID_INDUN_UPDATE_COUNT_REQ, send);
	}

	public static void LeaveDungeon()
	{
		if (m_bWait == false && m_dicUnit.Count == 0)
			return;
		RAID_INDUN_LEAVE_DUNGEON_REQ_C_TO_S send = new RAID_INDUN_LEAVE_DUNGEON_REQ_C_TO_S(true);
		Net.Send(LINE.BATTLE, MSGT.RAID, RAID_MSG.RAID_INDUN_LEAVE_DUNGEON_REQ, send);
	}

	public static void RecvEnterWait(ref INDUN_ENTER_WAIT_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
		{
			Release();
			return;
		}
		m_bWait = true;
		m_fWaitTime = 0.0f;
		CpUI_RealTimeRaid.Show(true);
	}

	public static void LeaveDungeonRes(ref INDUN_LEAVE_DUNGEON_RES_S_TO_C recv)
	{
		Release();
		CpUI_RealTimeRaid.Show(false);
	}

	public static void RecvMasterInfo(ref INDUN_MASTER_INFO_RES_S_TO_C recv)
	{
		if (CpUI_RealTimeRaid.IsShow())
			CpUI_RealTimeRaid.m_This.UpdateUI();
	}

	// 입장 : 스테이지 설정 후 전투 씬
	public static void EnterRealTimeRaid(ref INDUN_ENTER_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS || m_SeletedStage == null)
			return;
		m_bWait = false;
		CpUI_RealTimeRaid.Show(false);
		User.CurArea = null;
		Stage.m_Stage = new CStage();
		Stage.m_Stage.tbl = m_SeletedStage;
		Stage.m_Stage.code = m_SeletedStage.Code;
		Party.m_eParty = eParty.Raid;
		SceneMgr.ChangeScene(eScene.Battle, eUI.Battle, true);
	}

	// 전투 시작 : 서버 액터 인덱스를 유닛에 연결
	public static void StartBattle(ref INDUN_START_BATTLE_RES_S_TO_C recv)
	{
		m_dicUnit.Clear();
		for (int i = 0; i < UnitMgr.m_lUnit.Count; ++i)
			m_dicUnit[(byte)i] = UnitMgr.m_lUnit[i];
		Stage.m_eState = Stage.eState.Battle;
	}

	static void RefreshHeadInfo(byte byIdx)
	{
		HeadInfo headInfo = UnitMgr.GetHeadInfo(GetUnitByIdx(byIdx));
		if (headInfo != null)
			headInfo.UpdateUI_BuffDebuff();
	}

	public static void RecvActMoveToPosRes(ref ACT_MOVE_RES_S_TO_C recv)
	{
		CUnit unit = GetUnitByIdx(recv.byActorIdx);
		if (unit != null)
			unit.gameObject.transform.position = new Vector3(recv.fPosX, 0.0f, recv.fPosZ);
	}

	public static void RecvActActionRes(ref ACT_ACTION_RES_S_TO_C recv)
	{
		RefreshHeadInfo(recv.byActorIdx);
	}

	public static void RecvActFireBulletRes(ref ACT_FIRE_BULLET_RES_S_TO_C recv)
	{
		RefreshHeadInfo(recv.byActorIdx);
	}

	public static void RecvActAttackRes(ref ACT_ATTACK_HIT_RES_S_TO_C recv)
	{
		CUnit target = GetUnitByIdx(recv.byTargetIdx);
		if (target != null)
			target.m_nCurHealth = recv.nCurHealth;
		RefreshHeadInfo(recv.byTargetIdx);
	}

	public static void RecvActSkillRes(ref ACT_SKILL_HIT_RES_S_TO_C recv)
	{
		CUnit target = GetUnitByIdx(recv.byTargetIdx);
		if (target != null)
			target.m_nCurHealth = recv.nCurHealth;
		RefreshHeadInfo(recv.byTargetIdx);
	}

	public static void RecvActSkillListRes(ref ACT_SKILL_HIT_LIST_RES_S_TO_C recv)
	{
		for (int i = 0; i < recv.byCount; ++i)
		{
			CUnit target = GetUnitByIdx(recv.aTargetIdx[i]);
			if (target != null)
				target.m_nCurHealth = recv.aCurHealth[i];
			RefreshHeadInfo(recv.aTargetIdx[i]);
		}
	}
}
