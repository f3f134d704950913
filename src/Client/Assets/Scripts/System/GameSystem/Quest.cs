using System.Collections.Generic;
using UnityEngine;
using NETWORK;
using NETWORK.Protocol;

// 퀘스트: 퀘스트 창, 보상 요청, 스토리 퀘스트 대사, 바로가기, 퀘스트 갱신/보상 응답. 목록은 User.QuestInfo
public class Quest
{
	public enum eWinType { Quest = 0, Mission }

	public static CQuest	m_LobbyQuest = null;			// 로비에 보이는 스토리 퀘스트
	public static CQuest	m_CompleteQuest = null;			// 보상 받을 수 있게 된 스토리 퀘스트
	public static CQuest	m_CurCompleteMentQuest = null;	// 완료 대사 중인 퀘스트
	public static CQuest	m_StartQuest = null;			// 시작 대사 중인 퀘스트
	public static int		m_nTab = 0;						// 퀘스트 창 탭 (eQuestType)
	const eQuestType		SPECIAL_EVENT = (eQuestType)17;	// 특별 이벤트 퀘스트 목록 (CpUI_EventQuest)

	public static void Show(bool bShow, eWinType type, int nState, bool bSound = true)
	{
		if (bSound)
			SoundMgr.PlayUIEffectSound("UI_Button", 0f, 1f, -1f, eLoadType.AssetBundle);
		if (type == eWinType.Mission)
			Mission.Show(bShow, nState, false);
		else
			CpUI_Quest.Show(bShow, nState);
	}

	// 이벤트 퀘스트 창(CpUI_Quest.m_UIState SpecialEvent)은 특별 이벤트 퀘스트 목록
	public static List<CQuest> GetTabList()
	{
		if (CpUI_Quest.m_UIState == CpUI_Quest.eUIState.SpecialEvent)
			return User.QuestInfo[(int)SPECIAL_EVENT];
		return User.QuestInfo[m_nTab];
	}

	public static void ProcClickTab(int nTab)
	{
		if (nTab < 0 || nTab >= User.QuestInfo.Length)
			return;
		m_nTab = nTab;
		if (CpUI_Quest.IsShow())
			CpUI_Quest.m_This.UpdateUI();
	}

	// 목표 달성, 아직 보상 안 받음
	public static bool CanGetReward(CQuest quest)
	{
		if (quest == null || quest.m_Tbl == null)
			return false;
		return quest.m_Data.byState != (byte)eQuestState.Clear && quest.m_Data.nGoalCnt >= quest.m_Tbl.nTargetValue;
	}

	public static void SendQuestRewardReq(int nIdx)
	{
		List<CQuest> list = GetTabList();
		if (nIdx < 0 || nIdx >= list.Count)
			return;
		SendQuestRewardReq(list[nIdx]);
	}

	public static void SendQuestRewardReq(CQuest quest)
	{
		Connecting.Show(true, 10.0f);
		QUEST_REWARD_REQ_C_TO_S send = new QUEST_REWARD_REQ_C_TO_S(true);
		send.byQuestType = quest.m_Data.byType;
		Net.Send(LINE.GAME, MSGT.QUEST, QUEST_MSG.QUEST_REWARD_REQ, send);
	}

	// 로비 스토리 퀘스트 대사
	public static void ProcQuestMent()
	{
		if (m_LobbyQuest == null)
			return;
		if (CanGetReward(m_LobbyQuest))
		{
			m_CompleteQuest = m_LobbyQuest;
			m_CurCompleteMentQuest = m_LobbyQuest;
		}
		else
			m_StartQuest = m_LobbyQuest;
		CpUI_QuestMent.Show(true, m_LobbyQuest);
	}

	public static void ProcPopupClose()
	{
		CpUI_QuestInfo.Show(false, null);
		CpUI_QuestReward.Show(false, null);
		m_StartQuest = null;
	}

