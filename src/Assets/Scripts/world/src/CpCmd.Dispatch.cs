using UnityEngine;

// CpCmd 의 실행부: 버튼의 UICmd 문자열을 eCmd 로 바꾸고(GetCmdFromString),
// 탭(NGUI 의 OnClick)이 오면 그 eCmd 의 Cmd_* 를 Value, strValue, component 로 실행한다(ProcCmd).
public partial class CpCmd : IgnoreTimeScale
{
	static readonly int[] s_aNoValue = new int[5];

	// eCmd 멤버 이름이 아니면 CNT (실행할 것 없음)
	public static eCmd GetCmdFromString(string strCmd)
	{
		if (string.IsNullOrEmpty(strCmd) || System.Enum.IsDefined(typeof(eCmd), strCmd) == false)
			return eCmd.CNT;

		return (eCmd)System.Enum.Parse(typeof(eCmd), strCmd);
	}

	// NGUI 가 탭에 보내는 메시지. 짧은 시간에 여러번 누르지 못하게 m_fProcCmdDelayTime 동안은 무시한다.
	public void OnClick()
	{
		if (enabled == false)
			return;

		float fNow = Time.realtimeSinceStartup;
		if (m_fLastProcCmdTime > 0.0f && fNow - m_fLastProcCmdTime < m_fProcCmdDelayTime)
			return;
		m_fLastProcCmdTime = fNow;

		// UICmd 는 Awake 뒤에 바뀌기도 한다 (CpUI_HelpMsgBox)
		cmd = GetCmdFromString(UICmd);
		ProcCmd(cmd, Value, strValue, component, gameObject);
	}

