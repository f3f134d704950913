/*
 * Static handlers turn UI clicks and message-box buttons into calls on game systems such as items,
 * quests, stages, guild, book, chat and store. Most of them are named Cmd_ and take the int or
 * component argument a button passes in. Most handlers only forward that argument. The rest choose
 * a target by the current UI state, the current stage type or the quest window state, or they put
 * a message box in front of the action. Two handlers, ShowPeriod and GD_KickMember, take a
 * different branch when MsgBox.bShow is already true, and the box they open names the same handler
 * as its button command. The exits to lobby and world fall back to Cmd_ToLobby when the stage step
 * returns false, then set Time.timeScale back to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using NETWORK.Protocol;

public partial class CpCmd : IgnoreTimeScale
{
    #region Item

    /// <summary>
    /// Picks the SP potion with the smallest nValueMin and asks the inventory to use it. Entries
    /// with no table row are skipped. Because the test is strict, the first of several equal
    /// minimums wins: for potions at 50, 30 and 30, the one at index 1 is chosen. An entry whose
    /// nValueMin is int.MaxValue can never be selected.
    /// </summary>
    public static void Cmd_UseSpPotion()
    {
        // nIdx stays -1 when no SP potion is found, and the method then returns without sending
        // anything.
        int nIdx = -1;
        int nMin = int.MaxValue;
        for (int i = 0; i < User.Item.Count; ++i)
        {
            if (User.Item[i].m_Tbl == null)
                continue;

            if (User.Item[i].m_Tbl.itemType != eItemType.SpPotion)
                continue;

            if (User.Item[i].m_Tbl.nValueMin < nMin)
            {
                nMin = User.Item[i].m_Tbl.nValueMin;
                nIdx = i;
            }
        }

        if (nIdx == -1)
            return;
        if (nIdx < 0 || nIdx >= User.Item.Count)
            return;

        // The chosen entry is looked up again by its serial through User.GetItem, and that result
        // is what gets sent, not the list entry itself.
        InvenItem.SendUseSpPotion(User.GetItem(User.Item[nIdx].m_Data.Serial));
    }

    /// <summary>
    /// Same selection as Cmd_UseSpPotion, but it filters for AP potions and sends through
    /// SendUseApPotion. For values 40, 20 and 60, the entry with 20 is used.
    /// </summary>
    public static void Cmd_UseApPotion()
    {
        int nIdx = -1;
        int nMin = int.MaxValue;
        for (int i = 0; i < User.Item.Count; ++i)
        {
            if (User.Item[i].m_Tbl == null)
                continue;

            if (User.Item[i].m_Tbl.itemType != eItemType.ApPotion)
                continue;

            if (User.Item[i].m_Tbl.nValueMin < nMin)
            {
                nMin = User.Item[i].m_Tbl.nValueMin;
                nIdx = i;
            }
        }

        if (nIdx == -1)
            return;
        if (nIdx < 0 || nIdx >= User.Item.Count)
            return;

        InvenItem.SendUseApPotion(User.GetItem(User.Item[nIdx].m_Data.Serial));
    }

    #endregion

    #region MsgBox

    /// <summary>
    /// Maps the button index to a message-box button. 0 gives Left and 1 gives Right. Every other
    /// value, including negatives, gives Middle. The component is passed through unchanged to
    /// MsgBox.ProcBtnCmd.
    /// </summary>
    public static void Cmd_ClickMsgBox(int nValue, MonoBehaviour component)
    {
        // This starting value is always overwritten by the if/else chain below.
        MsgBox.eButton eBtn = MsgBox.eButton.Left;
        if (nValue == 0)
            eBtn = MsgBox.eButton.Left;
        else if (nValue == 1)
            eBtn = MsgBox.eButton.Right;
        else
            eBtn = MsgBox.eButton.Middle;

        MsgBox.ProcBtnCmd(eBtn, component);
    }

    public static void Cmd_CloseMsgBox()
    {
        MsgBox.Close();
    }


    public static void Cmd_ClickComingSoonBox()
    {
        CSBox.Open(string.Empty);
    }

    public static void Cmd_CloseComingSoonBox()
    {
        CSBox.Close();
    }

    #endregion

    #region Cheat

    public static void Cmd_Cheat(int nValue)
    {
        Cheat.ProcCheat(nValue);
    }

    #endregion

    #region Lobby

    public static void Cmd_ShowExpended()
    {
		CpUI_Lobby.Show_Expended();
    }

    #endregion

    #region Quest

    /// <summary>
    /// Event and level-up-package states open inside the Quest system's own quest window with
    /// nValue kept as the state. Any other value goes to the general UI manager as eUI.Quest. The
    /// int is cast straight to eUIState, so values outside the enum fall to the default branch.
    /// </summary>
    public static void Cmd_QU_OpenQuest(int nValue)
    {
        switch ((CpUI_Quest.eUIState)nValue)
        {
            case CpUI_Quest.eUIState.Event_0:
            case CpUI_Quest.eUIState.Event_1:
            case CpUI_Quest.eUIState.Event_2:
            case CpUI_Quest.eUIState.LvUpPack_0:
            case CpUI_Quest.eUIState.LvUpPack_1:
                Quest.Show(true, Quest.eWinType.Quest, nValue);
                break;

            default:
                UIMgr.Show(eUI.Quest, nValue);
                break;
        }
    }

    /// <summary>
    /// Closes only when the quest UI is showing and its state is one of the five event or level-up
    /// states that Cmd_QU_OpenQuest sends to Quest.Show. For any other state this handler does
    /// nothing.
    /// </summary>
    public static void Cmd_QU_CloseQuest()
    {
        if (CpUI_Quest.IsShow() == false)
            return;

        switch (CpUI_Quest.m_UIState)
        {
            case CpUI_Quest.eUIState.Event_0:
            case CpUI_Quest.eUIState.Event_1:
            case CpUI_Quest.eUIState.Event_2:
            case CpUI_Quest.eUIState.LvUpPack_0:
            case CpUI_Quest.eUIState.LvUpPack_1:
                // Closes with argument 1 regardless of which of the five states was active.
                Quest.Show(false, Quest.eWinType.Quest, 1);
                break;
        }
    }

    public static void Cmd_QU_ClickTab(int nValue)
    {
        Quest.ProcClickTab(nValue);
    }

    public static void Cmd_QU_ProcReward(int nValue)
    {
        Quest.SendQuestRewardReq(nValue);
    }

    public static void Cmd_QU_OpenQuestInfo()
    {
    }

    public static void Cmd_QU_CloseQuestInfo()
    {
        CpUI_QuestInfo.Show(false, null);
    }

    public static void Cmd_QU_OpenQuestMent(int nValue)
    {
        Quest.ProcQuestMent();
    }

    public static void Cmd_QU_CloseQuestMent()
    {
    }

    /// <summary>
    /// Sends the reward request for the completed story quest. If the quest can no longer be
    /// rewarded, the handler clears both the completed quest and the current completion-text quest,
    /// closes that popup, and shows a one-button notice whose command closes the box. The network
    /// request is skipped in that case.
    /// </summary>
    public static void Cmd_QU_RequestStoryQuest()
    {
        if (Quest.m_CompleteQuest == null)
            return;

        if (Quest.CanGetReward(Quest.m_CompleteQuest) == false)
        {
            Quest.m_CompleteQuest = null;
            Quest.m_CurCompleteMentQuest = null;

            CpUI_QuestMent.Close();

            MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_QUEST_30_2"), "default",
                RewardSys.m_Cmd, eCmd.CloseMsgBox);
            return;
        }

        // The request carries only the quest type taken from the completed quest's data.
        // Quest.m_CompleteQuest is left set on this path.
        QUEST_REWARD_REQ_C_TO_S data = new QUEST_REWARD_REQ_C_TO_S(true);
        data.byQuestType = Quest.m_CompleteQuest.m_Data.byType;

        NETWORK.Net.Send(NETWORK.LINE.GAME, MSGT.QUEST, QUEST_MSG.QUEST_REWARD_REQ, data);
    }

    public static void Cmd_QU_PopupClose()
    {
        Quest.ProcPopupClose();
    }

    /// <summary>
    /// Opens the reward view for the quest being started. A missing quest or table row is only
    /// logged.
    /// </summary>
    public static void Cmd_QU_StartQuestInfo()
    {
        if (Quest.m_StartQuest == null || Quest.m_StartQuest.m_Tbl == null)
        {
            CpDebug.Log("Log Error - m_StartQuest is Null");
            return;
        }
		// The quest-text popup is closed first so that the reward popup does not appear alongside
		// it.
		if(CpUI_QuestMent.IsShow()){
			CpUI_QuestMent.Close();		
		}
		
		CpUI_QuestReward.Show(true,Quest.m_StartQuest.m_Tbl);
    }

    public static void Cmd_QU_QuestEnd()
    {
        Quest.ProcStoryQuestEnd();
    }

    public static void Cmd_QU_QuestNavi(int nValue)
    {
        Quest.ProcNavigating(nValue);
    }

    public static void Cmd_QU_BuyLvUpPackage()
    {
        Store.BuyLvUpPackage();
    }

    public static void Cmd_QU_OpenEventQuest()
    {
        Quest.Show(true, Quest.eWinType.Quest, 1, false);
    }

    public static void Cmd_QU_CloseEventQuest()
    {
        Quest.Show(false, Quest.eWinType.Quest, 1, false);
    }

    #endregion 

    #region Collection

    public static void Cmd_CU_OpenCollection()
    {
        CSBox.Open(string.Empty);
    }

    #endregion

    #region Guild

    public static void Cmd_GU_OpenGuild()
    {
        CSBox.Open(string.Empty);
    }

    #endregion

    #region Auction

    public static void Cmd_AU_OpenAuction()
    {
		CSBox.Open(string.Empty);
    }

    #endregion

    #region Tutorial

    public static void Cmd_ProcTutorial()
    {
        Tutorial.ProcTutorial();
    }

    public static void Cmd_OpeningTutorial()
    {
        Stage.Update_TutorialCnt();
    }

    public static void Cmd_Event_ProcTutorial()
    {
        Tutorial.Check_EventAfterTutorial();
    }

    public static void Cmd_SkipOpening()
    {
        CpUI_Openning.Skip();
    }

    public static void Cmd_FrostLandTutorial(int nValue)
    {
        Tutorial.FrostLandTutorial(nValue);
    }

    #endregion

    #region Stage

    public static void Cmd_BF_ToMoveUI(int nValue)
    {
        Stage.MoveToUI(nValue);
    }

    public static void Cmd_IB_Event()
    {
        // The flag is compared as an exact, case-sensitive string, so only "true" opens the notice
        // web view. "True" or an empty value does nothing.
        if (ControlTbl.strWebview == "true")
        {
            Fenvirio.FenvirioSDK.InGameSP.showNoticeWebView();
        }
    }

    public static void Cmd_ShowFreeOffer()
    {
    }

    public static void Cmd_Notice_Close()
    {
        Main.Notice_Close();
    }

    public static void Cmd_CI_Close()
    {
        Main.CI_Close();
    }

    /// <summary>
    /// Falls back to the lobby command when the stage-side step returns false. The time scale is
    /// reset to normal speed in both cases, undoing any pause or speed change from the stage.
    /// </summary>
    public static void Cmd_SC_ToLobby()
    {
        if (Stage.ProcToLobby() == false)
            Cmd_ToLobby();

        Time.timeScale = 1.0f;
    }

    public static void Cmd_SC_ToWorld()
    {
        if (Stage.ProcToWorld() == false)
            Cmd_ToLobby();

        Time.timeScale = 1.0f;
    }

    /// <summary>
    /// Leaving a stage from the options menu first drops one queued package when the current stage
    /// is not a battle arena, is one of the three listed stage codes, and the queue holds at least
    /// one entry. Only then does it choose the exit route.
    /// </summary>
    public static void Cmd_SC_Option_ToWorld()
    {
        if (Stage.m_Stage != null && Stage.m_Stage.tbl.StageType != eStageType.BattleArena)
        {
            if (Package.m_PackageQueue.Count >= 1)
            {
                if (Stage.m_Stage.tbl.Code == "Stage1009" ||
                    Stage.m_Stage.tbl.Code == "Stage1004" ||
                    Stage.m_Stage.tbl.Code == "Stage2009")
                {
                    Package.m_PackageQueue.Dequeue();
                }
            }
        }

        // With no current stage, the handler takes the generic world exit and returns early. That
        // path does not clear User.bAutoReplay, unlike the paths below.
        if (Stage.m_Stage == null)
        {
            if (Stage.ProcOption_ToWorld() == false)
                Cmd_ToLobby();

            Time.timeScale = 1.0f;
            return;
        }

        switch (Stage.m_Stage.tbl.StageType)
        {
            case eStageType.Raid:
                if (Stage.ProcRadiInfo() == false)
                    Cmd_ToLobby();
                break;

            // In a real-time raid, the handler leaves the dungeon and closes the center message
            // before the usual world exit.
            case eStageType.RealTimeRaid:
                RealTimeRaid.LeaveDungeon();
                CenterMsg.Close();
                if (Stage.ProcOption_ToWorld() == false)
                    Cmd_ToLobby();
                break;

            // A failed guild raid exit returns to the guild screen (Cmd_GD_Return_Lobby), not to
            // the lobby.
            case eStageType.GuildRaid:
                if (Stage.Proc_ToGuildRaid() == false)
                    Cmd_GD_Return_Lobby();
                break;

            default:
                if (Stage.ProcOption_ToWorld() == false)
                    Cmd_ToLobby();
                break;
        }

        Time.timeScale = 1.0f;
        // Auto replay is switched off after every exit through the switch.
        User.bAutoReplay = false;
    }

    /// <summary>
    /// The battle record opens with nState even when the stage step failed and the lobby fallback
    /// ran.
    /// </summary>
    public static void Cmd_SC_BattleList(int nState)
    {
        if (Stage.ProcBattleList() == false)
            Cmd_ToLobby();

        Cmd_BR_OpenBattleRecord(nState);
    }

    public static void Cmd_SC_ExploreContinue()
    {
        if (Stage.ProcReenterCurStage() == false)
            Cmd_ToLobby();
    }

    public static void Cmd_SC_GoToNextStage()
    {
        if (Stage.ProcEnterNextStage() == false)
            Cmd_ToLobby();
    }

    /// <summary>
    /// ProcEnterNextFloor returns an int here; only 0 counts as failure and triggers the lobby
    /// fallback.
    /// </summary>
    public static void Cmd_SC_GoToNextFloor()
    {
        if (Stage.ProcEnterNextFloor() == 0)
            Cmd_ToLobby();
    }

    public static void Cmd_SC_Continue()
    {
        Stage.ProcContinue();
    }

    /// <summary>
    /// After the reward combine step, the tutorial is given the chance to continue.
    /// </summary>
    public static void Cmd_SC_ButtonCombine(int nType, int nValue)
    {
        RewardSys.Button_Combine(nType, nValue);
        Tutorial.EnterAfterTutorial();
    }

    public static void Cmd_SC_StageMaxLvReward()
    {
        if (!Party.CheckInvenForStageMaxReward(Stage.m_Stage.tbl))
            return;
        Stage.SendStageLvMaxRewardReq();
    }

    public static void Cmd_SC_ToGuildRaid()
    {
        if (Stage.Proc_ToGuildRaid() == false)
            Cmd_ToLobby();
    }

    #endregion

    #region Tooltip

    /// <summary>
    /// Tooltips are suppressed while the chat window is shown. nValue defaults to 0 when a button
    /// supplies no value.
    /// </summary>
    public static void Cmd_TT_ShowToolTip(GameObject gameObj, int nValue = 0)
    {
        if (Chatting.IsShow() == false)
            TooltipInfo.Show(true, nValue, gameObj);
    }

    #endregion

    #region BattleEndless

    public static void Cmd_ED_RetryBattle()
    {
        CpUI_BattleEndless.Show(false);
    }

    #endregion

    #region Wanted

    public static void Cmd_WT_EnterWanted(int nValue)
    {
        WantedSys.ProcClickWanted(nValue);
    }

    public static void Cmd_WT_InitRemainCnt()
    {
        WantedSys.SendResetWantedCntReq();
    }

    #endregion

    #region Stronghold

    public static void Cmd_OpenStrongHold()
    {
            UIMgr.Show(eUI.UserProfile, 0);
    }

    #endregion

    #region ResourceTest

    public static void Cmd_RT_CreateEffect()
    {
    }

    public static void Cmd_RT_CreateUnit()
    {
        ResourceTest.CreateUnit();
    }

    public static void Cmd_RT_UnitAni_Idle()
    {
        ResourceTest.UnitAni_Idle();
    }

    public static void Cmd_RT_UnitAni_Run()
    {
        ResourceTest.UnitAni_Run();
    }

    public static void Cmd_RT_UnitAni_Attack()
    {
        ResourceTest.UnitAni_Attack();
    }
    #endregion

    #region ItemUpgrade

    public static void Cmd_IU_OpenItemUpgrade()
    {
    }

    /// <summary>
    /// The upgrade popup can be opened from the item inventory or from a unit profile. The close
    /// call goes to the matching inventory handler for those two UI states, and to the standalone
    /// upgrade window for any other state.
    /// </summary>
    public static void Cmd_IU_CloseItemUpgrade()
    {
        switch (UIMgr.CurUIState)
        {
            case eUI.Inven_Item:
                InvenItem.ProcCloseItemUpgradePopUp();
                break;

            case eUI.UnitProfile:
                InvenItem.ProcCloseItemUpgradePopUp_Unit();
                break;

            default:
                ItemUpgrade.Show(false, 6);
                break;
        }
    }

    public static void Cmd_IU_ClickItemSlot(int nValue)
    {
        // The Inven_Item state always uses the inventory slot handler. UnitProfile and all other
        // states use the inventory handler only while the medal upgrade popup is shown; otherwise
        // nValue is cast to eIUSlot for the standalone upgrade window.
        switch (UIMgr.CurUIState)
        {
            case eUI.Inven_Item:
                InvenItem.ProcClickItemUpgradeItemSlot(nValue);
                break;
            case eUI.UnitProfile:
            default:
                if (CpUI_MedalUpgrade.IsShow())
                    InvenItem.ProcClickItemUpgradeItemSlot(nValue);
                else
                    ItemUpgrade.ClickItemSlot((eIUSlot)nValue);
                break;
        }
    }

    public static void Cmd_IU_SetUpgradeItem()
    {
    }

    public static void Cmd_IU_SendUpgradeItem()
    {
        ItemUpgrade.SendUpgradeItem();
    }

    public static void Cmd_IU_InitUI()
    {
        CpUI_ItemUpgrade.Show(true);
    }

    #endregion

    #region Gift

    public static void Cmd_GI_GiftMsgBoxClose()
    {
        GiftMsgBox.Show(false);
    }

    public static void Cmd_GI_GiftMsgBoxOpen()
    {
        GiftMsgBox.Show(true);
    }

    #endregion

    #region GoldTree

    public static void Cmd_GoldTreeTake()
    {
        GoldTree.SendGoldTreeTakeReq();
    }

    #endregion

    #region Connect Reward

    public static void Cmd_ConnectRewardTake()
    {
        ConnectReward.SendConnectRewardTakeReq();
    }

    #endregion

    #region Test



    /// <summary>
    /// Builds one battle-room message and feeds it to the receiver fifteen times: five times as
    /// type 1 for unit 10, then ten times as type 2 for unit 18. It is passed by ref, so any change
    /// the receiver makes to it carries into the next call.
    /// </summary>
    public static void Cmd_Test()
    {
        BATTLE_ROOM_MSG_RES_S_TO_C res2 = new BATTLE_ROOM_MSG_RES_S_TO_C(true);
        res2.data.byType = 1;
        string temp = "Test";
        res2.data.szName = temp;
        res2.data.wUnitIdx = 10;

        res2.data.nDmg = 12345;
        BRMsg.RecvBattleRoomMsg(ref res2);
        BRMsg.RecvBattleRoomMsg(ref res2);
        BRMsg.RecvBattleRoomMsg(ref res2);
        BRMsg.RecvBattleRoomMsg(ref res2);
        BRMsg.RecvBattleRoomMsg(ref res2);
        res2.data.wUnitIdx = 18;
        res2.data.byType = 2;
        BRMsg.RecvBattleRoomMsg(ref res2);
        BRMsg.RecvBattleRoomMsg(ref res2);
        BRMsg.RecvBattleRoomMsg(ref res2);
        BRMsg.RecvBattleRoomMsg(ref res2);
        BRMsg.RecvBattleRoomMsg(ref res2);
        BRMsg.RecvBattleRoomMsg(ref res2);
        BRMsg.RecvBattleRoomMsg(ref res2);
        BRMsg.RecvBattleRoomMsg(ref res2);
        BRMsg.RecvBattleRoomMsg(ref res2);
        BRMsg.RecvBattleRoomMsg(ref res2);
    }

    #endregion

    #region GameService

    public static void Cmd_GS_OpenLeaderboard()
    {
        Publisher.ShowLeaderboards();
    }

    public static void Cmd_GS_OpenQuest()
    {
        Publisher.ShowQuests();
    }

    public static void Cmd_GS_OpenAchievement()
    {
        Publisher.ShowAchievements();
    }

    #endregion

    #region Package

    public static void Cmd_PackageClose()
    {
        Package.Show(false, 0);
    }

    #endregion

    #region Store

    public static void Cmd_ST_SkipStoreResult()
    {
        Store.ProcSkipStoreResult();
    }

    public static void Cmd_CloseStorePopUp()
    {
        CpUI_Store_Gacha.Show(false, 4);
    }
    #endregion

    #region MileageInfo

    public static void Cmd_ML_OpenInfo()
    {
        MileageInfo.Show(true, 0);
    }

    public static void Cmd_ML_CloseInfo()
    {
        MileageInfo.Show(false, 0);
    }
    public static void Cmd_ML_OpenGiftInfo(int idx)
    {
        MileageInfo.UpdateUI_GiftInfo(true, idx);
    }
    public static void Cmd_ML_CloseGiftInfo()
    {
        MileageInfo.UpdateUI_GiftInfo(false);
    }
    public static void Cmd_ML_GetGift()
    {
        Store.Get_MileageGift();
    }
    #endregion

    #region Period
    public static void Cmd_ShowPeriod()
    {
        // When no message box is showing, it reports the remaining time of the period product.
        // When a box is already showing, it opens store tab 4 instead. The two-button box at the
        // end names ShowPeriod as its command, so a press that arrives while that box is still
        // showing lands in the store branch.
        if (MsgBox.bShow == false)
        {
            // Both sides of each subtraction start from the same fixed base time, so the base
            // cancels out and spn is simply the stored timestamp minus the server time, in
            // seconds.
            System.TimeSpan spn;
            bool endtime = false;

            // 기간표 아직 보관 중 인지 체크
            if (User.m_aPeriodTime[0] >= User.m_aPeriodTime[7])
            {
                // 보관기한
                spn = new System.DateTime(1970, 1, 1, 9, 0, 0).AddSeconds(User.m_aPeriodTime[0]) - 
                      new System.DateTime(1970, 1, 1, 9, 0, 0).AddSeconds(Party.m_CurServerTime);
                endtime = true;
            }
            else
            {
                // 유효기한
				spn = new System.DateTime(1970, 1, 1, 9, 0, 0).AddSeconds(User.m_aPeriodTime[7]) - 
                      new System.DateTime(1970, 1, 1, 9, 0, 0).AddSeconds(Party.m_CurServerTime);
                endtime = false;
            }

            // TimeSpan.Days truncates toward zero. A difference of 259200 seconds gives 3 and
            // shows the day count. A difference of 129600 seconds gives 1 and, like any past time,
            // falls to the two-button box.
            if (spn.Days > 1)
            {
                // endtime picks the storage-period text over the validity-period text. It is true
                // when index 0 is at or beyond index 7.
                if (endtime)
                {
                    MsgBox.Open(eMsgBoxType.OneButton, string.Format(KW.Get("STR_MSG_TYINGGOODS00"), spn.Days), KW.Get("STR_TYINGGOODS00"));
                }
                else
                {
                    MsgBox.Open(eMsgBoxType.OneButton, string.Format(KW.Get("STR_MSG_TYINGGOODS04"), spn.Days), KW.Get("STR_MSG_TYINGGOODS03"));
                }

            }
            else
            {
                MsgBox.Open(eMsgBoxType.TwoButton, KW.Get("STR_MSG_TYINGGOODS05"), "default", eCmd.ShowPeriod, eCmd.CloseMsgBox);
            }
        }
        else
            Cmd_OpenStore(4);
    }
    #endregion

    #region Statistics

    public static void Cmd_OpenStatistics(int nValue)
    {
        Statistics.Show(true, nValue);
    }

    public static void Cmd_CloseStatistics()
    {
        Statistics.Show(false, 0);
    }

    #endregion

    #region Book

    /// <summary>
    /// Opens the book UI with nState, then closes the lobby popup menu that launched it.
    /// </summary>
    public static void Cmd_BK_Open(int nState)
    {
        UIMgr.Show(eUI.Book, nState, true, 0);
        CpUI_LobbyPopupMenu.ClosePopupMenu();
    }

    public static void Cmd_BK_Tap(int nState)
    {
        Book.SetUIState(nState);
    }

    public static void Cmd_BK_Sort(int nState)
    {
        Book.SortList(nState);
    }

    public static void Cmd_BK_ClickUnit(int nValue)
    {
        Book.ClickUnit(nValue);
    }

    public static void Cmd_BK_ClickPet(int nValue)
    {
        Book.ClickPet(nValue);
    }

    public static void Cmd_BK_ClickClose_Unit()
    {
        Book.ClickClose_Unit();
    }

    public static void Cmd_BK_ClickGrade(int nValue)
    {
        Book.ClickUpGrade(nValue);
    }

    public static void Cmd_BK_ClickLevel(int nValue)
    {
        Book.ClickUpLevel(nValue);
    }

    public static void Cmd_BK_ClickNext(int nValue)
    {
        Book.ClickNext(nValue);
    }

    public static void Cmd_BK_ClickSkillLevel(int nValue0, int nValue1)
    {
        Book.ClickSkillLevel(nValue0, nValue1);
    }

    public static void Cmd_BK_ClickItem(int nValue)
    {
        Book.ClickItem(nValue);
    }

    public static void Cmd_BK_ClickCard(int nValue)
    {
        Book.ClickCard(nValue);
    }

    public static void Cmd_BK_ClickGrade_Card(int nValue)
    {
        Book.ClickUpGrade_Card(nValue);
    }

    public static void Cmd_BK_ClickNext_Card(int nValue)
    {
        Book.ClickNext_Card(nValue);
    }

    public static void Cmd_BK_ClickClose_MakeInfo()
    {
        CpUI_ItemMake_Popup.SelectTreeList(0);
    }

    public static void Cmd_BK_SendCanBuyUnit()
    {
        Book.SendCanBuyUnit();
    }

    public static void Cmd_BK_SendBuyUnit()
    {
        Book.SendBuyUnit();
    }

    public static void Cmd_BK_ClickGrade_SoulStone(int nValue)
    {
        Book.ClickUpGrade_SoulStone(nValue);
    }
    #endregion

    #region Guild

    public static void Cmd_GD_Open(int nValue)
    {
        Guild.GuildOpen(nValue);
    }

    public static void Cmd_GD_Create()
    {
        Guild.SendGuildCreate();
    }

    public static void Cmd_GD_RecommendRefresh()
    {
        Guild.SendRecommendRefresh();
    }

    public static void Cmd_GD_Find()
    {
        Guild.SendGuildFind();
    }

    public static void Cmd_GD_FindGuild(int nValue)
    {
        Guild.SendGuildInfoFind(nValue);
    }

    public static void Cmd_GD_Join(int nValue)
    {
        Guild.SendGuildJoin(nValue);
    }

    public static void Cmd_GD_SelectJoin()
    {
        Guild.SendGuildSelectJoin();
    }

    public static void Cmd_GD_JoinCancle(int nValue)
    {
        Guild.SendGuildJoinCancle(nValue);
    }

    public static void Cmd_GD_MGR_Open(int nValue)
    {
        Guild.GuildMGROpen(nValue);
    }


    public static void Cmd_GD_State_Change()
    {
        Guild.SendGuildStateChange();
    }

    public static void Cmd_GD_Accept(int nValue)
    {
        Guild.SendGuildAccept(nValue);
    }

    public static void Cmd_GD_Refusal(int nValue)
    {
        Guild.SendGuildRefusal(nValue);
    }

    public static void Cmd_GD_Secede()
    {
        Guild.SendGuildSecede();
    }

    public static void Cmd_GD_NoticeChange ()
    {
        Guild.SendGuildNoticeChange();
    }

    /// <summary>
    /// The first press opens a confirmation box whose left command is GD_KickMember itself. A press
    /// made while a box is showing sends the kick for the name held in UserProfile.m_strUserName.
    /// </summary>
    public static void Cmd_GD_KickMember()
    {
        if (MsgBox.bShow == false)
            MsgBox.Open(eMsgBoxType.TwoButton, KW.Get("STR_MSG_GUILD17"), KW.Get("STR_MSG_GUILD33"), eCmd.GD_KickMember, eCmd.CloseMsgBox);
        else
        {
            // 길드 추방.
            Guild.SendGuildMemberKick(UserProfile.m_strUserName);
        }
    }

    public static void Cmd_GD_ChangeGrade()
    {
        // Passes SendGuildChangeGrade as the callback the option picker runs for the chosen grade.
        CpUI_Select_Option.Show(true, Guild.SendGuildChangeGrade, eSelectOptionUIType.Guild);
    }

    public static void Cmd_GD_Store_Open()
    {
        UIMgr.Show(eUI.GuildStore, 0);
    }

    public static void Cmd_GD_Store_SelectSlot(int nValue)
    {
        Guild.GuildStoreSelectSlot(nValue);
    }

    /// <summary>
    /// Enters the guild raid only when the player's guild record exists and has raid entries left.
    /// At zero or below, it asks whether to pay Def.GUILD_INIT_RAID_CNT_COST to reset the count,
    /// through a box whose left command is GD_InitRemainRaidCnt.
    /// </summary>
    public static void Cmd_GD_Enter_Raid()
    {
        GUILD_MEMBER_DATA data = Guild.GetMyGuildInfo();

        if (data == null)
            return;

        if ( data.byRaidCnt <= 0 )
        {
            string szMsg = string.Format(KW.Get("STR_GUILDRAID_MSG01"), Def.GUILD_INIT_RAID_CNT_COST);
            MsgBox.Open(eMsgBoxType.TwoButton, szMsg, "default", eCmd.GD_InitRemainRaidCnt, eCmd.CloseMsgBox);
            return;
        }

        Guild.SendGuild_RaidEnterReq();
    }

    public static void Cmd_GD_Return_Lobby()
    {
        UIMgr.Show(eUI.Guild, 4, true);
    }
    
    public static void Cmd_GD_ContributeHelp()
    {
        Guild.ContributeHelp();
    }

    public static void Cmd_GD_Contribute(int nValue)
    {
        Guild.SendGuild_Contribute(nValue);
    }

    public static void Cmd_GD_AttendHelp()
    {
        Guild.AttendHelp();
    }

    public static void Cmd_GD_AttendReward()
    {
        Guild.SendAttendReward();
    }

    public static void Cmd_GD_Attend()
    {
        Guild.SendGuild_Attend();
    }

    public static void Cmd_GD_SkillOpen()
    {
        UIMgr.Show(eUI.GuildSkill, 0);
    }

    public static void Cmd_GD_Open_War(int nValue)
    {
        Guild.GuildWarOpen(true, nValue);
    }

    public static void Cmd_GD_Enter_War()
    {
        Guild.SendGuildWarMatching();
    }

    public static void Cmd_GD_SkillReset()
    {
        Guild.SendGuild_SkillReset();
    }

    public static void Cmd_GD_SkillUp(int nValue)
    {
        Guild.SendGuild_SkillUp(nValue);
    }

    public static void Cmd_GD_NoticeIntroTap(int nValue)
    {
        CpUI_Guild_Manager.TapChangeNoticeIntro(nValue);
    }

    public static void Cmd_GD_LvUp()
    {
        Guild.SendGuild_LvUp();
    }

    public static void Cmd_GD_MemberSorting(int nValue)
    {
        CpUI_Guild_Manager.TapChangeSorting(nValue);
    }

    public static void Cmd_GD_InitRemainRaidCnt()
    {
        Guild.SendGuild_InitRemainRaidCnt();
    }

    public static void Cmd_GD_FindGuildWar(int nValue)
    {
        Guild.SendGuildWarInfoFind(nValue);
    }

    public static void Cmd_GD_FindGuildRaid(int nValue)
    {
        Guild.SendGuildRaidInfoFind(nValue);
    }

    public static void Cmd_GD_Request_War()
    {
        Guild.SendGuild_RankData();
    }

    public static void Cmd_GD_Open_Raid(int nValue)
    {
        UIMgr.Show(eUI.GuildRaid, nValue);
    }

    public static void Cmd_GD_Enter_War_Battle(int nValue)
    {
        Guild.SendGuild_WarEnemyParty(nValue);
    }

    public static void Cmd_GD_Raid_Tab(int nValue)
    {
        Guild.GuildRaidOpen(true, nValue);
    }

    public static void Cmd_GD_Start_Guild_War()
    {
        Guild.SendGuild_WarEnemyCheck();
    }

    public static void Cmd_GD_Request_RaidRank()
    {
        Guild.SendGuild_RaidRankData();
    }

    public static void Cmd_GD_Log_Request()
    {
        Guild.SendGuild_WarMemberLogData();
    }

    public static void Cmd_GD_Log_Close()
    {
        CpUI_Guild_War_Log.Show(false);
    }

    public static void Cmd_GD_War_Reward()
    {
        Guild.SendGuild_WarReward();
    }

    public static void Cmd_GD_Raid_Reward()
    {
        Guild.SendGuild_RaidReward();
    }

    public static void Cmd_GD_CoinTap()
    {
        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_GUILD77"), "default");
    }

    public static void Cmd_GD_Option_Close()
    {
        CpUI_Select_Option.ActiveOff();
    }
    #endregion

    #region GuildBoard

    public static void Cmd_GB_Open()
    {
        GuildBoard.Show(true, 0, false);
    }

    /// <summary>
    /// The guild screen is opened with 0 before the board write request is sent.
    /// </summary>
    public static void Cmd_GB_Writing()
    {
        Guild.GuildOpen(0);
        GuildBoard.SendGuildBoardWriteReq();
    }

    public static void Cmd_GB_Delete()
    {
        GuildBoard.SendDeleteBoardDeleteReq();
    }

    public static void Cmd_GB_ClickDelete(int nIdx)
    {
        GuildBoard.ClickDeleteButton(nIdx);
    }

    public static void Cmd_GB_Close()
    {
        GuildBoard.GuildBoardClose();
    }

    public static void Cmd_GB_NoticeWriting()
    {
        GuildBoard.SendGuildBoardNoticeChangReq();
    }

    #endregion

    #region DefenseDungeon

    public static void Cmd_DD_Open()
    {
        DefenseDungeon.SendDefenseInfoReq();
    }

    public static void Cmd_DD_Enter()
    {
        DefenseDungeon.EnterDefense();
    }

    public static void Cmd_DD_Select(int nIdx)
    {
        DefenseDungeon.ProcClickDefense(nIdx);
    }

    #endregion

    /// <summary>
    /// Runs the option picker's stored callback first, then closes the message box that hosted the
    /// choice.
    /// </summary>
    public static void Cmd_Vertical_Option_Send()
    {
        CpUI_Select_Option.MsgBtnCallFunc();
        MsgBox.Close();
    }

    #region CharBoard

    /// <summary>
    /// The unit shown in the unit tooltip is handed to the board before its UI opens, so the board
    /// lists posts for that unit.
    /// </summary>
    public static void Cmd_CB_Open()
    {
        CharBoard.SetUnitInfo(TooltipUnit.m_UnitInfo);
        UIMgr.Show(eUI.CharBoard, 0);
    }

    public static void Cmd_CB_Sort(int nState)
    {
        CharBoard.SortChange(nState);
    }

    public static void Cmd_CB_Writing()
    {
        CharBoard.SendCharBoardWriteReq();
    }

    public static void Cmd_CB_Recommend(int nIdx)
    {
        CharBoard.SendCharBoardRecommendReq(nIdx);
    }

    public static void Cmd_CB_Delete()
    {
        CharBoard.SendCharBoardDeleteReq();
    }

    public static void Cmd_CB_ClickDelete(int nIdx)
    {
        CharBoard.ClickDeleteButton(nIdx);
    }

    public static void Cmd_CB_Close()
    {
        CharBoard.CharBoardClose();
    }

    public static void Cmd_CB_MoreInfo()
    {
        CharBoard.CharBoardMoreInfo();
    }

    #endregion

    #region RefreshStore
    public static void Cmd_RE_Store_SelectSlot(int nValue)
    {
        RefreshStore.StoreSelectSlot(nValue);
    }

    public static void Cmd_RE_SelectTab(int nValue)
    {
        // The int is cast to eRefreshStore without a range check, since C# enum casts accept any
        // value.
        CpUI_RefreshStore.SelectTab((eRefreshStore)nValue);
    }

    public static void Cmd_RE_Product_Renewal()
    {
        RefreshStore.ProductRenewal();
    }
    #endregion

    #region Vip
    public static void Cmd_VIP_Info_Open()
    {
        UIMgr.Show(eUI.VipInfo, 0);
    }

    public static void Cmd_VIP_Info_Next( int nValue )
    {
        VipInfo.InfoNext(nValue);
    }

    public static void Cmd_VIP_Reward()
    {
        VipInfo.SendReward();
    }
    #endregion

    /// <summary>
    /// Toggles the VIP buff message. It shows when no instance is held in m_This and hides
    /// otherwise.
    /// </summary>
    public static void Cmd_VIP_Buff_Open()
    {
        if (CpUI_VipBuffMsg.m_This == null)
            CpUI_VipBuffMsg.Show(true);
        else
            CpUI_VipBuffMsg.Show(false);
    }

    /// <summary>
    /// Resets the base-unit field of the five unit systems (upgrade, succession, evolution,
    /// enchant, transcendence) to 0.
    /// </summary>
    public static void SetEmpty()
    {
        UnitUpgrade.m_lBaseUnit = 0;
        UnitSuccession.m_lBaseUnit = 0;
        UnitEvolution.m_lBaseUnit = 0;
        UnitEnchant.m_lBaseUnit = 0;
        UnitTranscendence.m_lBaseUnit = 0;
    }

    public static void Cmd_CT_Click_Normal(int nValue)
    {
        Chatting.Click_Chat_Normal(nValue);
    }

    public static void Cmd_CT_Click_Alarm(int nValue)
    {
        Chatting.Click_Chat_Alarm(nValue);
    }

    /// <summary>
    /// The int is cast directly to eChatPopMenu and passed on.
    /// </summary>
    public static void Cmd_CT_Click_PopUp(int nValue)
    {
        Chatting.Click_PU_Menu((eChatPopMenu)nValue);
    }

    public static void Cmd_CT_OpenNote()
    {
        Friend.ChatNoteShow(false, "Default");
    }

    public static void Cmd_CT_ChangeChatMode(int nValue1, int nValue2)
    {
        Chatting.ChangeChatMode(nValue1, nValue2);
    }

    public static void Cmd_CT_Remove()
    {
        Chatting.RemoveMenu();
    }

    public static void Cmd_CT_Click_Total(int nValue)
    {
        Chatting.Click_Chat_Total(nValue);
    }

    #region WorldAchievement

    /// <summary>
    /// Open/Close 보상 받기 전 안내창.
    /// </summary>
    /// <param name="nValue">1 : Open, 0 : Close</param>
    public static void Cmd_AM_Gift_Win(int nValue)
    {
        // Only 0 closes the window. Any nonzero value opens it, not just 1.
        if (nValue == 0)
            WorldMap.Open_Gift_Win(false);
        else
            WorldMap.Open_Gift_Win(true);
    }

    /// <summary>
    /// 보상 받기.
    /// </summary>
    public static void Cmd_AM_Get_Gift()
    {
        WorldMap.Get_Gift();
    }

    #endregion

    #region Mission
    /// <summary>
    /// Open Mission Listbox
    /// </summary>
    public static void Cmd_MU_OpenMission()
    {
        Mission.Show(true, 0, false);
    }
    public static void Cmd_MU_MissionClose()
    {
        Mission.Show(false, 0, false);
    }
    /// <summary>
    /// 탭 버튼 클릭 Cmd
    /// </summary>
    public static void Cmd_MU_TabBtn(int nValue)
    {
        Mission.Click_Btn_Tab(nValue);
    }
    /// <summary>
    ///  화살표 클릭 Cmd
    /// </summary>
    public static void Cmd_MU_ChangePage(int nValue)
    {
        // The int is cast directly to Mission.eArrowDirec without a range check.
        Mission.Click_Btn_Arrow((Mission.eArrowDirec)nValue);
    }
    /// <summary>
    /// Slot 내부 퀘스트 GO 버튼 클릭 Cmd.
    /// </summary>
    public static void Cmd_MU_OpenProc(int nValue)
    {
        Mission.Click_Btn_List(nValue);
    }
    /// <summary>
    /// 보상 받기 Cmd
    /// </summary>
    public static void Cmd_Mu_GetReward(int nValue)
    {
        // nValue is passed unchanged to the mission reward request.
        Mission.SendQuestRewardReq(nValue);
    }

    #endregion
}
