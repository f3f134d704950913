/*
 * Static helpers that drive the world map and kingdom war area screens, and the raid and kingdom
 * war reward exchanges with the game server. Each Send method builds a request struct and passes
 * it to Net.Send. The matching Recv method reads the server result, updates shared static state on
 * User, RewardSys and the UI classes, and shows a message box for other results. Kingdom war area
 * data arrives through RecvKingdomWarAreaInfoRes, which fills KingdomWarAreaList and sets
 * m_bReceivedKingdomWarArea; the area click handlers return early until that list exists.
 * ClickStage reads User.CurArea and Stage.m_Stage, so both must be set before it runs.
 */
using System;
using System.Collections.Generic;
using NETWORK;
using NETWORK.Protocol;
using UnityEngine;
// using Fenvirio.Table;


public class AreaMap
{
    /// <summary>
    /// Set to true after an area info response has been stored; nothing in this class sets it back
    /// to false.
    /// </summary>
    public static bool m_bReceivedKingdomWarArea = false;

    #region MOD_KINGDOMWAR
    /// <summary>
    /// Null until the first successful area info response; later responses clear and refill this
    /// same list instead of replacing it.
    /// </summary>
    public static List<KINGDOM_WAR_AREA_DATA> KingdomWarAreaList = null;
    #endregion

    /// <summary>
    /// Holds the widget references for one area button on the kingdom war map, plus the stage that
    /// button opens.
    /// </summary>
    public struct sKingdomWarButton
    {
        public GameObject gameObject;
        public UISprite state;
        public UILabel name;

        public GameObject bossInfo;
        public UISprite bossGage;

        public UISprite kingdomGage;
        public UILabel kanavanRate;
        public UILabel serdinRate;

        public UISprite areaBuffIcon;

        public CStage mission;
    }

    /// <summary>
    /// Returns eKingdom.CNT for any area not in the Occupied state, so CNT serves as "no owner"
    /// here. Otherwise Carnavan wins only on a strictly higher score, so a tie such as 50 to 50
    /// returns Serdin.
    /// </summary>
    public static eKingdom OccupyingKingdom(KINGDOM_WAR_AREA_DATA AreaData)
    {
        if (AreaData.byState != (int)eKingdomWarAreaState.Occupied)
        {
            return eKingdom.CNT;
        }

        if (AreaData.nCarnavanScore > AreaData.nSerdinScore)
        {
            return eKingdom.Carnavan;
        }

        return eKingdom.Serdin;
    }

    #region MOD FUNCTION

    public static void UpdateUI()
    {
    }

    #endregion

    /// <summary>
    /// When opening, nState is cast to CpUI_WorldMap.eUISubState and stored before the map is
    /// shown; RecvKingdomWarAreaInfoRes passes 3. When closing, nState is ignored.
    /// </summary>
    public static void Show(bool bShow, int nState = 0, bool bDestroyImmediately = false)
    {
        if (bShow == true)
        {
            CpUI_WorldMap.m_eUIState = (CpUI_WorldMap.eUISubState) nState;

            // User.CurArea is cleared before WorldMap.Show runs, so the show call sees no current
            // area.
            User.CurArea = null;
            WorldMap.Show(bShow, 0);
        }
        else
            WorldMap.Show(false, 0);
    }

    /// <summary>
    /// If the world map is blocked, shows STR_MESSAGE_54 and stops. Otherwise it scans
    /// User.CurArea.aStage for the entry whose code matches the selected Stage.m_Stage table code.
    /// A matching locked stage returns without saving or sending anything. A matching unlocked
    /// stage sets Party.m_nCurrentStageIndex to its list position and supplies its table wIdx for
    /// the request. If nothing matches, wStageIdx stays 0 and the earlier current index is saved
    /// and sent.
    /// </summary>
    public static void ClickStage(int nIdx)
    {
        if (CpUI_WorldMap.m_bBlock == true)
        {
            MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_54"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default");
            return;
        }

        // The panel is hidden before the unlock check, so it stays hidden even when a locked stage
        // ends the call.
        CpUI_WorldMap.m_This.m_goStageInfo.SetActive(false);

        ushort wStageIdx = 0;
        for (int i = 0; i < User.CurArea.aStage.Count; ++i)
        {
            if (User.CurArea.aStage[i].code != Stage.m_Stage.tbl.Code)
            {
                continue;
            }

            if (User.CurArea.aStage[i].bUnlock == false)
            {
                return;
            }

            Party.m_nCurrentStageIndex = i;
            wStageIdx = User.CurArea.aStage[i].tbl.wIdx;
            break;
        }