	// eCmd 의 명령을 실행한다. 실행할 것이 없으면 false.
	public static bool ProcCmd(eCmd eRun, int[] aValue, string strValue, MonoBehaviour component, GameObject go)
	{
		if (aValue == null)
			aValue = s_aNoValue;
		System.Func<int, int> V = i => i < aValue.Length ? aValue[i] : 0;

		switch (eRun)
		{
		case eCmd.Destroy:	Cmd_Destroy();	break;
		case eCmd.ToLobby:	Cmd_ToLobby();	break;
		case eCmd.ToParty:	Party.ToParty();	break;
		case eCmd.PT_EditParty:	Party.EditParty();	break;
		case eCmd.PT_CancleEditParty:	Party.CancelEditParty();	break;
		case eCmd.PT_ClickUnitSlot:	Party.ClickUnitSlot(V(0));	break;
		case eCmd.PT_SelectTab:	Party.SelectTab(V(0));	break;
		case eCmd.PT_ApplyEditParty:	Party.SendEditParty();	break;
		case eCmd.IS_ClickSortBtn:	Party.SortUnit(V(0));	break;
		case eCmd.PT_StartSellUnit:	Party.StartSelectUnit(CpUI_PartyEx.eState.SellHero);	break;
		case eCmd.PT_SellUnit:	Party.SendSellUnit();	break;
		case eCmd.PT_CancleSellUnit:	Party.StartSelectUnit(CpUI_PartyEx.eState.HeroManagement);	break;
		case eCmd.PT_StartExtractUnit:	Party.StartSelectUnit(CpUI_PartyEx.eState.ExtractHero);	break;
		case eCmd.PT_ApplyExtractUnit:	Party.SendExtractUnit();	break;
		case eCmd.PT_CancleExtractUnit:	Party.StartSelectUnit(CpUI_PartyEx.eState.HeroManagement);	break;
		case eCmd.PT_CloseReward:	CpUI_Reward_ExtractUnit.Show(false);	break;
		case eCmd.AM_SelectFriend:	Party.SelectFriend(V(0));	break;
		case eCmd.AM_StartExplore:	Party.StartExplore();	break;
		case eCmd.ClickPartyMember:	Party.ClickPartyMember(V(0));	break;
		case eCmd.SelectParty:	Party.SelectParty(V(0));	break;
		case eCmd.NextParty:	Party.NextParty();	break;
		case eCmd.PrevParty:	Party.PrevParty();	break;
		case eCmd.ToWorld:	Cmd_ToWorld();	break;
		case eCmd.ToArea:	Cmd_ToArea(strValue, V(0));	break;
		case eCmd.OpenArea:	Cmd_OpenArea(V(0));	break;
		case eCmd.ToBattleArena:	Cmd_ToBattleArena(strValue);	break;
		case eCmd.ToWanted:	Cmd_ToWanted();	break;
		case eCmd.ToBattle:	Cmd_ToBattle();	break;
		case eCmd.Return:	Cmd_Return();	break;
		case eCmd.ReStart:	Cmd_ReStart();	break;
		case eCmd.ReStartPatch:	Cmd_ReStartPatch();	break;
		case eCmd.PatchStart:	Cmd_PatchStart();	break;
		case eCmd.HelpOpen:	Cmd_HelpOpen(V(0));	break;
		case eCmd.HelpClose:	Cmd_HelpClose();	break;
		case eCmd.ToRefreshStore:	Cmd_ToRefreshStore(V(0));	break;
		case eCmd.TUI_ToggleQuickMenu:	Cmd_TUI_ToggleQuickMenu();	break;
		case eCmd.TUI_OpenPopupMenu:	Cmd_TUI_OpenPopupMenu();	break;
		case eCmd.TUI_ClosePopupMenu:	Cmd_TUI_ClosePopupMenu();	break;
		case eCmd.TUI_ToggleGoogleMenu:	Cmd_TUI_ToggleGoogleMenu();	break;
		case eCmd.AC_CloseAttendance:	Cmd_AC_CloseAttendance(V(0));	break;
		case eCmd.AC_OpenAttendance:	Cmd_AC_OpenAttendance(V(0));	break;
		case eCmd.BR_OpenBattleRecord:	Cmd_BR_OpenBattleRecord(V(0));	break;
		case eCmd.BR_ShowRecordInfo:	Cmd_BR_ShowRecordInfo(V(0), strValue);	break;
		case eCmd.BR_RefreshBattleRecord:	Cmd_BR_RefreshBattleRecord();	break;
		case eCmd.BR_JoinBattle:	Cmd_BR_JoinBattle(V(0));	break;
		case eCmd.BR_Reward:	Cmd_BR_Reward(V(0));	break;
		case eCmd.BR_AdditionalReward:	Cmd_BR_AdditionalReward(V(0));	break;
		case eCmd.BR_RewardAll:	Cmd_BR_RewardAll();	break;
		case eCmd.BR_OpenSummonInfo:	Cmd_BR_OpenSummonInfo();	break;
		case eCmd.BR_SummonHero:	Cmd_BR_SummonHero();	break;
		case eCmd.BR_ClickHero:	Cmd_BR_ClickHero(V(0));	break;
		case eCmd.BR_ShowResetSummonCount:	Cmd_BR_ShowResetSummonCount();	break;
		case eCmd.BR_ShowResetSummonCooldown:	Cmd_BR_ShowResetSummonCooldown();	break;
		case eCmd.BR_ShowResetSummonLevel:	Cmd_BR_ShowResetSummonLevel();	break;
		case eCmd.BR_ResetSummonCount:	Cmd_BR_ResetSummonCount();	break;
		case eCmd.BR_ResetSummonCooldown:	Cmd_BR_ResetSummonCooldown();	break;
		case eCmd.BR_ResetSummonLevel:	Cmd_BR_ResetSummonLevel();	break;
		case eCmd.BR_ReceiveReward:	Cmd_BR_ReceiveReward(V(0));	break;
		case eCmd.BR_ShowSummonHeroReward:	Cmd_BR_ShowSummonHeroReward(V(0));	break;
		case eCmd.BR_RefreshSummonHeroReward:	Cmd_BR_RefreshSummonHeroReward();	break;
		case eCmd.StartGame:	Cmd_StartGame();	break;
		case eCmd.OpenLanguage:	Cmd_OpenLanguage();	break;
		case eCmd.SelectLanguage:	Cmd_SelectLanguage(V(0));	break;
		case eCmd.LI_OpenLogIn:	Cmd_LI_OpenLogIn(V(0));	break;
		case eCmd.LI_TermsToLogIn:	Cmd_LI_TermsToLogIn();	break;
		case eCmd.LI_CheckTerms:	Cmd_LI_CheckTerms(V(0));	break;
		case eCmd.LI_LogIn:	Cmd_LI_LogIn();	break;
		case eCmd.LI_RegistAccount:	Cmd_LI_RegistAccount();	break;
		case eCmd.LI_SelectKingdom:	Cmd_LI_SelectKingdom(V(0));	break;
		case eCmd.LI_GoogleLogin:	Cmd_LI_GoogleLogin();	break;
		case eCmd.LI_OpenChannel:	Cmd_LI_OpenChannel();	break;
		case eCmd.LI_CloseChannel:	Cmd_LI_CloseChannel();	break;
		case eCmd.LI_SelectMenu:	Cmd_LI_SelectMenu(V(0));	break;
		case eCmd.LI_SelectChannel:	Cmd_LI_SelectChannel(V(0));	break;
		case eCmd.GoogleStore:	Cmd_GoogleStore();	break;
		case eCmd.EnterMission:	Cmd_EnterMission(V(0), V(1));	break;
		case eCmd.ED_OpenEndlessDungeonInfo:	Cmd_ED_OpenEndlessDungeonInfo(V(0));	break;
		case eCmd.ED_ReceiveReward:	Cmd_ED_ReceiveReward();	break;
		case eCmd.ED_ShowSelectParty:	Cmd_ED_ShowSelectParty();	break;
		case eCmd.ED_Leave:	Cmd_ED_Leave();	break;
		case eCmd.ED_Giveup:	Cmd_ED_Giveup();	break;
		case eCmd.PT_EnterEndlessDungeon:	EndlessDungeon.EnterEndlessDungeon();	break;
		case eCmd.EnterRaid:	Cmd_EnterRaid(strValue);	break;
		case eCmd.UseRaidObject:	Cmd_UseRaidObject(V(0));	break;
		case eCmd.OpenRaidInfo:	Cmd_OpenRaidInfo(V(0));	break;
		case eCmd.ReceiveRaidReward:	Cmd_ReceiveRaidReward(V(0));	break;
		case eCmd.RD_OpenPartyRaid:	Cmd_RD_OpenPartyRaid();	break;
		case eCmd.RD_SelectRTimeRaid_Stage:	Cmd_RD_SelectRTimeRaid_Stage(V(0));	break;
		case eCmd.RD_EnterWait:	Cmd_RD_EnterWait();	break;
		case eCmd.RD_Invite_Win:	Cmd_RD_Invite_Win(V(0));	break;
		case eCmd.RD_ResetRealRaidCnt:	Cmd_RD_ResetRealRaidCnt();	break;
		case eCmd.EnterBattleArena:	Cmd_EnterBattleArena(V(0));	break;
		case eCmd.BA_OpenScore:	Cmd_BA_OpenScore(V(0));	break;
		case eCmd.BA_Receive:	Cmd_BA_Receive();	break;
		case eCmd.BA_IncreaseBattleArenaScore:	Cmd_BA_IncreaseBattleArenaScore();	break;
		case eCmd.BA_IncreaseBattleArenaScoreMacro:	Cmd_BA_IncreaseBattleArenaScoreMacro(V(0));	break;
		case eCmd.BA_Close_Record:	Cmd_BA_Close_Record();	break;
		case eCmd.BA_Move_UserProfile:	Cmd_BA_Move_UserProfile();	break;
		case eCmd.BA_Show_EnemyInfo:	Cmd_BA_Show_EnemyInfo(V(0));	break;
		case eCmd.BA_Show_PlayerInfo:	Cmd_BA_Show_PlayerInfo();	break;
		case eCmd.ToLabyrinth:	Cmd_ToLabyrinth();	break;
		case eCmd.PT_OpenLabyrinth:	Cmd_PT_OpenLabyrinth();	break;
		case eCmd.ToTrialTower:	Cmd_ToTrialTower();	break;
		case eCmd.TrialTowerUp:	Cmd_TrialTowerUp();	break;
		case eCmd.TrialTowerDown:	Cmd_TrialTowerDown();	break;
		case eCmd.PT_OpenTrialTower:	Cmd_PT_OpenTrialTower();	break;
		case eCmd.TrialTowerSelect:	Cmd_TrialTowerSelect(V(0));	break;
		case eCmd.TrialModeSelect:	Cmd_TrialModeSelect(V(0));	break;
		case eCmd.ToEventDungeon:	Cmd_ToEventDungeon();	break;
		case eCmd.PT_OpenEventDungeon:	Cmd_PT_OpenEventDungeon();	break;
		case eCmd.AM_Gift_Win:	Cmd_AM_Gift_Win(V(0));	break;
		case eCmd.AM_Get_Gift:	Cmd_AM_Get_Gift();	break;
		case eCmd.CT_Click_Normal:	Cmd_CT_Click_Normal(V(0));	break;
		case eCmd.CT_Click_Alarm:	Cmd_CT_Click_Alarm(V(0));	break;
		case eCmd.CT_Click_PopUp:	Cmd_CT_Click_PopUp(V(0));	break;
		case eCmd.CT_OpenNote:	Cmd_CT_OpenNote();	break;
		case eCmd.CT_ChangeChatMode:	Cmd_CT_ChangeChatMode(V(0), V(1));	break;
		case eCmd.CT_Remove:	Cmd_CT_Remove();	break;
		case eCmd.CT_Click_Total:	Cmd_CT_Click_Total(V(0));	break;
		case eCmd.NormalChatPress:	if (CpUI_Chatting.IsShow()) CpUI_Chatting.m_This.PressNormal();	break;
		case eCmd.GuildChatPress:	if (CpUI_Chatting.IsShow()) CpUI_Chatting.m_This.PressGuild();	break;
		case eCmd.GI_GiftMsgBoxClose:	Cmd_GI_GiftMsgBoxClose();	break;
		case eCmd.GI_GiftMsgBoxOpen:	Cmd_GI_GiftMsgBoxOpen();	break;
		case eCmd.ST_SkipStoreResult:	Cmd_ST_SkipStoreResult();	break;
		case eCmd.CloseStorePopUp:	Cmd_CloseStorePopUp();	break;
		case eCmd.ML_OpenInfo:	Cmd_ML_OpenInfo();	break;
		case eCmd.ML_CloseInfo:	Cmd_ML_CloseInfo();	break;
		case eCmd.ML_OpenGiftInfo:	Cmd_ML_OpenGiftInfo(V(0));	break;
		case eCmd.ML_CloseGiftInfo:	Cmd_ML_CloseGiftInfo();	break;
		case eCmd.ML_GetGift:	Cmd_ML_GetGift();	break;
		case eCmd.IU_OpenItemUpgrade:	Cmd_IU_OpenItemUpgrade();	break;
		case eCmd.IU_CloseItemUpgrade:	Cmd_IU_CloseItemUpgrade();	break;
		case eCmd.IU_ClickItemSlot:	Cmd_IU_ClickItemSlot(V(0));	break;
		case eCmd.IU_SetUpgradeItem:	Cmd_IU_SetUpgradeItem();	break;
		case eCmd.IU_SendUpgradeItem:	Cmd_IU_SendUpgradeItem();	break;
		case eCmd.IU_InitUI:	Cmd_IU_InitUI();	break;
		case eCmd.OpenInven_Item:	UIMgr.Show(eUI.Inven_Item, 0);	break;
		case eCmd.ClickItemSlot:	InvenItem.ProcClickItemSlot(V(0));	break;
		case eCmd.ClickMsgBox:	Cmd_ClickMsgBox(V(0), component);	break;
		case eCmd.CloseMsgBox:	Cmd_CloseMsgBox();	break;
		case eCmd.ClickComingSoonBox:	Cmd_ClickComingSoonBox();	break;
		case eCmd.CloseComingSoonBox:	Cmd_CloseComingSoonBox();	break;
		case eCmd.UseSpPotion:	Cmd_UseSpPotion();	break;
		case eCmd.UseApPotion:	Cmd_UseApPotion();	break;
		case eCmd.Cheat:	Cmd_Cheat(V(0));	break;
		case eCmd.Test:	Cmd_Test();	break;
		case eCmd.ShowExpended:	Cmd_ShowExpended();	break;
		case eCmd.QU_OpenQuest:	Cmd_QU_OpenQuest(V(0));	break;
		case eCmd.QU_CloseQuest:	Cmd_QU_CloseQuest();	break;
		case eCmd.QU_ClickTab:	Cmd_QU_ClickTab(V(0));	break;
		case eCmd.QU_ProcReward:	Cmd_QU_ProcReward(V(0));	break;
		case eCmd.QU_OpenQuestInfo:	Cmd_QU_OpenQuestInfo();	break;
		case eCmd.QU_CloseQuestInfo:	Cmd_QU_CloseQuestInfo();	break;
		case eCmd.QU_OpenQuestMent:	Cmd_QU_OpenQuestMent(V(0));	break;
		case eCmd.QU_CloseQuestMent:	Cmd_QU_CloseQuestMent();	break;
		case eCmd.QU_RequestStoryQuest:	Cmd_QU_RequestStoryQuest();	break;
		case eCmd.QU_PopupClose:	Cmd_QU_PopupClose();	break;
		case eCmd.QU_StartQuestInfo:	Cmd_QU_StartQuestInfo();	break;
		case eCmd.QU_QuestEnd:	Cmd_QU_QuestEnd();	break;
		case eCmd.QU_QuestNavi:	Cmd_QU_QuestNavi(V(0));	break;
		case eCmd.QU_BuyLvUpPackage:	Cmd_QU_BuyLvUpPackage();	break;
		case eCmd.MU_OpenMission:	Cmd_MU_OpenMission();	break;
		case eCmd.MU_MissionClose:	Cmd_MU_MissionClose();	break;
		case eCmd.MU_TabBtn:	Cmd_MU_TabBtn(V(0));	break;
		case eCmd.MU_ChangePage:	Cmd_MU_ChangePage(V(0));	break;
		case eCmd.MU_OpenProc:	Cmd_MU_OpenProc(V(0));	break;
		case eCmd.CU_OpenCollection:	Cmd_CU_OpenCollection();	break;
		case eCmd.GU_OpenGuild:	Cmd_GU_OpenGuild();	break;
		case eCmd.ProcTutorial:	Cmd_ProcTutorial();	break;
		case eCmd.BF_ToMoveUI:	Cmd_BF_ToMoveUI(V(0));	break;
		case eCmd.OpeningTutorial:	Cmd_OpeningTutorial();	break;
		case eCmd.Event_ProcTutorial:	Cmd_Event_ProcTutorial();	break;
		case eCmd.SkipOpening:	Cmd_SkipOpening();	break;
		case eCmd.IB_Event:	Cmd_IB_Event();	break;
		case eCmd.ShowFreeOffer:	Cmd_ShowFreeOffer();	break;
		case eCmd.CI_Close:	Cmd_CI_Close();	break;
		case eCmd.Notice_Close:	Cmd_Notice_Close();	break;
		case eCmd.SC_ToLobby:	Cmd_SC_ToLobby();	break;
		case eCmd.SC_ToWorld:	Cmd_SC_ToWorld();	break;
		case eCmd.SC_BattleList:	Cmd_SC_BattleList(V(0));	break;
		case eCmd.SC_ExploreContinue:	Cmd_SC_ExploreContinue();	break;
		case eCmd.SC_GoToNextStage:	Cmd_SC_GoToNextStage();	break;
		case eCmd.SC_GoToNextFloor:	Cmd_SC_GoToNextFloor();	break;
		case eCmd.SC_Continue:	Cmd_SC_Continue();	break;
		case eCmd.SC_ButtonCombine:	Cmd_SC_ButtonCombine(V(0), V(1));	break;
		case eCmd.SC_StageMaxLvReward:	Cmd_SC_StageMaxLvReward();	break;
		case eCmd.SC_ToGuildRaid:	Cmd_SC_ToGuildRaid();	break;
		case eCmd.TT_ShowToolTip:	Cmd_TT_ShowToolTip(go, V(0));	break;
		case eCmd.ED_RetryBattle:	Cmd_ED_RetryBattle();	break;
		case eCmd.WT_EnterWanted:	Cmd_WT_EnterWanted(V(0));	break;
		case eCmd.WT_InitRemainCnt:	Cmd_WT_InitRemainCnt();	break;
		case eCmd.OpenStrongHold:	Cmd_OpenStrongHold();	break;
		case eCmd.RT_CreateEffect:	Cmd_RT_CreateEffect();	break;
		case eCmd.RT_CreateUnit:	Cmd_RT_CreateUnit();	break;
		case eCmd.RT_UnitAni_Idle:	Cmd_RT_UnitAni_Idle();	break;
		case eCmd.RT_UnitAni_Run:	Cmd_RT_UnitAni_Run();	break;
		case eCmd.RT_UnitAni_Attack:	Cmd_RT_UnitAni_Attack();	break;
		case eCmd.GS_OpenLeaderboard:	Cmd_GS_OpenLeaderboard();	break;
		case eCmd.GS_OpenQuest:	Cmd_GS_OpenQuest();	break;
		case eCmd.GS_OpenAchievement:	Cmd_GS_OpenAchievement();	break;
		case eCmd.ShowPeriod:	Cmd_ShowPeriod();	break;
		case eCmd.BK_Open:	Cmd_BK_Open(V(0));	break;
		case eCmd.BK_Sort:	Cmd_BK_Sort(V(0));	break;
		case eCmd.BK_Tap:	Cmd_BK_Tap(V(0));	break;
		case eCmd.BK_SendCanBuyUnit:	Cmd_BK_SendCanBuyUnit();	break;
		case eCmd.BK_SendBuyUnit:	Cmd_BK_SendBuyUnit();	break;
		case eCmd.GD_Open:	Cmd_GD_Open(V(0));	break;
		case eCmd.GD_Create:	Cmd_GD_Create();	break;
		case eCmd.GD_RecommendRefresh:	Cmd_GD_RecommendRefresh();	break;
		case eCmd.GD_Find:	Cmd_GD_Find();	break;
		case eCmd.GD_FindGuild:	Cmd_GD_FindGuild(V(0));	break;
		case eCmd.GD_Join:	Cmd_GD_Join(V(0));	break;
		case eCmd.GD_SelectJoin:	Cmd_GD_SelectJoin();	break;
		case eCmd.GD_JoinCancle:	Cmd_GD_JoinCancle(V(0));	break;
		case eCmd.GD_MGR_Open:	Cmd_GD_MGR_Open(V(0));	break;
		case eCmd.GD_State_Change:	Cmd_GD_State_Change();	break;
		case eCmd.GD_Accept:	Cmd_GD_Accept(V(0));	break;
		case eCmd.GD_Refusal:	Cmd_GD_Refusal(V(0));	break;
		case eCmd.GD_Secede:	Cmd_GD_Secede();	break;
		case eCmd.GD_NoticeChange:	Cmd_GD_NoticeChange();	break;
		case eCmd.GD_KickMember:	if (MsgBox.bShow == false) CpUI_Guild_Manager.SelectMember(V(0));	Cmd_GD_KickMember();	break;
		case eCmd.GD_ChangeGrade:	CpUI_Guild_Manager.SelectMember(V(0));	Cmd_GD_ChangeGrade();	break;
		case eCmd.GD_Store_Open:	Cmd_GD_Store_Open();	break;
		case eCmd.GD_Store_SelectSlot:	Cmd_GD_Store_SelectSlot(V(0));	break;
		case eCmd.GD_Enter_Raid:	Cmd_GD_Enter_Raid();	break;
		case eCmd.GD_Return_Lobby:	Cmd_GD_Return_Lobby();	break;
		case eCmd.GD_ContributeHelp:	Cmd_GD_ContributeHelp();	break;
		case eCmd.GD_Contribute:	Cmd_GD_Contribute(V(0));	break;
		case eCmd.GD_AttendHelp:	Cmd_GD_AttendHelp();	break;
		case eCmd.GD_AttendReward:	Cmd_GD_AttendReward();	break;
		case eCmd.GD_Attend:	Cmd_GD_Attend();	break;
		case eCmd.GD_Open_War:	Cmd_GD_Open_War(V(0));	break;
		case eCmd.GD_Enter_War:	Cmd_GD_Enter_War();	break;
		case eCmd.GD_NoticeIntroTap:	Cmd_GD_NoticeIntroTap(V(0));	break;
		case eCmd.GD_MemberSorting:	Cmd_GD_MemberSorting(V(0));	break;
		case eCmd.GD_InitRemainRaidCnt:	Cmd_GD_InitRemainRaidCnt();	break;
		case eCmd.GD_FindGuildWar:	Cmd_GD_FindGuildWar(V(0));	break;
		case eCmd.GD_Request_War:	Cmd_GD_Request_War();	break;
		case eCmd.GD_Open_Raid:	Cmd_GD_Open_Raid(V(0));	break;
		case eCmd.GD_Enter_War_Battle:	Cmd_GD_Enter_War_Battle(V(0));	break;
		case eCmd.GD_Raid_Tab:	Cmd_GD_Raid_Tab(V(0));	break;
		case eCmd.GD_Start_Guild_War:	Cmd_GD_Start_Guild_War();	break;
		case eCmd.GD_Request_RaidRank:	Cmd_GD_Request_RaidRank();	break;
		case eCmd.GD_Log_Request:	Cmd_GD_Log_Request();	break;
		case eCmd.GD_Log_Close:	Cmd_GD_Log_Close();	break;
		case eCmd.GD_FindGuildRaid:	Cmd_GD_FindGuildRaid(V(0));	break;
		case eCmd.GD_War_Reward:	Cmd_GD_War_Reward();	break;
		case eCmd.GD_Raid_Reward:	Cmd_GD_Raid_Reward();	break;
		case eCmd.GD_CoinTap:	Cmd_GD_CoinTap();	break;
		case eCmd.GD_Option_Close:	Cmd_GD_Option_Close();	break;
		case eCmd.GB_Open:	Cmd_GB_Open();	break;
		case eCmd.GB_Writing:	Cmd_GB_Writing();	break;
		case eCmd.GB_Delete:	Cmd_GB_Delete();	break;
		case eCmd.GB_ClickDelete:	Cmd_GB_ClickDelete(V(0));	break;
		case eCmd.GB_Close:	Cmd_GB_Close();	break;
		case eCmd.GB_NoticeWriting:	Cmd_GB_NoticeWriting();	break;
		case eCmd.CB_Open:	Cmd_CB_Open();	break;
		case eCmd.CB_Sort:	Cmd_CB_Sort(V(0));	break;
		case eCmd.CB_Writing:	Cmd_CB_Writing();	break;
		case eCmd.CB_Recommend:	Cmd_CB_Recommend(V(0));	break;
		case eCmd.CB_Delete:	Cmd_CB_Delete();	break;
		case eCmd.CB_ClickDelete:	Cmd_CB_ClickDelete(V(0));	break;
		case eCmd.CB_Close:	Cmd_CB_Close();	break;
		case eCmd.CB_MoreInfo:	Cmd_CB_MoreInfo();	break;
		case eCmd.DD_Open:	Cmd_DD_Open();	break;
		case eCmd.DD_Enter:	Cmd_DD_Enter();	break;
		case eCmd.DD_Select:	Cmd_DD_Select(V(0));	break;
		case eCmd.RE_Store_SelectSlot:	Cmd_RE_Store_SelectSlot(V(0));	break;
		case eCmd.RE_SelectTab:	Cmd_RE_SelectTab(V(0));	break;
		case eCmd.RE_Product_Renewal:	Cmd_RE_Product_Renewal();	break;
		case eCmd.VIP_Info_Open:	Cmd_VIP_Info_Open();	break;
		case eCmd.VIP_Info_Next:	Cmd_VIP_Info_Next(V(0));	break;
		case eCmd.VIP_Buff_Open:	Cmd_VIP_Buff_Open();	break;
		case eCmd.VIP_Reward:	Cmd_VIP_Reward();	break;
		case eCmd.Vertical_Option_Send:	CpUI_Select_Option.m_nSelect = V(0);	Cmd_Vertical_Option_Send();	break;

		// 이름이 다른 명령
		case eCmd.RD_SelectRaid:	Cmd_RD_Select_Raid();	break;
		case eCmd.BA_VisitUser:	Cmd_BattleArenaVisitUser(V(0));	break;
		case eCmd.BA_VisitUser2:	Cmd_BattleArenaVisitUser2();	break;
		case eCmd.BA_GradeUpReward:	Cmd_BattleArenaGradeUpReward(strValue);	break;
		case eCmd.BA_Init_CoolTime:	Cmd_BattleArena_Init_Cooltime();	break;
		case eCmd.BA_Init_RemainCnt:	Cmd_BattleArena_Init_RemainCnt();	break;
		case eCmd.BA_Refresh_MatchList:	Cmd_BattleArena_Refresh_MatchList();	break;
		case eCmd.BA_Show_Ranking:	Cmd_BattleArena_Show_Ranking();	break;
		case eCmd.BA_Show_Record:	Cmd_BattleArena_Show_Record();	break;
		case eCmd.BA_Show_Season_Rank:	Cmd_BattleArena_Show_Season_Rank();	break;
		case eCmd.BA_Show_UserInfo:	Cmd_BattleArena_Show_UserInfo(V(0));	break;
		case eCmd.BA_Close_Ranking:	Cmd_BattleArena_Close_Ranking();	break;
		case eCmd.BA_Close_UserInfo:	Cmd_BattleArena_Close_UserInfo();	break;
		case eCmd.EQ_OpenEventQuest:	CpUI_EventQuest.Show(true);	break;
		case eCmd.EQ_CloseEventQuest:	CpUI_EventQuest.Show(false);	break;
		case eCmd.AU_Auction:	Cmd_AU_OpenAuction();	break;
		case eCmd.FrostlandTutorial:	Cmd_FrostLandTutorial(V(0));	break;
		case eCmd.Opt_ToArea:	Cmd_SC_Option_ToWorld();	break;
		case eCmd.GT_GoldTreeTake:	Cmd_GoldTreeTake();	break;
		case eCmd.CR_ConnectRewardTake:	Cmd_ConnectRewardTake();	break;
		case eCmd.ClosePackage:	Cmd_PackageClose();	break;
		case eCmd.ST_OpenStatistics:	Cmd_OpenStatistics(V(0));	break;
		case eCmd.ST_CloseStatistics:	Cmd_CloseStatistics();	break;
		case eCmd.BK_Unit:	Cmd_BK_ClickUnit(V(0));	break;
		case eCmd.BK_Pet:	Cmd_BK_ClickPet(V(0));	break;
		case eCmd.BK_Close:	Cmd_BK_ClickClose_Unit();	break;
		case eCmd.BK_SetGrade:	Cmd_BK_ClickGrade(V(0));	break;
		case eCmd.BK_SetLevel:	Cmd_BK_ClickLevel(V(0));	break;
		case eCmd.BK_SetNext:	Cmd_BK_ClickNext(V(0));	break;
		case eCmd.BK_SetSkill:	Cmd_BK_ClickSkillLevel(V(0), V(1));	break;
		case eCmd.BK_Item:	Cmd_BK_ClickItem(V(0));	break;
		case eCmd.BK_Card:	Cmd_BK_ClickCard(V(0));	break;
		case eCmd.BK_SetGrade_Card:	Cmd_BK_ClickGrade_Card(V(0));	break;
		case eCmd.BK_SetNext_Card:	Cmd_BK_ClickNext_Card(V(0));	break;
		case eCmd.BK_Close_MakeInfo:	Cmd_BK_ClickClose_MakeInfo();	break;
		case eCmd.BK_SetGrade_SoulStone:	Cmd_BK_ClickGrade_SoulStone(V(0));	break;
		case eCmd.GD_Skill_Open:	Cmd_GD_SkillOpen();	break;
		case eCmd.GD_Skill_Reset:	Cmd_GD_SkillReset();	break;
		case eCmd.GD_Skill_Up:	Cmd_GD_SkillUp(V(0));	break;
		case eCmd.GD_Lv_Up:	Cmd_GD_LvUp();	break;
		case eCmd.MU_GetReward:	Cmd_Mu_GetReward(V(0));	break;

		// 다른 클래스에 있는 명령
		case eCmd.OpenStore:	Cmd_OpenStore(V(0));	break;
		case eCmd.UseStore:	Cmd_UseStore(V(0));	break;
		case eCmd.AM_CloseQuickBattleReward:	Cmd_AM_CloseQuickBattleReward();	break;
		case eCmd.CloseStore:	UIMgr.Return();	break;
		case eCmd.StoreHelp:	Store.StoreHelp(V(0), V(1));	break;
		case eCmd.CloseStoreReward:	Store.CloseStoreReward();	break;
		case eCmd.Tuto_Gacha:	Store.SendUseStore_Tuto(V(0));	break;
		case eCmd.OpenStoreFriendList:	CpUI_Store.m_nCurrDataIdx = Store.m_CpUI_Store.m_CpUIList.GetDataIdx(V(0));	Store.ShowFriendList(true);	break;
		case eCmd.SelectFriendFromFriendList:	Store.SelectFriendFromFriendList(V(0));	break;
		case eCmd.CloseStoreFriendList:	Store.ShowFriendList(false);	break;
		case eCmd.OpenGiftBox:	Store.ShowGiftBox(true, (eStoreUIState)V(0));	break;
		case eCmd.SendUseStore:	Store.SendUseStoreReq(V(0), V(1));	break;
		case eCmd.GI_SendGift:	Cmd_GI_SendGift();	break;
		case eCmd.SelectStore:	Store.SelectStore(V(0), V(1));	break;
		case eCmd.SkipStoreEffect:	Store.ProcSkipStoreResult();	break;
		case eCmd.SelectGacha:	CpUI_Store_Gacha.Show(true, V(0));	break;
		case eCmd.SelectGachaClose:	CpUI_Store_Gacha.Show(false, (int)eStore.Gacha);	break;
		case eCmd.SelectGachaRequest:	Store.SendUseGaChaReq(V(0));	break;
		case eCmd.ShowOption:	if (Option.IsShow()) Option.SendOptionAlramReq();	Option.Show(!Option.IsShow());	break;	// closing uploads the alarms
		case eCmd.Opt_ShowBattle:	Option.Show(false);	break;
		case eCmd.OPT_ChangeTab:	Option.Change_Tab(V(0));	break;
		case eCmd.OPT_SHOW_LANGUAGE:	Option.Show_LanguageList();	break;
		case eCmd.OPT_BG:	Option.Send_ChangeOption((int)eOptionType.OPT_BG, V(0));	break;
		case eCmd.OPT_BATTERY:	Option.Send_ChangeOption((int)eOptionType.OPT_BATTERY, V(0));	break;
		case eCmd.OPT_EFX:	Option.Send_ChangeOption((int)eOptionType.OPT_EFX, V(0));	break;
		case eCmd.OPT_EVENT:	Option.Send_ChangeOption((int)eOptionType.OPT_EVENT, V(0));	break;
		case eCmd.OPT_RAID:	Option.Send_ChangeOption((int)eOptionType.OPT_RAID, V(0));	break;
		case eCmd.OPT_BOSS:	Option.Send_ChangeOption((int)eOptionType.OPT_BOSS, V(0));	break;
		case eCmd.OPT_MESSAGE:	Option.Send_ChangeOption((int)eOptionType.OPT_MESSAGE, V(0));	break;
		case eCmd.OPT_BATTLEARENA:	Option.Send_ChangeOption((int)eOptionType.OPT_BATTLEARENA, V(0));	break;
		case eCmd.OPT_WANTED:	Option.Send_ChangeOption((int)eOptionType.OPT_WANTED, V(0));	break;
		case eCmd.OPT_GRAPHIC:	Option.Send_ChangeOption((int)eOptionType.OPT_GRAPHIC, V(0));	break;
		case eCmd.OPT_LANGUAGE:	Option.Send_ChangeOption((int)eOptionType.OPT_LANGUAGE, V(0));	break;
		case eCmd.OPT_FRAME:	Option.Send_ChangeOption((int)eOptionType.OPT_FRAME, V(0));	break;
		case eCmd.OPT_SPECIAL:	Option.Send_ChangeOption((int)eOptionType.OPT_SPECIAL, V(0));	break;
		case eCmd.OPT_BOSS_OPENING_SKIP:	Option.Send_ChangeOption((int)eOptionType.OPT_BOSS_OPENING_SKIP, V(0));	break;
		case eCmd.Exp_AttrChange:	// 계정 변경, 중복 로그인 박스의 확인: 로그아웃하고 타이틀에서 다시 로그인
		case eCmd.OPT_LOGOUT:	LogIn.ProcLogOut();	break;
		case eCmd.OPT_MODIFY_INFO:	Fenvirio.FenvirioSDK.Auth.showConvertMember();	break;
		case eCmd.OPT_MOVE_CAFE:	Fenvirio.FenvirioSDK.NaverCafe.openNaverCafeHome();	break;
		case eCmd.EQ_LeftSlot:	if (CpUI_EventQuest.m_This != null) CpUI_EventQuest.m_This.ClickEventSlot(V(0));	break;
		case eCmd.II_ChangeEssence:	Cmd_II_ChangeEssence(V(0));	break;
		case eCmd.II_ExEssenceClose:	CpUI_Exchange_Essence.Show(false);	break;
		case eCmd.II_ExEssenceSelect:	CpUI_Exchange_Essence.EssenceSelect(V(0));	break;
		case eCmd.II_ExEssenceCountChange:	CpUI_Exchange_Essence.EssenceCountChange(V(0));	break;
		case eCmd.II_ExEssenceChange:	CpUI_Exchange_Essence.SendExchangeEssenceReq();	break;
		case eCmd.II_ExEssenceChangeCheck:	CpUI_Exchange_Essence.EssenceChageCheck();	break;
		case eCmd.BA_Show_Preview:	CpUI_BattleArena_Preview.Show(true, V(0));	break;
		case eCmd.BA_Req_SeasonGift:	BattleArena.SendBattleArenaSeasonGiftReq();	break;
		case eCmd.BA_Help_Tab:	if (CpUI_HelpMsgBox.m_This != null) CpUI_HelpMsgBox.m_This.UpdatgeUI_BAHelpTab((CpUI_HelpMsgBox.eHelpBAState)V(0));	break;
		case eCmd.AM_ClickMission:	AreaMap.ClickStage(V(0));	break;
		case eCmd.GN_Open:	GiftNote.Show(true, V(0));	break;
		case eCmd.GI_ReceiveGift:	Gift.SendReceiveGiftReq(V(0));	break;
		case eCmd.AM_ToStageInfo:	CpUI_WorldMap.ShowStageInfo(V(0));	break;
		case eCmd.AM_CloseStageInfo:	CpUI_WorldMap.m_This.m_goStageInfo.SetActive(false);	break;
		case eCmd.AM_ClickKingdomWarArea:	AreaMap.ClickKingdomWarArea(strValue);	break;
		case eCmd.AM_ClickKingdomWarAreaRaid:	AreaMap.ClickKingdomWarAreaRaid(V(0));	break;
		case eCmd.KW_ReceiveReward:	AreaMap.SendReceiveKingdomWarRewardReq();	break;
		case eCmd.ShowChatting:	Chatting.Show(!Chatting.IsShow());	break;
		case eCmd.ShowChangeChanel:	MsgBox.Open(eMsgBoxType.Input, KW.Get("STR_SEVER_00"), "default", eCmd.SendChangeChanel);	break;
		case eCmd.SendChangeChanel:	Chatting.Send_ChatChanel_Change(MsgBox.bShow ? MsgBox.Input.text : strValue);	break;
		case eCmd.FR_OpenFriend:	CpUI_Friend.Show(true);	break;
		case eCmd.FR_CloseFriend:	CpUI_Friend.Show(false);	break;
		case eCmd.FR_FindFriend:	Friend.SendFindFriendReq(CpUI_Friend.InputName());	break;
		case eCmd.FR_InviteFriend:	Friend.SendInviteFriendReq(CpUI_Friend.InputName());	break;
		case eCmd.FR_AcceptFriend:	Friend.SendAcceptFriendReq(strValue);	break;
		case eCmd.FR_RejectFriend:	Friend.SendRejectFriendReq(strValue);	break;
		case eCmd.FR_DeleteFriend:	Friend.SendDeleteFriendReq(strValue);	break;
		case eCmd.FR_HCoinToFriend:	Friend.SendHCoinToFriendReq(strValue);	break;
		case eCmd.FR_OpenNote:	Friend.ChatNoteShow(true, strValue);	break;
		case eCmd.FR_VisitFriend:	Friend.SendChatUserReq(strValue);	break;
		case eCmd.IUP_Open:	CpUI_InvenUnitPopUp.Show(true, (CpUI_InvenUnitPopUp.eUIState)V(0));	break;
		case eCmd.IUP_Close:	CpUI_InvenUnitPopUp.Show(false);	break;
		case eCmd.IUP_ClickUnitSlot:	UnitEvolution.ProcClickInvenUnitPopUpSlot(V(0));	break;
		case eCmd.UE_OpenUnitEvolution:	UIMgr.Show(eUI.UnitEvolution, V(0));	break;
		case eCmd.UE_ClickMaterialItem:	UnitEvolution.ProcSelectMaterialItem(V(0));	break;
		case eCmd.UE_ClickResultUnit:	UnitEvolution.ProcClickResultUnit(V(0));	break;
		case eCmd.UE_OpenUnitList:	UnitEvolution.ClickMaterial(V(0), V(1));	break;
		case eCmd.UE_CheckEvol:	UnitEvolution.CheckEvol();	break;
		case eCmd.TU_ShowEvolutionTooltip:	UnitEvolution.ShowTooltipUnit(V(0));	break;
		case eCmd.TU_CloseTooltipUnit:	TooltipUnit.Show(false, null, TooltipUnit.eState.Default);	break;
		case eCmd.SS_OpenSoulScroll:	SoulScroll.Show(true);	break;
		case eCmd.SS_CloseSoulScroll:	SoulScroll.Show(false);	break;
		case eCmd.TU_ClickSoulStoneEquipSlot:	CpUI_SoulScroll.ClickEquipSlot(V(0));	break;
		case eCmd.TI_EquipSoulStone:	CpUI_SoulScroll.EquipSoulStone(V(0));	break;
		case eCmd.TI_UnequipSoulStone:	CpUI_SoulScroll.UnequipSoulStone(V(0));	break;

		default:
			CpDebug.Log("CpCmd - no command for " + eRun.ToString());
			return false;
		}
		return true;
	}