	public static void ProcStoryQuestEnd()
	{
		CpUI_QuestMent.Close();
		m_CurCompleteMentQuest = null;
		m_StartQuest = null;
	}

	// 퀘스트 바로가기: 창을 닫고 월드맵으로
	public static void ProcNavigating(int nIdx)
	{
		List<CQuest> list = GetTabList();
		if (nIdx < 0 || nIdx >= list.Count)
			return;
		Show(false, eWinType.Quest, 0, false);
		UIMgr.Show(eUI.World, 0);
	}

	static CQuest Find(byte byType)
	{
		for (int i = 0; i < User.QuestInfo.Length; ++i)
			for (int j = 0; j < User.QuestInfo[i].Count; ++j)
				if (User.QuestInfo[i][j].m_Data.byType == byType && User.QuestInfo[i][j].m_Data.byState != (byte)eQuestState.Clear)
					return User.QuestInfo[i][j];
		return null;
	}

	static void UpdateQuest(QUEST_DATA data)
	{
		CQuest quest = Find(data.byType);
		if (quest == null)
		{
			CQuestData tbl = QuestTbl.GetData(data.byType, data.byStep);
			if (tbl == null || tbl.eType >= eQuestType.CNT || tbl.eType < eQuestType.Default)
				return;
			quest = new CQuest();
			quest.m_Tbl = tbl;
			User.QuestInfo[(int)tbl.eType].Add(quest);
		}
		else if (quest.m_Data.byStep != data.byStep)
			quest.m_Tbl = QuestTbl.GetData(data.byType, data.byStep);
		quest.m_Data = data;

		if (quest.m_Tbl != null && quest.m_Tbl.eType == eQuestType.Story)
		{
			m_LobbyQuest = quest;
			if (CanGetReward(quest))
				m_CompleteQuest = quest;
		}
	}

	static void UpdateUI()
	{
		if (CpUI_Quest.IsShow())
			CpUI_Quest.m_This.UpdateUI();
		if (CpUI_Mission.IsShow())
			CpUI_Mission.m_This.UpdateUI();
		if (CpUI_EventQuest.m_This != null)
			CpUI_EventQuest.m_This.UpdateUI();
	}

	public static void RecvQuestUpdateRes(ref QUEST_UPDATE_RES_S_TO_C recv)
	{
		UpdateQuest(new QUEST_DATA(recv.Quest));
		UpdateUI();
	}

	public static void RecvQuestUpdateChapterRes(ref QUEST_UPDATE_CHAPTER_S_TO_C recv)
	{
		UpdateQuest(new QUEST_DATA(recv.Quest));
		UpdateUI();
	}

	// 보상 수령: 보상 적용, 완료 처리, 다음 단계
	public static void RecvQuestRewardRes(ref QUEST_REWARD_RES_S_TO_C recv)
	{
		Connecting.Show(false, 10.0f);
		if (recv.nResult == (int)NET_RESULT.RES_ALREADY_RECEIVED_REWARD)
			MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_NOMOREGIFT00"), "default", eCmd.CloseMsgBox);
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;

		CQuest quest = Find(recv.byQuestType);
		if (quest != null)
			quest.m_Data.byState = (byte)eQuestState.Clear;
		if (quest != null && quest == m_CompleteQuest)
		{
			m_CompleteQuest = null;
			CpUI_QuestMent.Close();
		}

		User.AddReward(recv.reward);
		UpdateQuest(new QUEST_DATA(recv.Quest));
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		UpdateUI();

		CItemData item = ItemTbl.GetData(recv.reward.wIdx);
		if (recv.reward.byType == (byte)eRewardType.Item && item != null)
			MsgBox.Open(eMsgBoxType.ConfirmItem, item.aName[(int)Main.m_eLanguage] + " X " + recv.reward.nCnt, KW.Get("STR_QUEST_REWARD"),
				eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", recv.reward.nCnt, -1, item.iconResCode, (eGrade)item.nGrade);
	}
}