        // The index is saved before the explorer info request goes out.
        DB.Save_Stage(Party.m_nCurrentStageIndex);
        Party.SendExplorerInfoReq(wStageIdx);
    }

    #region MOD FUNCTION

    /// <summary>
    /// Does nothing until a successful area info response has created KingdomWarAreaList; after
    /// that strValue is handed straight to Stage.EnterKingdomWar.
    /// </summary>
    public static void ClickKingdomWarArea(string strValue)
    {

        if (KingdomWarAreaList == null)
        {
            return;
        }

        Stage.EnterKingdomWar(strValue);
    }

    /// <summary>
    /// Returns early for a negative index or before any area data has arrived.
    /// </summary>
    public static void ClickKingdomWarAreaRaid(int nIndex)
    {
        if (nIndex < 0)
        {
            return;
        }

        if (KingdomWarAreaList == null)
        {
            return;
        }


        Stage.EnterKingdomWarRaid("Area00005");

    }


    /// <summary>
    /// Picks the raid reward to claim from the battle info screen state: the three real raid states
    /// claim eR_Kazeaze, and any other state claims eR_Berkas. Each branch blocks the claim during
    /// a time window, shows STR_CHECK000 unless a box is already open, and returns. The request is
    /// sent only after that check and the inventory check have passed, carrying the raid type as a
    /// byte.
    /// </summary>
    public static void SendReceiveRaidRewardReq()
    {
        eRaid eRaid;

        switch (CpUI_BattleInfo.m_UIState)
        {
            case CpUI_BattleInfo.eUIState.Real_Raid_Rank_Friend:
            case CpUI_BattleInfo.eUIState.Real_Raid_Rank_Total:
            case CpUI_BattleInfo.eUIState.Real_Raid_Reward:
                eRaid = eRaid.eR_Kazeaze;

                // The server seconds are added to an epoch of 1970-01-01 09:00, so hour and
                // weekday read a clock nine hours ahead of UTC; a server time of 0 gives Thursday
                // 09:00. For this branch the window is Monday 00:00 to 00:29: Monday 00:15 blocks
                // the claim, while Monday 00:30 passes.
                DateTime endrank = new DateTime(1970, 1, 1, 9, 0, 0).AddSeconds(User.m_tCurServerTime);

                if (endrank.DayOfWeek == DayOfWeek.Monday && endrank.Hour == 0 && endrank.Minute < 30)
                {
                    if (MsgBox.bShow == false)
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_CHECK000"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default");
                    return;
                }

                break;
            default:
                eRaid = eRaid.eR_Berkas;

                // Same shifted clock, but the window applies every day: any time from 00:00 to
                // 00:29 blocks the claim.
                DateTime end = new DateTime(1970, 1, 1, 9, 0, 0).AddSeconds(User.m_tCurServerTime);

                if (end.Hour == 0 && end.Minute < 30)
                {
                    if (MsgBox.bShow == false)
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_CHECK000"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default");
                    return;
                }

                break;
        }

        // Returns here only when no item slot is free and no message box is already open.
        if (User.GetEmptyItemSlotCnt() == 0 && MsgBox.bShow == false)
        {
            MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_ERRUNEQUIP"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default");
            return;
        }

        RECEIVE_RAID_REWARD_REQ_C_TO_S send = new RECEIVE_RAID_REWARD_REQ_C_TO_S(true);
        send.byType = (byte) eRaid;
        Net.Send(LINE.GAME, MSGT.RAID, (int) RAID_MSG.RECEIVE_RAID_REWARD_REQ, send);
    }

    /// <summary>
    /// On success, resets all six RewardSys slots, then copies the three gacha results from the
    /// response into the user's rewards and into slots 0 to 2, leaving slots 3 to 5 reset for
    /// RewardSys.Begin. The reward state cleared follows the screen state: User.aRaid[1] for the
    /// friend ranking tab and User.aRaid[0] for any other state. An already received result shows
    /// STR_MSG_NOMOREGIFT00, and any other result opens a dev box.
    /// </summary>
    public static void RecvReceiveRaidRewardRes(ref RECEIVE_RAID_REWARD_RES_S_TO_C recv)
    {
        CpDebug.Log("AreaMap::RecvReceiveRaidRewardRes" + recv.nResult);

        switch ((NET_RESULT) recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                for (int i = 0; i < 6; ++i)
                {
                    RewardSys.m_aReward[i].Init();
                }

                for (int i = 0; i < 3; ++i)
                {
                    // A separate REWARD is built from the same response entry for User.AddReward
                    // and for the display slot.
                    User.AddReward(new REWARD(recv.aGacha[i]));
                    RewardSys.m_aReward[i] = new REWARD(recv.aGacha[i]);
                }

                RewardSys.Begin(RewardSys.eType.Reward);

                CpUI_TrayUserInfo.UpdateUI_UserInfo();

                if (CpUI_BattleInfo.m_UIState == CpUI_BattleInfo.eUIState.Real_Raid_Rank_Friend)
                    User.aRaid[1].byRewardState = 0;
                else
                    User.aRaid[0].byRewardState = 0;

                // The battle info views are redrawn after the reward state is zeroed, so they read
                // the new value.
                BattleInfo.m_CpUI_BattleInfo.UpdateUI();
                
                CpUI_BattleInfo.UpdateUI_MyRaidRewardInfo();
                break;
            case NET_RESULT.RES_ALREADY_RECEIVED_REWARD:
                MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_NOMOREGIFT00"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default");
                break;
            default:
                MsgBox.Open(eMsgBoxType.Dev, "(RecvReceiveRaidRewardRes)", "[BUG]", eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default");
                break;
        }
    }

    /// <summary>
    /// Sends the claim on the kingdom war channel; the answer is handled by
    /// RecvReceiveKingdomWarRewardRes.
    /// </summary>
    public static void SendReceiveKingdomWarRewardReq()
    {
        RECEIVE_KINGDOM_WAR_REWARD_REQ_C_TO_S send = new RECEIVE_KINGDOM_WAR_REWARD_REQ_C_TO_S(true);

        Net.Send(LINE.GAME, MSGT.KINGDOM_WAR, (int)KINGDOM_WAR_MSG.RECEIVE_KINGDOM_WAR_REWARD_REQ, send);
    }

    /// <summary>
    /// Only opens message boxes: success shows a fixed test text, an already received result shows
    /// STR_MSG_NOMOREGIFT00, and anything else opens a dev box. No user or reward state changes
    /// here.
    /// </summary>
    public static void RecvReceiveKingdomWarRewardRes(ref RECEIVE_KINGDOM_WAR_REWARD_RES_S_TO_C recv)
    {
        CpDebug.Log("AreaMap::RecvReceiveKingdomWarRewardRes" + recv.nResult);

        switch ((NET_RESULT)recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                {
                    MsgBox.Open(eMsgBoxType.OneButton, " [Test] 보상받기 성공", "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default");
                }
                break;
            case NET_RESULT.RES_ALREADY_RECEIVED_REWARD:
                MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_NOMOREGIFT00"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default");
                break;
            default:
                MsgBox.Open(eMsgBoxType.Dev, "(RecvReceiveKingdomWarRewardRes)", "[BUG]", eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default");
                break;
        }
    }


    /// <summary>
    /// Asks for the area list; the reply goes to RecvKingdomWarAreaInfoRes, which fills
    /// KingdomWarAreaList and opens the map.
    /// </summary>
    public static void SendKingdomWarAreaInfoReq()
    {
        CpDebug.Log("AreaMap::SendKingdomWarAreaInfoReq()");

        KINGDOM_WAR_AREA_INFO_REQ_C_TO_S send = new KINGDOM_WAR_AREA_INFO_REQ_C_TO_S(true);

        Net.Send(LINE.GAME, MSGT.KINGDOM_WAR, (int)NETWORK.Protocol.KINGDOM_WAR_MSG.KINGDOM_WAR_AREA_INFO_REQ, send);
    }

    /// <summary>
    /// On success, creates the list the first time, clears it, then appends exactly
    /// Def.KINGDOM_WAR_AREA_MAX copies from recv.aAreaData, so that array must hold at least that
    /// many entries. It then opens the world map in sub state 3 and only afterwards sets the
    /// received flag. Any other result shows the raw result code and leaves the list unchanged.
    /// </summary>
    public static void RecvKingdomWarAreaInfoRes(ref KINGDOM_WAR_AREA_INFO_RES_S_TO_C recv)
    {
        CpDebug.Log("AreaMap::RecvWantedInfoRes" + recv.nResult);
        NET_RESULT eRes = (NET_RESULT)recv.nResult;
        switch (eRes)
        {
            case NET_RESULT.RES_SUCCESS:
                {
                    if (KingdomWarAreaList == null)
                    {
                        KingdomWarAreaList = new List<KINGDOM_WAR_AREA_DATA>();
                    }

                    KingdomWarAreaList.Clear();

                    for (int i = 0; i < Def.KINGDOM_WAR_AREA_MAX; ++i)
                    {

                        KingdomWarAreaList.Add(new KINGDOM_WAR_AREA_DATA(recv.aAreaData[i]));
                    }

                    // Show runs before the flag is set, so code reached during Show still sees the
                    // flag's earlier value.
                    Show(true, 3);
                    m_bReceivedKingdomWarArea = true;
                }
                break;
            default:
                MsgBox.Open(eMsgBoxType.OneButton, " [Test] RecvKingdomWarAreaInfoRes : " + recv.nResult, "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default");
                break;
        }
    }
    #endregion
}