	public static void Cmd_OpenStore(int nState)
	{
		MsgBox.Close(false);
		UIMgr.Show(eUI.Store, nState, true);
	}

	// 구매 확인 박스의 구매 버튼 (Store.SelectStore, 정기 구독 도움말의 구매 버튼)
	public static void Cmd_UseStore(int nValue)
	{
		MsgBox.Close(false);
		Store.SendUseStore(nValue);
	}

	// 선물 확인 박스의 보내기 버튼: 고른 상품(Store.m_StoreData)을 고른 친구에게.
	// 현금 상품은 받을 친구를 User.PayData 에 두고 플랫폼 결제로 (결제 응답 뒤 FenvirioSDKListener 가 지운다)
	public static void Cmd_GI_SendGift()
	{
		MsgBox.Close(false);
		if (Store.m_StoreData.emoney == eMoneyType.Cash)
		{
			User.PayData.szFriendName = User.FriendList[Store.m_nFriendIndex].data.szFriendName;
			Store.SendUseStore(Store.m_StoreData.nIdx - StoreTbl.GetData("PaStore09").nIdx);	// 정기 구독이면 그 상품 그대로
			return;
		}
		NETWORK.Protocol.SEND_GIFT_REQ_C_TO_S packet = new NETWORK.Protocol.SEND_GIFT_REQ_C_TO_S(true);
		packet.wStoreIdx = (ushort)Store.m_StoreData.nIdx;
		packet.szFriendName = User.FriendList[Store.m_nFriendIndex].data.szFriendName;
		NETWORK.Net.Send(NETWORK.LINE.GAME, NETWORK.Protocol.MSGT.GIFT, NETWORK.Protocol.GIFT_MSG.SEND_GIFT_REQ, packet);
	}

	// 에센스 교환 창: 인벤토리의 에센스 네 가지를 교환 목록으로, 그중 nEssence 번째를 바꿀 에센스로
	public static void Cmd_II_ChangeEssence(int nEssence)
	{
		int n = 0;
		for (int i = 0; i < User.Essence.Count && n < CpUI_Exchange_Essence.m_aEssence.Length; ++i)
			if (User.Essence[i].IsValid())
				CpUI_Exchange_Essence.m_aEssence[n++] = User.Essence[i];
		for (; n < CpUI_Exchange_Essence.m_aEssence.Length; ++n)
			CpUI_Exchange_Essence.m_aEssence[n] = new CItem();
		CpUI_Exchange_Essence.m_SelectEssence = CpUI_Exchange_Essence.m_aEssence[nEssence];
		CpUI_Exchange_Essence.Show(true, (int)eExChageType.ECT_SELECT);
	}

	public static void Cmd_AM_CloseQuickBattleReward()
	{
		CpUI_Reward_QuickBattle.Show(false);
	}
}
