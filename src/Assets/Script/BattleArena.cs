/*
 * Client-side battle arena logic. Static request senders build packets and pass them to Net.Send,
 * and matching Recv handlers take the server responses, copy the results into shared static lists
 * and User data, then open or refresh the arena UI. Several flows are chained across handlers. A
 * user-rank reply triggers the match-unit request, the last match-unit packet starts a pipelined
 * series of equipment requests, and the last equipment reply issues a type 2 count update whose
 * reply may enter the arena stage. Viewing another player chains the same way, from the profile
 * reply through item requests for parties 0 to 2 before the info window opens. Rank-to-class
 * mapping, party counts, cooldown checks and class-up effects are computed from the same shared
 * state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NETWORK;
using NETWORK.Protocol;
using USER_PROTOCOL = NETWORK.Protocol.USER_MSG;
using BATTLEARENA_PROTOCOL = NETWORK.Protocol.BATTLEARENA_MSG;


/// <summary>
/// Every field and method is static, so the class acts as one shared store that all handlers read
/// and write.
/// </summary>
public class BattleArena
{
    /// <summary>
    /// Exclusive upper bound for enemy indices accepted by SendBattleArenaFindMatchItemReq and for
    /// the selected enemy index checked before entering battle.
    /// </summary>
    public const int                         MAX_TARGETCNT = Def.BA_MATCH_LIST_CNT;
    /// <summary>
    /// Exclusive upper bound for party indices accepted by SendBattleArenaFindMatchItemReq.
    /// </summary>
    public const int                         MAX_PARTYCNT = Def.BA_PARTY_MAX;
    /// <summary>
    /// Used only by ArenaClassUp_Test; each call steps it by one enum value and plays the effects
    /// for the old and the new value.
    /// </summary>
    public static eBA_Class                  testType = eBA_Class.GRADE_BRONZE_1;
    /// <summary>
    /// Profile of the player being viewed, filled by RecvBattleArenaUserInfoRes and then by the
    /// item replies for parties 0 to 2.
    /// </summary>
    public static CBAUserInfo                m_BAUserInfo = new CBAUserInfo();
    /// <summary>
    /// Match opponents, cleared on the first match-unit packet (byState 0) and appended once per
    /// packet with a positive rank; equipment replies find entries by name.
    /// </summary>
    public static List<CBAUserInfo>          m_aEnemy = new List<CBAUserInfo>();
    /// <summary>
    /// Selected opponent, where -1 means none; set by SendBattleArenaCountUpdateReq before sending
    /// and checked in the type 2 reply.
    /// </summary>
    public static int                        m_nEnemyIdx = -1;
    public static int                        m_nEIdx;
    /// <summary>
    /// Yields null instead of throwing when m_nEnemyIdx is -1 or past the end, e.g. index 3 with
    /// only three enemies.
    /// </summary>
    public static CBAUserInfo                m_Enemy
    {
        get { return ((m_nEnemyIdx < 0 || m_nEnemyIdx >= m_aEnemy.Count) ? null : m_aEnemy[m_nEnemyIdx]); }
    }
    /// <summary>
    /// Cached by the parameterless CalcBattleArenaPartyCnt and stays 0 until that runs.
    /// </summary>
    public static int                        PartyCnt
    {
        get { return m_nPartyCnt; }
    }
    private static CpUI_Area_BattleArena     m_CpUI_Area_BattleArena = null;
    /// <summary>
    /// Holds the panel returned by the last Show call.
    /// </summary>
    private static CpUI_BattleArena          m_CpUI_BattleArena = null;

    /// <summary>
    /// Rank list in received order; list slots map into it through
    /// CpUI_BattleArena_Rank.GetDataIdx.
    /// </summary>
    public static List<BATTLE_ARENA_RANK_LIST_DATA> m_aRankData = new List<BATTLE_ARENA_RANK_LIST_DATA>();
    /// <summary>
    /// Battle records with a positive battle time, read by the record window and by SendUserInfoReq
    /// for opponent names.
    /// </summary>
    public static List<BATTLE_ARENA_RECORD_LIST_DATA> m_aRecordData = new List<BATTLE_ARENA_RECORD_LIST_DATA>();
    /// <summary>
    /// Season ranking, stored in the reverse of the received order.
    /// </summary>
    public static List<BATTLE_ARENA_SEASON_RANK_LIST_DATA> m_aSeasonRankData = new List<BATTLE_ARENA_SEASON_RANK_LIST_DATA>();
    /// <summary>
    /// Time of the last user-rank request; the default value with Ticks 0 means none has been sent,
    /// so the first call is never throttled.
    /// </summary>
    public static DateTime dtRefresh = new DateTime();

    /// <summary>
    /// Cursor for the pipelined equipment requests: the enemy of the batch in flight and the party
    /// index one past the last request sent.
    /// </summary>
    public static byte m_byPacketIdx_Enemy = 0;
    public static byte m_byPacketIdx_Party = 0;
    public static int m_nOldMaxRanking = 0;

    /// <summary>
    /// Set-match counters; within this class they are only reset, in Init.
    /// </summary>
    public static byte m_byBA_WinNeedSetCnt = 0;
    public static byte m_byBA_CurSet = 0;
    public static byte m_byBA_AllyWinSetCnt = 0;
    public static byte m_byBA_EnemyWinSetCnt = 0;
    public static byte m_byBA_AllyPartyIdx = 0;
    public static byte m_byBA_EnemyPartyIdx = 0;

    /// <summary>
    /// Second on the local Time.realtimeSinceStartup clock at which the battle cooldown ends;
    /// Check_InitBtn compares against it.
    /// </summary>
    public static long m_tCoolTime = 0;

    /// <summary>
    /// Selects the check in Check_InitBtn; CNT, the default, combines Cooltime and Remain, and
    /// ServerTime always yields false.
    /// </summary>
    public enum eInitType
    {
        Cooltime = 0,
        Remain,
        ServerTime,

        CNT,
    }

    
    /// <summary>
    /// Resets the viewed profile, the selection and the set counters; enemy entries are
    /// reinitialized in place, so the list keeps its count.
    /// </summary>
    public static void Init()
    {
        m_BAUserInfo.Init();
        for (int i = 0; i < m_aEnemy.Count; i++)
            m_aEnemy[i].Init();
        m_nEnemyIdx = -1;
        m_byBA_WinNeedSetCnt = 0;

        m_byBA_CurSet = 0;
        m_byBA_AllyWinSetCnt = 0;
        m_byBA_EnemyWinSetCnt = 0;
        m_byBA_AllyPartyIdx = 0;
        m_byBA_EnemyPartyIdx = 0;
    }

    // rank에 따른 파티 구성 갯수 셋팅
    private static int  m_nPartyCnt = 0;
    /// <summary>
    /// Lower enum values map to more parties: class 1 or 2 gives 5, 3 or 4 gives 4, 5 to 7 gives 3,
    /// 8 to 10 gives 2 and anything higher gives 1. When nRanking is 0, GetArenaClass uses the
    /// stored class or stage progress instead of the table.
    /// </summary>
    public static void  CalcBattleArenaPartyCnt()
    {
        eBA_Class myClass = BattleArena.GetArenaClass(User.BattleArenaData.nRanking);
        if ((int)myClass <= 2)
            m_nPartyCnt = 5;
        else if ((int)myClass <= 4)
            m_nPartyCnt = 4;
        else if ((int)myClass <= 7)
            m_nPartyCnt = 3;
        else if ((int)myClass <= 10)
            m_nPartyCnt = 2;
        else
            m_nPartyCnt = 1;        
    }

    /// <summary>
    /// Same thresholds as the overload above, but it returns the count for any rank without
    /// touching m_nPartyCnt; e.g. a rank whose class is 9 yields 2.
    /// </summary>
    public static int CalcBattleArenaPartyCnt(int nRanking)
    {
        
        eBA_Class myClass = BattleArena.GetArenaClass(nRanking);
        if ((int)myClass <= 2)
            return 5;
        else if ((int)myClass <= 4)
            return 4;
        else if ((int)myClass <= 7)
            return 3;
        else if ((int)myClass <= 10)
            return 2;
        else
            return 1;
    }

    /// <summary>
    /// Keeps the returned panel reference so it follows the latest show or hide.
    /// </summary>
    public static void  Show( bool bShow, bool bDestroyImmediately = false )
    {
        m_CpUI_BattleArena = CpUI_BattleArena.Show(bShow, bDestroyImmediately);        
    }

    /// <summary>
    /// Enters the arena through one fixed stage row: 'StageBa00' becomes the pending stage, the
    /// current area is cleared and SendEnterStage is called. A missing row only logs.
    /// </summary>
    public static void SendBattleArena()
    {
        CStageData pData = StageTbl.GetData("StageBa00");
        if (pData == null)
        {
            CpDebug.Log("Battle Arena Table is null - Call by QZ");
            return;
        }

        // 스테이지 선택 정보 임시저장.
        User.CurArea = null;
        // A fresh CStage is created rather than updating the old one, so no earlier stage
        // selection carries into the entry.
        Stage.m_Stage = new CStage();
        {
            Stage.m_Stage.tbl = pData;
            Stage.m_Stage.code = pData.Code;
        }
        Stage.SendEnterStage(true);
    }

    public static void SendArenaMatchInfo()
    {
    }

    /// <summary>
    /// Sends no packet. It only opens the area arena panel, on tab 0 for MyRank or tab 3 for
    /// Reward; any other state does nothing.
    /// </summary>
    public static void SendArenaRankInfoReq(byte UIState)
    {
        CpDebug.Log("AreaMap::SendArenaRankInfoReq()");

        switch ((CpUI_Area_BattleArena.eBattleArenaUIState)UIState)
        {
            case CpUI_Area_BattleArena.eBattleArenaUIState.MyRank:
                CpUI_Area_BattleArena.Show(true, 0);
                break;
            case CpUI_Area_BattleArena.eBattleArenaUIState.Reward:
                CpUI_Area_BattleArena.Show(true, 3);
                break;
        }
    }

    public static void RecvArenaRankInfoRes(ref ARENA_RANK_INFO_RES_S_TO_C recv)
    {
    }

    /// <summary>
    /// Returns silently when the rank window is closed or nIdx is outside its slots. The slot is
    /// turned into a data index with GetDataIdx, and the name is read from m_aRankData at that
    /// index.
    /// </summary>
    public static void SendBattleArenaVisitUserReq(int nIdx)
    {
        if (CpUI_BattleArena_Rank.m_This == null)
            return;
        if (nIdx < 0 || nIdx >= CpUI_BattleArena_Rank.m_This.m_cpRankInfo.Length)
            return;

        VISIT_USER_REQ_C_TO_S send = new VISIT_USER_REQ_C_TO_S(true);

        int nDataIdx = CpUI_BattleArena_Rank.GetDataIdx(nIdx);
        send.szUserName = m_aRankData[nDataIdx].szUserName;
        switch (CpUI_Area_BattleArena.m_CurrentBattleArenaUI)
        {
            case CpUI_Area_BattleArena.eBattleArenaUIState.Carnavan:
                break;
            case CpUI_Area_BattleArena.eBattleArenaUIState.Serdin:
                break;
        }

        // Goes out on the USER message type rather than BATTLEARENA.
        Net.Send(LINE.GAME, MSGT.USER, (ushort)USER_PROTOCOL.VISIT_USER_REQ, send);
    }

    /// <summary>
    /// Name-based overload; a null name opens a developer message box instead of sending.
    /// </summary>
    public static void SendBattleArenaVisitUserReq(string szUserName)
    {
        if (szUserName == null)
        {
            MsgBox.Open(eMsgBoxType.Dev, " (SendBattleArenaVisitUserReq)", "[BUG]", eCmd.CloseMsgBox);
            return;
        }

        VISIT_USER_REQ_C_TO_S send = new VISIT_USER_REQ_C_TO_S(true);
        send.szUserName     = szUserName;
        Net.Send(LINE.GAME, MSGT.USER, (ushort)USER_PROTOCOL.VISIT_USER_REQ, send);
    }

    /// <summary>
    /// Rejects zero and any amount above the player's current Gp before sending, then resets the
    /// input field to '0'. The server can still refuse with RES_WRONG_GP_VALUE.
    /// </summary>
    public static void SendIncreaseArenaScoreReq(int nBattleArenaScore)
    {
        if (nBattleArenaScore == 0)
        {
            MsgBox.Open(eMsgBoxType.OneButton, " [Test] Gp를 입력하세요.", "default", eCmd.CloseMsgBox);
            return;
        }

        if (User.data.nGp < nBattleArenaScore)
        {
            MsgBox.Open(eMsgBoxType.OneButton, " [Test] Gp가 부족합니다.", "default", eCmd.CloseMsgBox);
            return;
        }

        INCREASE_BATTLE_ARENA_SCORE_REQ_C_TO_S send = new INCREASE_BATTLE_ARENA_SCORE_REQ_C_TO_S(true);
        send.nArenaScore = nBattleArenaScore;
        Net.Send(LINE.GAME, MSGT.BATTLEARENA, (ushort)BATTLEARENA_PROTOCOL.INCREASE_BATTLE_ARENA_SCORE_REQ, send);

        CpUI_Area_Arena_ScoreUp.Input.text = "0";
    }

    /// <summary>
    /// On success the area panel is reopened on tab 0; other results only show a message.
    /// </summary>
    public static void RecvIncreaseArenaScoreRes(ref INCREASE_BATTLE_ARENA_SCORE_RES_S_TO_C recv)
    {
        CpDebug.Log("AreaMap::RecvIncreaseArenaScoreRes" + recv.nResult.ToString());

        switch ((NET_RESULT)recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                {
                    MsgBox.Open(eMsgBoxType.OneButton, " [Test] 기여도 올리기 성공", "default", eCmd.CloseMsgBox);
                    CpUI_Area_BattleArena.Show(true, 0);
                }
                break;
            case NET_RESULT.RES_WRONG_GP_VALUE:
                {
                    MsgBox.Open(eMsgBoxType.OneButton, " [Test] Gp가 부족합니다.", "default", eCmd.CloseMsgBox);
                }
                break;
            default:
                {
                    MsgBox.Open(eMsgBoxType.OneButton, " [Test] 기여도 올리기 실패" + recv.nResult.ToString(), "default", eCmd.CloseMsgBox);
                }
                break;
        }
    }

    // 0 : 초기화 버튼(전투전), 1 : 도전하기 버튼(전투전), 2 : 도전하기 버튼(대전목록에서 바로)
    public static void SendBattleArenaCountUpdateReq(int nType, int nEnemyIdx = -1)
    {
        // The gem check applies only to types 0 and 1. For example, if the cost were 10 and the
        // player had 5 gems, types 0 and 1 would stop with the shortage message while type 2 would
        // continue.
        if (User.data.nGem - Def.BATTLE_ARENA_INIT_COST_GEM < 0 && nType != 2)
        {
            MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_27_6"), "default", eCmd.CloseMsgBox);
            return;
        }

        // While no message box is open, types 0 and 1 send nothing: they open a two-button
        // confirmation carrying eCmd.BA_Init_CoolTime or BA_Init_RemainCnt and return. For them
        // the packet goes out only when a box is already showing; type 2 always reaches the send.
        if(!MsgBox.bShow)
        {
            switch(nType)
            {
                case 0:
                    string szDes = "";
                    szDes = string.Format(KW.Get("STR_MSG_HOH05"), Def.BATTLE_ARENA_INIT_COST_GEM);
                    MsgBox.Open(eMsgBoxType.TwoButton, szDes, "default", eCmd.BA_Init_CoolTime, eCmd.CloseMsgBox);
                    return;
                case 1:
                    string szDes2 = "";
                    szDes2 = string.Format(KW.Get("STR_MSG_BATTLEARENA_01"), Def.BATTLE_ARENA_INIT_COST_GEM);
                    MsgBox.Open(eMsgBoxType.TwoButton, szDes2, "default", eCmd.BA_Init_RemainCnt, eCmd.CloseMsgBox);
                    return;
                case 2:
                    break;
            }
        }
        
        // Stored before sending so the type 2 reply knows which opponent was picked; the default
        // -1 leaves no opponent selected.
        m_nEnemyIdx = nEnemyIdx;
        ARENA_UPDATE_COUNT_REQ_C_TO_S send = new ARENA_UPDATE_COUNT_REQ_C_TO_S(true);
        send.byType = (byte)nType;
        Net.Send(LINE.GAME, MSGT.BATTLEARENA, (ushort)BATTLEARENA_PROTOCOL.ARENA_UPDATE_COUNT_REQ, send);
    }
    /// <summary>
    /// Success and RES_UPDATE_BATTLE_ARENA_INFO both copy the server's counts, gems and last-battle
    /// time into User data and refresh the tray and arena panels. Only the second can go on into
    /// battle.
    /// </summary>
    public static void RecvBattleArenaCountUpdateRes(ref ARENA_UPDATE_COUNT_RES_S_TO_C recv)
    {
        switch ((NET_RESULT)recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                {
                    // The server sends the counts as ints, and they are narrowed to bytes here.
                    User.data.byBattleArena_CountInit_Cnt = (byte)recv.nInitRemainCnt;
                    User.data.byBattleArena_TimeInit_Cnt = (byte)recv.nInitCooltimeCnt;
                    User.data.byBattleArenaCnt = (byte)(recv.nRemainCnt);
                    User.data.tLastBattleArena = recv.lLastBattleArena;
                    User.data.nGem = (recv.nGem);
                    User.BattleArenaData.nTodayBattlecnt = recv.nArenaTodayCnt;
                    // Rebases the server's last-battle time onto the local clock. With
                    // realtimeSinceStartup 100, lLastBattleArena 5000 and lCurrServerTime 4940 the
                    // result is 160, so the cooldown check holds until 60 more local seconds pass.
                    BattleArena.m_tCoolTime = (long)Time.realtimeSinceStartup + recv.lLastBattleArena - recv.lCurrServerTime;
                    CpUI_TrayUserInfo.UpdateUI_UserInfo();
                    CpUI_BattleArena.UpdateUI();
                }
                break;
            case NET_RESULT.RES_NEED_MORE_GEM:
                {
                    // A server-side gem shortage shows the same text as the local check in the
                    // send.
                    MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_27_6"), "default", eCmd.CloseMsgBox);
                }
                break;
            case NET_RESULT.RES_UPDATE_BATTLE_ARENA_INFO:
                {
                    User.data.byBattleArena_CountInit_Cnt = (byte)recv.nInitRemainCnt;
                    User.data.byBattleArena_TimeInit_Cnt = (byte)recv.nInitCooltimeCnt;
                    User.data.byBattleArenaCnt = (byte)(recv.nRemainCnt);
                    User.data.tLastBattleArena = recv.lLastBattleArena;
                    User.data.nGem = (recv.nGem);
                    User.BattleArenaData.nTodayBattlecnt = recv.nArenaTodayCnt;
                    BattleArena.m_tCoolTime = (long)Time.realtimeSinceStartup + recv.lLastBattleArena - recv.lCurrServerTime;
                    CpUI_TrayUserInfo.UpdateUI_UserInfo();
                    CpUI_BattleArena.UpdateUI();

                    // Type 2 is the direct challenge from the match list; the enemy index set by
                    // the send must be within MAX_TARGETCNT before entering.
                    if (recv.byType == 2)
                    {
                        if(m_nEnemyIdx >= 0 && m_nEnemyIdx < MAX_TARGETCNT)
                        {
                            // No battles left is checked before cooldown, so when both apply only
                            // the STR_MSG_BA01 message appears.
                            if(Check_InitBtn(eInitType.Remain))
                            {
                                MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_BA01"), "default", eCmd.CloseMsgBox);
                                return;
                            }
                            else if(Check_InitBtn(eInitType.Cooltime))
                            {
                                MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_BA00"), "default", eCmd.CloseMsgBox);
                                return;
                            }

                            // 전투로 이동
                            BattleArena.SendBattleArena();
                        }
                        
                    }
                }
                break;
            default:
                CpDebug.Log("Failed - RecvBattleArenaUserRankRes :: Call by QZ");
                break;
        }
    }

    /// <summary>
    /// The reply arrives in RecvBattleArenaRankListRes.
    /// </summary>
    public static void SendBattleArenaRankListReq()
    {
        CpDebug.Log("SendBattleArenaRankListReq");
        ARENA_RANK_LIST_REQ_C_TO_S send = new ARENA_RANK_LIST_REQ_C_TO_S(true);
        Net.Send(LINE.GAME, MSGT.BATTLEARENA, (ushort)BATTLEARENA_PROTOCOL.ARENA_RANK_LIST_REQ, send);
    }

    /// <summary>
    /// Rebuilds m_aRankData from the fixed-size array, keeping only slots whose rank lies in
    /// 1..BATTLE_ARENA_LIST_MAX_CNT. Empty or zero-rank slots are dropped, so the list can be
    /// shorter than the array. The rank window then opens on its Rank view.
    /// </summary>
    public static void RecvBattleArenaRankListRes(ref ARENA_RANK_LIST_RES_S_TO_C recv)
    {
        CpDebug.Log("RecvBattleArenaRankListRes");

        switch ((NET_RESULT)recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                {
                    m_aRankData.Clear();
                    for (int i = 0; i < (int)ConstDef.eConstDef.BATTLE_ARENA_LIST_MAX_CNT; i++ )
                    {   
                        if( recv.aRankData[i].nRank <= 0 || recv.aRankData[i].nRank > (int)ConstDef.eConstDef.BATTLE_ARENA_LIST_MAX_CNT )
                            continue;

                        BATTLE_ARENA_RANK_LIST_DATA RankData = recv.aRankData[i];
                        m_aRankData.Add(RankData);
                    }

                    CpUI_BattleArena_Rank.Show(true, CpUI_BattleArena_Rank.eUIState.Rank);
                }
                break;
            default:
                CpDebug.Log("Failed - RecvBattleArenaRankListRes :: Call by QZ");
                break;
        }
    }

    /// <summary>
    /// The reply arrives in RecvBattleArenaRecordListRes.
    /// </summary>
    public static void SendBattleArenaRecordListReq()
    {
        CpDebug.Log("SendBattleArenaRecordListReq");
        ARENA_BATTLE_RECORD_REQ_C_TO_S send = new ARENA_BATTLE_RECORD_REQ_C_TO_S(true);
        Net.Send(LINE.GAME, MSGT.BATTLEARENA, (ushort)BATTLEARENA_PROTOCOL.ARENA_BATTLE_RECORD_REQ, send);
    }

    /// <summary>
    /// Copies each record with a positive tBattleTime field by field into a freshly initialized
    /// struct and skips records with zero or negative time. After the record window opens, the
    /// alarm's last-battle time is set to 0.
    /// </summary>
    public static void RecvBattleArenaRecordListRes(ref ARENA_BATTLE_RECORD_RES_S_TO_C recv)
    {
        CpDebug.Log("RecvBattleArenaRecordListRes");

        switch ((NET_RESULT)recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                {
                    m_aRecordData.Clear();
                    for (int i = 0; i < (int)ConstDef.eConstDef.BATTLE_ARENA_RECORD_LIST_MAX_CNT; i++)
                    {
                        BATTLE_ARENA_RECORD_LIST_DATA RecordData = new BATTLE_ARENA_RECORD_LIST_DATA();
                        RecordData.Init();

                        if (recv.aRecordData[i].tBattleTime <= 0)
                            continue;

                        RecordData.nRank = recv.aRecordData[i].nRank;
                        RecordData.tBattleTime = recv.aRecordData[i].tBattleTime;
                        RecordData.wLv = recv.aRecordData[i].wLv;
                        RecordData.wUnitIdx = recv.aRecordData[i].wUnitIdx;
                        RecordData.wUnitLv = recv.aRecordData[i].wUnitLv;
                        RecordData.szTargetName = recv.aRecordData[i].szTargetName;
                        RecordData.szUserName = recv.aRecordData[i].szUserName;
                        RecordData.byResut = recv.aRecordData[i].byResut;
                        m_aRecordData.Add(RecordData);
                    }

                    CpUI_BattleArena_Record.Show(true);
                    NewAlram.Update_BattleArenaLastTime(0);
                }
                break;
            default:
                CpDebug.Log("Failed - RecvBattleArenaRankListRes :: Call by QZ");
                break;
        }
    }

    /// <summary>
    /// Requests the season ranking; the reply arrives in RecvBattleArenaSeasonRankListRes.
    /// </summary>
    public static void SendBattleArenaSeasonRankListReq()
    {
        CpDebug.Log("SendBattleArenaRecordListReq");
        ARENA_BATTLE_SEASON_RANK_REQ_C_TO_S send = new ARENA_BATTLE_SEASON_RANK_REQ_C_TO_S(true);
        Net.Send(LINE.GAME, MSGT.BATTLEARENA, (ushort)BATTLEARENA_PROTOCOL.ARENA_BATTLE_SEASON_RANK_REQ, send);
    }

    /// <summary>
    /// Passes the server's last record time to NewAlram; failures only log.
    /// </summary>
    public static void RecvBattleArenaAlramRes(ref ARENA_BATTLE_RECORD_ALRAM_RES_S_TO_C recv)
    {
        CpDebug.Log("RecvBattleArenaAlramRes");

        switch ((NET_RESULT)recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                {
                    NewAlram.Update_BattleArenaLastTime(recv.tLastTime);
                }
                break;
            default:
                CpDebug.Log("Failed - RecvBattleArenaAlramRes :: Call by QZ");
                break;
        }
    }

    /// <summary>
    /// Picks the name by the open window. The rank window's Rank view reads m_aRankData and its
    /// SeasonRank view reads m_aSeasonRankData; otherwise the record window supplies the opponent
    /// through szTargetName. If none of these windows is open, the packet is sent with the name
    /// left as constructed.
    /// </summary>
    public static void SendUserInfoReq(int nListIdx)
    {
        CpDebug.Log("Send");
        ARENA_USER_INFO_REQ_C_TO_S send = new ARENA_USER_INFO_REQ_C_TO_S(true);

        int nDataIdx = 0;
        if (CpUI_BattleArena_Rank.m_This != null)
        {
            if (CpUI_BattleArena_Rank.m_This.m_eUIState == CpUI_BattleArena_Rank.eUIState.Rank)
            {
                nDataIdx = CpUI_BattleArena_Rank.GetDataIdx(nListIdx);
                send.szUserName = m_aRankData[nDataIdx].szUserName;
            }
            else if (CpUI_BattleArena_Rank.m_This.m_eUIState == CpUI_BattleArena_Rank.eUIState.SeasonRank)
            {
                nDataIdx = CpUI_BattleArena_Rank.GetDataIdxSeasonRank(nListIdx);
                send.szUserName = m_aSeasonRankData[nDataIdx].szUserName;
            }
        }
        else if (CpUI_BattleArena_Record.m_This != null)
        {
            nDataIdx = CpUI_BattleArena_Record.GetDataIdx(nListIdx);
            send.szUserName = m_aRecordData[nDataIdx].szTargetName;
        }

        Net.Send(LINE.GAME, MSGT.BATTLEARENA, (ushort)BATTLEARENA_PROTOCOL.ARENA_USER_INFO_REQ, send);
    }

    /// <summary>
    /// Rebuilds the viewed profile from scratch, then starts the item chain with party 0.
    /// </summary>
    public static void RecvBattleArenaUserInfoRes(ref ARENA_USER_INFO_RES_S_TO_C recv)
    {
        CpDebug.Log("RecvBattleArenaUserInfoRes");

        switch ((NET_RESULT)recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                {
                    CpDebug.Log("Success");
                    if (m_BAUserInfo == null)
                        m_BAUserInfo = new CBAUserInfo();

                    m_BAUserInfo.Init();

                    m_BAUserInfo.strName = recv.szUserName;
                    m_BAUserInfo.nRank = recv.nRank;
                    m_BAUserInfo.nLv = recv.byLevel;
                    // Clamps the level to at least 1, so a received 0 shows as 1.
                    m_BAUserInfo.nLv = Math.Max(1, m_BAUserInfo.nLv);
                    m_BAUserInfo.nExp = recv.nExp;
                    // An empty comment is replaced with the localized default text.
                    if (recv.szComment == string.Empty)
                        m_BAUserInfo.strComment = KW.Get("STR_COMMENT_17_1");
                    else
                        m_BAUserInfo.strComment = recv.szComment;
                    // Each leader slot index marks one unit in each of the five parties; the index
                    // is used without a range check.
                    m_BAUserInfo.m_Party[0][recv.byLeaderSlot_0].bLeader = true;
                    m_BAUserInfo.m_Party[1][recv.byLeaderSlot_1].bLeader = true;
                    m_BAUserInfo.m_Party[2][recv.byLeaderSlot_2].bLeader = true;
                    m_BAUserInfo.m_Party[3][recv.byLeaderSlot_3].bLeader = true;
                    m_BAUserInfo.m_Party[4][recv.byLeaderSlot_4].bLeader = true;

                    // Fills six unit slots per party from the five per-party arrays; party
                    // equipment comes later from the item replies.
                    for (int i = 0; i < 6; i++)
                    {
                        m_BAUserInfo.m_Party[0][i].unit.UpdateData(new UNIT_DATA(recv.aParty_0_Unit[i]));
                        m_BAUserInfo.m_Party[1][i].unit.UpdateData(new UNIT_DATA(recv.aParty_1_Unit[i]));
                        m_BAUserInfo.m_Party[2][i].unit.UpdateData(new UNIT_DATA(recv.aParty_2_Unit[i]));
                        m_BAUserInfo.m_Party[3][i].unit.UpdateData(new UNIT_DATA(recv.aParty_3_Unit[i]));
                        m_BAUserInfo.m_Party[4][i].unit.UpdateData(new UNIT_DATA(recv.aParty_4_Unit[i]));
                    }

                    // The leader unit gets both unit and equipment data from this reply, unlike
                    // the party units.
                    m_BAUserInfo.m_BAUserLeaderUnit.UpdateData(new UNIT_DATA(recv.LeaderUnitData));
                    m_BAUserInfo.m_BAUserLeaderUnit.UpdateEquipData(new UNIT_ITEM_DATA(recv.LeaderUnitItemData));
                    m_BAUserInfo.strGuildName          = recv.szGuildName;

                    // Starts the sequence party 0, then 1, then 2, driven by
                    // RecvBattleArenaUserItemInfoRes.
                    SendUserItemInfoReq(recv.szUserName, 0);
                }
                break;
            default:
                CpDebug.Log("Failed - RecvBattleArenaRankListRes :: Call by QZ");
                break;
        }
    }

    /// <summary>
    /// Only party indices 0 to 2 are sent; 3 and up return without a packet.
    /// </summary>
    public static void SendUserItemInfoReq(string strName, byte byPartyIdx)
    {
        if (byPartyIdx < 0 || byPartyIdx >= 3)
            return;

        ARENA_USER_ITEM_INFO_REQ_C_TO_S send = new ARENA_USER_ITEM_INFO_REQ_C_TO_S(true);
        send.szUserName = strName;
        send.byPartyIdx = byPartyIdx;
        Net.Send(LINE.GAME, MSGT.BATTLEARENA, (ushort)BATTLEARENA_PROTOCOL.ARENA_USER_ITEM_INFO_REQ, send);
    }

    /// <summary>
    /// Applies six equipment entries to the reply's party and five soul stones to the shared soul
    /// scroll, which each of the three replies writes again. Party 0 requests party 1, party 1
    /// requests party 2, and party 2 opens the user info window, so the window appears only after
    /// all three replies succeed.
    /// </summary>
    public static void RecvBattleArenaUserItemInfoRes(ref ARENA_USER_ITEM_INFO_RES_S_TO_C recv)
    {
        CpDebug.Log("RecvBattleArenaUserItemInfoRes");

        switch ((NET_RESULT)recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                {
                    if (m_BAUserInfo == null)
                    {
                        CpDebug.Log("RecvBattleArenaUserItemInfoRes - Call by QZ ");
                        return;
                    }

                    if (recv.byPartyIdx < 0 || recv.byPartyIdx >= 3)
                        return;

                    m_BAUserInfo.strName = recv.szUserName;
                    for (int a = 0; a < 6; a++)
                        m_BAUserInfo.m_Party[recv.byPartyIdx][a].unit.UpdateEquipData(new UNIT_ITEM_DATA(recv.aUnitItemData[a]));

                    for (int a = 0; a < 5; a++)
                    {
                        // The item table row is looked up by the stone's wIdx and passed along
                        // with the raw item data.
                        CItemData pData = ItemTbl.GetData(recv.aSoulStone[a].wIdx);
                        m_BAUserInfo.m_SoulScroll.m_aEquip[a].UpdateItem(new ITEM_DATA(recv.aSoulStone[a]), pData);
                    }

                    if (recv.byPartyIdx == 0)
                    {
                        SendUserItemInfoReq(recv.szUserName, 1);
                    }
                    else if (recv.byPartyIdx == 1)
                    {
                        SendUserItemInfoReq(recv.szUserName, 2);
                    }
                    else
                    {
                        CpUI_BattleArena_UserInfo.Show(true, CpUI_BattleArena_UserInfo.eInfoType.RANK, -1);
                    }
                }
                break;
            default:
                CpDebug.Log("Failed - RecvBattleArenaRankListRes :: Call by QZ");
                break;
        }
    }

    /// <summary>
    /// Claims the arena reward; the reply arrives in RecvReceiveBattleArenaRewardRes.
    /// </summary>
    public static void SendReceiveBattleArenaRewardReq()
    {
        RECEIVE_BATTLE_ARENA_REWARD_REQ_C_TO_S send = new RECEIVE_BATTLE_ARENA_REWARD_REQ_C_TO_S(true);
        Net.Send(LINE.GAME, MSGT.BATTLEARENA, (ushort)BATTLEARENA_PROTOCOL.RECEIVE_BATTLE_ARENA_REWARD_REQ, send);
    }

    public static void RecvReceiveBattleArenaRewardRes(ref RECEIVE_BATTLE_ARENA_REWARD_RES_S_TO_C recv)
    {
        CpDebug.Log("AreaMap::RecvReceiveBattleArenaRewardRes" + recv.nResult.ToString());

        switch ((NET_RESULT)recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                {                
                    // Every reward slot is cleared first so nothing from an earlier reward
                    // remains. Then the first three are filled from aGacha and also added to the
                    // user before RewardSys shows them.
                    for (int i = 0; i < (int)ConstDef.eConstDef.MAX_REWARD_COUNT; ++i)
                        RewardSys.m_aReward[i].Init();

                    for (int i = 0; i < 3; ++i)
                    {
                        User.AddReward(new REWARD(recv.aGacha[i]));
                        RewardSys.m_aReward[i] = new REWARD(recv.aGacha[i]);
                    }

                    RewardSys.Begin(RewardSys.eType.Reward);
                    CpUI_TrayUserInfo.UpdateUI_UserInfo();
                }
                break;
            case NET_RESULT.RES_ALREADY_RECEIVED_REWARD:
                {
                    MsgBox.Open(eMsgBoxType.OneButton, " [Test] 이미 보상을 받음", "default", eCmd.CloseMsgBox);
                }
                break;
            default:
                {
                    MsgBox.Open(eMsgBoxType.Dev, " (RecvReceiveBattleArenaRewardRes)", "[BUG]", eCmd.CloseMsgBox);
                }
                break;
        }
    }

    /// <summary>
    /// The reply handler does nothing on success and only reports other results.
    /// </summary>
    public static void SendBattleArenaClassUpReq()
    {
        ARENA_CLASS_UP_REQ_C_TO_S send = new ARENA_CLASS_UP_REQ_C_TO_S(true);
        Net.Send(LINE.GAME, MSGT.BATTLEARENA, (ushort)BATTLEARENA_PROTOCOL.ARENA_CLASS_UP_REQ, send);
    }

    public static void RecvBattleArenaClassUpRes(ref ARENA_CLASS_UP_RES_S_TO_C recv)
    {
        switch ((NET_RESULT)recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                {
                }
                break;
            default:
                {
                    MsgBox.Open(eMsgBoxType.Dev, " (RecvBattleArenaClassUpRes) - " + recv.nResult.ToString(), "[BUG]", eCmd.CloseMsgBox);
                }
                break;
        }
    }

    /// <summary>
    /// Drops calls that come too soon after the previous one unless a message box is open.
    /// TimeSpan.Seconds is the whole-second part of the elapsed span, so 1.9 s gives 1 and is
    /// dropped, while 2.0 s passes. The time is recorded before the refresh checks, so a refused or
    /// pending refresh also resets it.
    /// </summary>
    public static void SendBattleArenaUserRankReq(byte byRefresh = 0)
    {
        if(!MsgBox.bShow && dtRefresh.Ticks != 0)
        {
            TimeSpan timeTemp = DateTime.Now - dtRefresh;
            if(timeTemp.Seconds <= 1)
            {
                return;
            }
        }
        dtRefresh = DateTime.Now;

        // A refresh (byRefresh 1) costs 1000 money. Below that a shortage message appears; with
        // enough money and no open box, it asks for confirmation through eCmd.BA_Refresh_MatchList
        // and returns. The request goes out only when a box is already showing.
        if(byRefresh == 1)
        {
            if (User.data.nMoney < 1000)
            {
                MsgBox.Open(eMsgBoxType.OneButton, KW.Get("HT_FRIEND_7_24"), KW.Get("STR_OK"), eCmd.CloseMsgBox);
                return;
            }

            if(!MsgBox.bShow)
            {
                string szCostMsg = String.Format(KW.Get("STR_MSG_BAREFRESH00"), 1000);
                MsgBox.Open(eMsgBoxType.TwoButton, szCostMsg, "default", eCmd.BA_Refresh_MatchList, eCmd.CloseMsgBox);
                return;
            }
        }

        // The connecting indicator is hidden at the end of RecvBattleArenaFindMatchItemRes.
        Connecting.Show(true);

        ARENA_USER_RANK_REQ_C_TO_S send = new ARENA_USER_RANK_REQ_C_TO_S(true);
        send.byRefresh = byRefresh;
        Net.Send(LINE.GAME, MSGT.BATTLEARENA, (ushort)BATTLEARENA_PROTOCOL.ARENA_USER_RANK_REQ, send);
    }

    /// <summary>
    /// Stores the rank, best rank and class, recomputes m_nPartyCnt from the new rank, then asks
    /// for the match opponents.
    /// </summary>
    public static void RecvBattleArenaUserRankRes(ref ARENA_USER_RANK_RES_S_TO_C recv)
    {       
        switch ((NET_RESULT)recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                {
                    User.BattleArenaData.nRanking = recv.nRank;
                    User.BattleArenaData.nMaxRanking = recv.nMaxRank;
                    User.data.byBattleArena_Class   = recv.byClass;
                    CalcBattleArenaPartyCnt();
                    SendBattleArenaFindMatchUnitReq();
                }
                break;
            default:
                CpDebug.Log("Failed - RecvBattleArenaUserRankRes :: Call by QZ");
                break;
        }
           
    }

    public static void SendBattleArenaFindMatchUnitReq()
    {
        ARENA_FIND_MATCH_UNIT_REQ_C_TO_S send = new ARENA_FIND_MATCH_UNIT_REQ_C_TO_S(true);
        Net.Send(LINE.GAME, MSGT.BATTLEARENA, (ushort)BATTLEARENA_PROTOCOL.ARENA_FIND_MATCH_UNIT_REQ, send);
    }

    /// <summary>
    /// Each reply carries one opponent. byState 0 marks the first packet and clears the old list, a
    /// positive nRank adds an opponent with five parties of six units, and byState 4 marks the last
    /// packet and starts equipment loading.
    /// </summary>
    public static void RecvBattleArenaFindMatchUnitRes(ref ARENA_FIND_MATCH_UNIT_RES_S_TO_C recv)
    {       
        switch ((NET_RESULT)recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                {                    
                    if (recv.byState == 0)
                        m_aEnemy.Clear();

                    if (recv.nRank > 0)
                    {
                        CBAUserInfo TempInfo = new CBAUserInfo();
                        TempInfo.nRank = recv.nRank;
                        TempInfo.strName = recv.szName;
                        TempInfo.nLv = recv.wUserLv;

                        // Leader indices are used directly as slot indices within each party.
                        TempInfo.m_Party[0][recv.byLeaderIdx_0].bLeader = true;
                        TempInfo.m_Party[1][recv.byLeaderIdx_1].bLeader = true;
                        TempInfo.m_Party[2][recv.byLeaderIdx_2].bLeader = true;
                        TempInfo.m_Party[3][recv.byLeaderIdx_3].bLeader = true;
                        TempInfo.m_Party[4][recv.byLeaderIdx_4].bLeader = true;

                        for (int i = 0; i < 6; i++)
                        {
                            TempInfo.m_Party[0][i].unit.UpdateData(new UNIT_DATA(recv.aParty_0_Unit[i]));
                        }

                        for (int i = 0; i < 6; i++)
                        {
                            TempInfo.m_Party[1][i].unit.UpdateData(new UNIT_DATA(recv.aParty_1_Unit[i]));
                        }

                        for (int i = 0; i < 6; i++)
                        {
                            TempInfo.m_Party[2][i].unit.UpdateData(new UNIT_DATA(recv.aParty_2_Unit[i]));
                        }

                        for (int i = 0; i < 6; i++)
                        {
                            TempInfo.m_Party[3][i].unit.UpdateData(new UNIT_DATA(recv.aParty_3_Unit[i]));
                        }

                        for (int i = 0; i < 6; i++)
                        {
                            TempInfo.m_Party[4][i].unit.UpdateData(new UNIT_DATA(recv.aParty_4_Unit[i]));
                        }

                        m_aEnemy.Add(TempInfo);
                    }

                    // Primes the pipeline with three requests for enemy 0, parties 0 to 2;
                    // afterwards m_byPacketIdx_Party is 3, one past the last party sent.
                    if (recv.byState == 4)
                    {
                        m_byPacketIdx_Enemy = 0;
                        m_byPacketIdx_Party = 0;
                        for (byte i = 0; i < 3; i++)
                        {
                            SendBattleArenaFindMatchItemReq(m_byPacketIdx_Enemy, m_byPacketIdx_Party);
                            m_byPacketIdx_Party++;
                        }
                    }
                }
                break;
            default:
                CpDebug.Log("Failed - RecvBattleArenaUserRankRes :: Call by QZ");
                break;
        }
    }

    public static void SendBattleArenaFindMatchItemReq(byte byEnemyIdx, byte byPartyIdx)
    {
        if (byEnemyIdx < 0 || byEnemyIdx >= MAX_TARGETCNT)
            return;

        if (byPartyIdx < 0 || byPartyIdx >= MAX_PARTYCNT)
            return;

        ARENA_FIND_MATCH_ITEM_REQ_C_TO_S send = new ARENA_FIND_MATCH_ITEM_REQ_C_TO_S(true);
        send.byEnemyIdx = byEnemyIdx;
        send.byPartyIdx = byPartyIdx;
        Net.Send(LINE.GAME, MSGT.BATTLEARENA, (ushort)BATTLEARENA_PROTOCOL.ARENA_FIND_MATCH_ITEM_REQ, send);
    }

    /// <summary>
    /// Finds the opponent by name and writes six equipment entries into the reply's party and five
    /// soul stones into its scroll. A name not in m_aEnemy updates nothing, but the request
    /// sequence still continues.
    /// </summary>
    public static void RecvBattleArenaFindMatchItemRes(ref ARENA_FIND_MATCH_ITEM_RES_S_TO_C recv)
    {
        switch ((NET_RESULT)recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                {
                    bool bFound = false;
                    for (int i = 0; i < m_aEnemy.Count; i++)
                    {
                        if (m_aEnemy[i].strName == recv.szName)
                        {
                            for (int j = 0; j < 6; j++)
                            {
                                m_aEnemy[i].m_Party[recv.byPartyIdx][j].unit.UpdateEquipData(new UNIT_ITEM_DATA(recv.aEquip[j]));
                            }

                            for (int j = 0; j < 5; j++)
                            {
                                CItemData pData = ItemTbl.GetData(recv.aSoulStone[j].wIdx);
                                m_aEnemy[i].m_SoulScroll.m_aEquip[j].UpdateItem(new ITEM_DATA(recv.aSoulStone[j]), pData);
                            }

                            bFound = true;
                        }

                        if (bFound == true)
                            break;
                    }

                    // Continues the pipeline only when this reply answers the last request sent,
                    // that is enemy m_byPacketIdx_Enemy and party m_byPacketIdx_Party - 1.
                    for (int b = 0; b < (int)ConstDef.eConstDef.BATTLE_ARENA_MAX_ENEMY_CNT; b++)
                    {
                        if (recv.byEnemyIdx == m_byPacketIdx_Enemy && recv.byPartyIdx == m_byPacketIdx_Party - 1)
                        {
                            // Sends the next three requests and moves to the next enemy after
                            // party 4. From the first batch, reply (0,2) with the party cursor at
                            // 3 sends (0,3) and (0,4), then rolls over and sends (1,0), leaving
                            // the cursor at enemy 1, party 1, so reply (1,0) triggers the next
                            // batch. Requests past MAX_TARGETCNT or MAX_PARTYCNT are dropped by
                            // the sender.
                            for (byte j = 0; j < 3; j++)
                            {
                                if (m_byPacketIdx_Party > 4)
                                {
                                    m_byPacketIdx_Enemy++;
                                    m_byPacketIdx_Party = 0;
                                }

                                SendBattleArenaFindMatchItemReq(m_byPacketIdx_Enemy, m_byPacketIdx_Party);
                                m_byPacketIdx_Party++;
                            }
                            break;
                        }
                        else
                        {
                            // The reply for the last enemy's last party ends loading. It issues
                            // the type 2 count update and then opens the arena UI: through a
                            // change to the lobby scene when in battle, directly otherwise, or not
                            // at all if it is already showing.
                            if (recv.byEnemyIdx == (int)ConstDef.eConstDef.BATTLE_ARENA_MAX_ENEMY_CNT - 1
                                && recv.byPartyIdx == (int)ConstDef.eConstDef.BATTLE_ARENA_MAX_PARTY_CNT - 1)
                            {
                                SendBattleArenaCountUpdateReq(2);
                                
                                if (UIMgr.CurUIState == eUI.BattleArena)
                                    break;
                                 
                                if (UIMgr.CurUIState == eUI.Battle)
                                {
                                    SceneMgr.ChangeScene(eScene.Lobby, eUI.BattleArena);
                                }
                                else
                                {
                                    UIMgr.Show(eUI.BattleArena, 0, true, 0);
                                }
                                break;
                            }
                        }                        
                    }
                }
                break;
            default:
                CpDebug.Log("Failed - RecvBattleArenaUserRankRes :: Call by QZ");
                break;
        }

        // Runs after every reply, success or failure.
        Connecting.Show(false);
    }

    /// <summary>
    /// Plays the class-change effects once per change by comparing the displayed class byArenaClass
    /// with the stored class. A displayed value of 0 is replaced by CNT, the value past the last
    /// class.
    /// </summary>
    public static void  ArenaClassUp()
    {
        if (User.data.byBattleArena_Class == User.BattleArenaData.byArenaClass)
            return;

        if (User.BattleArenaData.byArenaClass == 0)
            User.BattleArenaData.byArenaClass = (byte)eBA_Class.CNT;


        // ClassUp 눈에 보이는 효과들
        byte byMaxClass = (byte)BattleArena.GetArenaClass(User.BattleArenaData.nMaxRanking);
        byte byOldClass = (byte)BattleArena.GetArenaClass(User.BattleArenaData.nOldRanking);

        // Effects play only when the class for the best rank or for the previous rank is
        // numerically lower than the displayed one; otherwise only the stored class is updated.
        if (byMaxClass < User.BattleArenaData.byArenaClass ||
           byOldClass < User.BattleArenaData.byArenaClass)
        {
            // Class 갱신 - Before
            GameObject pEffectObj = ResourceMgr.Instantiate("Effect", "UI_BattleInfo_RankUp_Before", eLoadType.AssetBundle);
            CpUI_BattleArena_Efx pClassUp = pEffectObj.GetComponent<CpUI_BattleArena_Efx>();
            if (pClassUp != null)
            {
                // Parented to the normal UI root at z -100 with unit scale.
                pClassUp.transform.parent = UIMgr.UINormal.transform;
                pClassUp.transform.localPosition = new Vector3(0, 0, -100);
                pClassUp.transform.localScale = Vector3.one;
                // The first effect shows the displayed class. The second, below, shows the new
                // class and passes 2.35f to CpTweenCmd.Active, unlike the first.
                pClassUp.Play_ClassUp((eBA_Class)User.BattleArenaData.byArenaClass, false, 0, true);

                CpTweenCmd.Active(UIMgr.UINormal, pClassUp.gameObject, true);

                // Registered with CpGarbageEfx under the BattleArena type.
                CpGarbageEfx.Add(pClassUp.gameObject, CpGarbageEfx.eType.BattleArena);
            }
            SoundMgr.PlayUIEffectSound("RankUp_1");

            Package.m_bStandby = true;
            // Class 갱신 - After
            GameObject pEffectObj2 = ResourceMgr.Instantiate("Effect", "UI_BattleInfo_RankUp_After", eLoadType.AssetBundle);
            CpUI_BattleArena_Efx pClassUp2 = pEffectObj2.GetComponent<CpUI_BattleArena_Efx>();
            if (pClassUp2 != null)
            {
                pClassUp2.transform.parent = UIMgr.UINormal.transform;
                pClassUp2.transform.localPosition = new Vector3(0, 0, -100);
                pClassUp2.transform.localScale = Vector3.one;
                pClassUp2.Play_ClassUp((eBA_Class)User.data.byBattleArena_Class, true, 0);

                CpTweenCmd.Active(UIMgr.UINormal, pClassUp2.gameObject, true, 2.35f);

                CpGarbageEfx.Add(pClassUp2.gameObject, CpGarbageEfx.eType.BattleArena);
            }
            SoundMgr.PlayUIEffectSound("RankUp_2");
        }

        // Records the new class, so later calls return early until the class changes again.
        User.BattleArenaData.byArenaClass = (byte)User.data.byBattleArena_Class;
    }

    /// <summary>
    /// Steps testType by one enum value and plays the same two effects as ArenaClassUp, old value
    /// first. bUp moves toward lower values and the other direction toward higher ones. The clamps
    /// to GRADE_CHALLENGER_1 or GRADE_BRONZE_2 apply before the step, and eOldType takes the
    /// clamped value.
    /// </summary>
    public static void  ArenaClassUp_Test(bool bUp)
    {
        eBA_Class eOldType = testType;

        if(bUp)
        {
            if (testType <= eBA_Class.GRADE_CHALLENGER_1)
                testType = eBA_Class.GRADE_CHALLENGER_1;

            eOldType = testType;
            testType =  testType - 1;
        }            
        else
        {
            if (testType >= eBA_Class.GRADE_BRONZE_3)
                testType = eBA_Class.GRADE_BRONZE_2;

            eOldType = testType;
            testType =  testType + 1;
        }

        GameObject pEffectObj = ResourceMgr.Instantiate("Effect", "UI_BattleInfo_RankUp_Before", eLoadType.AssetBundle);
        CpUI_BattleArena_Efx pClassUp = pEffectObj.GetComponent<CpUI_BattleArena_Efx>();
        if (pClassUp != null)
        {
            pClassUp.transform.parent = UIMgr.UINormal.transform;
            pClassUp.transform.localPosition = new Vector3(0, 0, -100);
            pClassUp.transform.localScale = Vector3.one;
            pClassUp.Play_ClassUp(eOldType, false, 0, true);

            CpTweenCmd.Active(UIMgr.UINormal, pClassUp.gameObject, true);

            CpGarbageEfx.Add(pClassUp.gameObject, CpGarbageEfx.eType.BattleArena);
        }
        SoundMgr.PlayUIEffectSound("RankUp_1");

        Package.m_bStandby = true;
        // Class 갱신 - After
        GameObject pEffectObj2 = ResourceMgr.Instantiate("Effect", "UI_BattleInfo_RankUp_After", eLoadType.AssetBundle);
        CpUI_BattleArena_Efx pClassUp2 = pEffectObj2.GetComponent<CpUI_BattleArena_Efx>();
        if (pClassUp2 != null)
        {
            pClassUp2.transform.parent = UIMgr.UINormal.transform;
            pClassUp2.transform.localPosition = new Vector3(0, 0, -100);
            pClassUp2.transform.localScale = Vector3.one;
            pClassUp2.Play_ClassUp(testType, true, 0);

            CpTweenCmd.Active(UIMgr.UINormal, pClassUp2.gameObject, true, 2.35f);

            CpGarbageEfx.Add(pClassUp2.gameObject, CpGarbageEfx.eType.BattleArena);
        }
        SoundMgr.PlayUIEffectSound("RankUp_2");
    }

    /// <summary>
    /// Returns true when the action is blocked. Cooltime is true while m_tCoolTime is still ahead
    /// of the local clock, e.g. 160 at 150; Remain is true when no battles are left; the default
    /// checks both, Cooltime first; ServerTime always returns false.
    /// </summary>
    public static bool  Check_InitBtn(eInitType type = eInitType.CNT)
    {
        bool bRtn = false;
        switch(type)
        {
            case eInitType.Cooltime:
                if (m_tCoolTime - (long)Time.realtimeSinceStartup > 0)
                    bRtn = true;
                else 
                    bRtn = false;
                break;
            case eInitType.Remain:
                if (User.data.byBattleArenaCnt <= 0)
                    bRtn = true;
                else
                    bRtn = false;
                break;
            case eInitType.ServerTime:
                break;
            default:
                bRtn = Check_InitBtn(eInitType.Cooltime);
                if (bRtn)
                    return bRtn;
                bRtn = Check_InitBtn(eInitType.Remain);
                break;
        }
        return bRtn;
    }

    /// <summary>
    /// Maps a class to its icon by table row (class - 1), so class 3 reads row 2. An index below 0
    /// or above the row count uses row 21 instead, and a missing row yields the empty string.
    /// </summary>
    public static string    GetArenaClassSpriteName( eBA_Class eClass )
    {
        string strName = string.Empty;
        int nIndex = (int)eClass - 1;
        if (nIndex < 0 || nIndex >= BArenaTbl.GetCount() + 1)
        {
            CBArenaData _Data = BArenaTbl.GetData(21);

            if (_Data != null)
                return _Data.Icon;
            else
                return strName;
        }

        CBArenaData pData = BArenaTbl.GetData(nIndex);
        if (pData != null)
            strName = pData.Icon;

        return strName;
    }

    /// <summary>
    /// Rank 0 uses the stored class when it lies in GRADE_CHALLENGER_1..CNT-1. Otherwise it takes a
    /// default from cleared stages: Stage2009 gives GRADE_BRONZE_1, else Stage1009 gives
    /// GRADE_BRONZE_2, else GRADE_BRONZE_3. A non-zero rank returns CNT when no row matches.
    /// </summary>
    public static eBA_Class GetArenaClass(int nRank)
    {
        eBA_Class eClass = eBA_Class.CNT;

        if (nRank == 0)
        {
            eClass = (eBA_Class)User.data.byBattleArena_Class;
            if (eClass < eBA_Class.GRADE_CHALLENGER_1 || eClass >= eBA_Class.CNT)
            {
                if (Stage.CheckStageClear("Stage2009"))
                    return eBA_Class.GRADE_BRONZE_1;
                if (Stage.CheckStageClear("Stage1009"))
                    return eBA_Class.GRADE_BRONZE_2;
                return eBA_Class.GRADE_BRONZE_3;
            }
            return eClass;
        }

        int nCnt = BArenaTbl.GetCount();
        for (int i = 0; i < nCnt; ++i)
        {
            CBArenaData pData = BArenaTbl.GetData(i);
            if (pData == null)
                continue;


            // A row matches when the rank falls inside its inclusive start..end range and its
            // nType equals the game server's world ID.
            if ( (nRank >= pData.nStart_Rank && nRank <= pData.nEnd_Rank)
                 && pData.nType == Net.m_GameServer.byWorldID )
            {
                // 나누기 수치 == nAreaCnt
                int nShowValue = pData.nIdx % 22;
                if (nShowValue == 0)
                    nShowValue = 22;

                eClass = (eBA_Class)nShowValue;
                break;
            }
        }

        return eClass;
    }

    /// <summary>
    /// Same row mapping as GetArenaClassSpriteName, returning the name in the current language. An
    /// out-of-range class uses row 21 when it exists; a missing row logs and returns 'NotData'.
    /// </summary>
    public static string     GetArenaClassString(eBA_Class eClass)
    {
        int nIndex = (int)eClass - 1;
        if (nIndex < 0 || nIndex >= BArenaTbl.GetCount()+1)
        {
            CBArenaData _Data = BArenaTbl.GetData(21);
            if (_Data != null)
            {
                return _Data.Name[(int)Main.m_eLanguage];
            }
        }

        CBArenaData pData = BArenaTbl.GetData(nIndex);
        if (pData == null)
        {
            CpDebug.Log("Failed Arena Class Load - Call by QZ");
            return "NotData";
        }

        return pData.Name[(int)Main.m_eLanguage];
    }

    /// <summary>
    /// Refuses with a popup when no season reward is pending (state 0) or there is no ranking from
    /// last season (below 1). It also refuses during the calculation window from
    /// CheckCalculateTime, where it opens no second box if one is showing.
    /// </summary>
    public static void SendBattleArenaSeasonGiftReq()
    {
        if(User.BattleArenaData.bySeasonRewardState == 0)
        {
            MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_SEASON_POPUP00"), "default", eCmd.CloseMsgBox);
            return;
        }
        else if (User.BattleArenaData.nSeasonOldRanking < 1)
        {
            MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_SEASON_POPUP02"), "default", eCmd.CloseMsgBox);
            return;
        }

        if (CheckCalculateTime())
        {
            if(!MsgBox.bShow)
                MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_CHECK000"), "default", eCmd.CloseMsgBox);
            return;
        }

        ARENA_BATTLE_SEASON_GIFT_REQ_C_TO_S send = new ARENA_BATTLE_SEASON_GIFT_REQ_C_TO_S(true);
        Net.Send(LINE.GAME, MSGT.BATTLEARENA, (ushort)BATTLEARENA_PROTOCOL.ARENA_BATTLE_SEASON_GIFT_REQ, send);
    }

    /// <summary>
    /// On success clears the pending state and shows the reward for the previous rank. Gift rows
    /// are looked up with rank - 1, so rank 1 reads entry 0. Results other than the three listed do
    /// nothing.
    /// </summary>
    public static void RecvBattleArenaSeasonGiftRes(ref ARENA_BATTLE_SEASON_GIFT_RES_S_TO_C recv)
    {
        switch ((NET_RESULT)recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                User.BattleArenaData.bySeasonRewardState = 0;
                CpUI_BattleArena.UpdateUI();
                CBArenaGiftData tRewardGiftData = BArenaGiftTbl.GetDataByRank(User.BattleArenaData.nSeasonOldRanking - 1);
                MsgBox.Open(eMsgBoxType.BattleArenaSeasonReward, tRewardGiftData.strSeasonRewardCode, "default", eCmd.Event_ProcTutorial, eCmd.CloseMsgBox);

                break;
            case NET_RESULT.RES_CALCULATE_BATTLE_ARENA_SEASON:
                MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_CHECK000"), "default", eCmd.CloseMsgBox);
                break;
            case NET_RESULT.RES_FAILED:
                CpDebug.Log("Bug.RecvBattleArenaSeasonGiftRes()");
                break;
        }
    }

    /// <summary>
    /// Keeps entries with a positive level and stores them reversed, so received A, B, C become C,
    /// B, A. An empty array stops the loop at once; otherwise up to BATTLE_ARENA_LIST_MAX_CNT
    /// entries are read.
    /// </summary>
    public static void RecvBattleArenaSeasonRankListRes(ref ARENA_BATTLE_SEASON_RANK_RES_S_TO_C recv)
    {
        switch ((NET_RESULT)recv.nResult)
        {
            case NET_RESULT.RES_SUCCESS:
                {
                    m_aSeasonRankData.Clear();
                    List<BATTLE_ARENA_SEASON_RANK_LIST_DATA> aTempRankData = new List<BATTLE_ARENA_SEASON_RANK_LIST_DATA>();
                    for (int i = 0; i < (int)ConstDef.eConstDef.BATTLE_ARENA_LIST_MAX_CNT; i++)
                    {
                        if(recv.aSeasonRankData.Length <= 0)
                        {
                            break;
                        }

                        if (recv.aSeasonRankData[i].nLv <= 0)
                            continue;

                        BATTLE_ARENA_SEASON_RANK_LIST_DATA RankData = new BATTLE_ARENA_SEASON_RANK_LIST_DATA(recv.aSeasonRankData[i]);
                        aTempRankData.Add(RankData);
                    }
                    for (int i = 0; i < aTempRankData.Count; i++ )
                    {
                        m_aSeasonRankData.Add(aTempRankData[aTempRankData.Count - 1 - i]);
                    }
                    CpUI_BattleArena_Rank.Show(true, CpUI_BattleArena_Rank.eUIState.SeasonRank);
                }
                break;
            default:
                CpDebug.Log("Failed - RecvBattleArenaSeasonRankListRes :: Call by QZ");
                break;
        }
    }

    /// <summary>
    /// Builds the server time as the Unix epoch shifted by nine hours plus m_tCurServerTime
    /// seconds, and returns true for hours 0 and 1 of that clock. An hour of 1 returns true and 2
    /// returns false.
    /// </summary>
    public static bool   CheckCalculateTime()
    {
        int nStartTime = 0;
        int nEndTime = 2;

        DateTime dtTime = new DateTime(1970, 1, 1, 9, 0, 0);
        dtTime = dtTime.AddSeconds(User.m_tCurServerTime);
        int nCurrentTime = dtTime.Hour;

        if (nStartTime <= nCurrentTime && nCurrentTime < nEndTime)
            return true;

        return false;
    }
}
