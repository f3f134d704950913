/*
 * Holds the signed-in player's client-side state as static members of one class and keeps it in
 * step with server responses. Init builds fixed-size slot lists for every inventory kind, the soul
 * scroll and party arrays, the quest buckets and an area/stage tree from the area and stage
 * tables. It must run before any Recv handler or inventory helper, because those write into the
 * slots Init made and never grow the lists. Each Recv method copies one response struct into the
 * matching fields and, where the matching screen is open, asks it to redraw. Inventory helpers
 * treat a slot whose Serial is 0 as empty, fill the first free one, and search by serial, table
 * row or code; the remaining methods derive achievement progress, VIP benefit sums and
 * remaining-time strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using NETWORK;
using NETWORK.Protocol;
using LitJson;

public class User
{
    /// <summary>
    /// Network state; both this initializer and Init set it to eNetState.CNT.
    /// </summary>
    public static eNetState m_NetState = eNetState.CNT;
    /// <summary>
    /// Server, chat server, battle server and chat channel indices all start at 0; no method in
    /// this class writes them afterwards.
    /// </summary>
    public static ushort wServerIdx = 0;
    public static ushort wChatServerIdx = 0;
    public static ushort wBattleServerIdx = 0;
    public static ushort wChatChannel = 0;
    public static string strLogInIp = string.Empty;

    private static bool bQuadRupleCheck = false;         //4배 이용권 활성화 체크
    private static float fQuadRupleTime = 0;
    private static float fQuadRupleTerm = 1.0f;

    /// <summary>
    /// Key formed by appending Channel.m_nRecentChannel to ID, so stored preferences differ per
    /// account and per recent channel; with ID still null, C# concatenation treats it as an empty
    /// string and only the channel part remains.
    /// </summary>
    public static string PlayerPrefsID
    {
        get { return ID + Channel.m_nRecentChannel; }
    }

    public static string ID;                        // 유저 이메일 주소
    public static string Password;                      // 유저의 비밀번호
    public static string SessionToken;                  // 유저의세션토큰

    public static List<SERVER_DATA> ServerInfo;            // 서버 정보
    public static USER_DATA         data;                   // 유저 정보


    public static OPTION_INFO            option;             // 옵션 정보
    public static BATTLE_ARENA_DATA      BattleArenaData;    // Battle Arena
    /// <summary>
    /// Always two entries after Init; RecvRaidData writes only indices 0 and 1 and returns early
    /// for any other type.
    /// </summary>
    public static RAID_DATA[]            aRaid;              // 0: Single Raid 1: 코보 레이드
    public static KINGDOM_WAR_DATA       KingdomWar;         // 왕국전 정보
    public static ENDLESS_DUNGEON_DATA   EndlessDungeon;     // 무한던전 정보

    /// <summary>
    /// Kept private so access goes through the unit helpers below. Init fixes its length at
    /// eInven.Unit, but FindEmptyUnitSlot and GetEmptyUnitSlotCnt consider only the first
    /// data.byUnitSlotCnt entries usable.
    /// </summary>
    private static List<CUnitInfo>       m_aUnit;            // 인벤토리 영웅
    /// <summary>
    /// Pet slots, built and used the same way as m_aUnit but bounded by eInven.Pet and
    /// data.byPetSlotCnt.
    /// </summary>
    private static List<CUnitInfo>       m_aPet;             // 인벤토리 펫

    /// <summary>
    /// Fixed-length slot list: each entry is a pre-made CItem and one whose m_Data.Serial is 0
    /// counts as empty. Sorting reorders the slot objects in place, so a slot index is not stable
    /// across a sort.
    /// </summary>
    public static List<CItem>            Item;               // 인벤토리 아이템
    public static List<CCard>            Card;               // 인벤토리 카드
    public static List<CItem>            Essence;            // 인벤토리 에센스
    public static List<CItem>            Piece;              // 인벤토리 조각
    public static List<CItem>            Medal;              // 인벤토리 메달
    public static List<CItem>            SoulStone;          // 인벤토리 영혼석

    public static List<WANTED_DATA> Wanted;             // 수배 정보

    public static CSoulScroll[]          aSoulScroll;        // 영혼석 장착 정보

    /// <summary>
    /// Indexed by (int)eParty; each CPartyInfo is further indexed by area and slot position, as
    /// RecvPartyInfo does with aParty[party][area][slot].
    /// </summary>
    public static CPartyInfo[]           aParty;             // 메인, 무던, BA, 왕국전, 레이드
    public static string                 PartyFriendID;      // 메인-레이드 파티에 강제 등록된 친구
    public static CUnitInfo              PartyFriendUnit;    // 메인-레이드 파티에 등록된 친구 유닛

    /// <summary>
    /// One list per eQuestType; RecvQuestInfo files each quest under the eType of its table row.
    /// </summary>
    public static List<CQuest>[]         QuestInfo;          // 퀘스트 정보

    public static List<CFriend>          FriendList;         // 친구 리스트
    public static List<CFriend>          FriendInviteList;   // 대기중인 친구 리스트
    public static List<CFriend>          FriendAcceptList;   // 수락대기중인 친구 리스트
    public static List<CFriend>          ExplorerList;       // 추가 가능한 탐색자 리스트

    public static List<CBattleRoomData>  BattleRoomList;     // Battle Result 리스트
    public static List<CGift>            GiftList;           // 선물 수령 리스트
    /// <summary>
    /// Gifts built on the client by Create_DummyGift rather than received from the server; they are
    /// appended into GiftList afterwards.
    /// </summary>
    public static List<CGift>            GiftDummyList;      // 선물 수령 리스트
    public static List<CNote>            NoteList;           // 공지 리스트

    /// <summary>
    /// One CArea per row of AreaTbl.Data, each holding the CStage objects for its stage codes;
    /// RecvStageInfo and RecvAddStage find stages here by table index.
    /// </summary>
    public static List<CArea>            aArea;                  // Area
    public static CArea                  CurArea;                // 현재 Area

    public static float                  fRaidState;             // 0: 고보 레이드 상태 1: 고보 레이드 상태
    
    public static REFRESH_STORE_INFO     m_RefeshStore;
    
    /// <summary>
    /// One timestamp per eEventCode value, replaced entry by entry in RecvPeriodGoodsInfo.
    /// </summary>
    public static long[]                 m_aPeriodTime;

    public static bool                   bAutoSkill;             // 오토 스킬 사용 여부
    public static bool                   bAutoReplay;            // 오토 재전투 사용 여부

    /// <summary>
    /// Init resets this to 0; no other method in this class writes it.
    /// </summary>
    public static byte                   byFast;

    public static float                  fLastCheckTimeSp;
    public static float                  fLastCheckTimeAp;

    public static string m_szOrderIdForTestReceipt;
    public static string m_chNationCode;

    /// <summary>
    /// Constructed when the class loads rather than in Init, so calling Init again does not reset
    /// it.
    /// </summary>
    public static PAY_DATA PayData = new PAY_DATA(true);

    /// <summary>
    /// Reconnect snapshot: ReConnect_Save fills these fields and sets the flag, ReConnect_Load
    /// copies them back into ID and data and clears it.
    /// </summary>
    public static bool m_bReConnect = false;
    public static string m_szID_ReConnect = string.Empty;
    public static ulong m_nSessionKey_ReConnect = 0;
    public static byte m_byDID_ReConnect = 0;
    public static int m_nID_Fenvirio_ReConnect = 0;

    /// <summary>
    /// Starts at 1; ReConnect_Save sets it to 0, and nothing here sets it back.
    /// </summary>
    public static byte m_byLogin = 1;

    /// <summary>
    /// RecvUserInfo records the first two together, pairing a server timestamp with the client's
    /// whole-second realtimeSinceStartup at the same moment. m_tCurServerTime is set by
    /// ServerTimeRes and RecvUserHeroSummonData and is the base QuadRupleEndTimer_Desc subtracts
    /// from.
    /// </summary>
    public static long m_tLoginServerTime = 0;
    public static long m_tLoginClientTime = 0;
    public static long m_tCurServerTime   = 0;
    
    /// <summary>
    /// Rebuilds the container members from scratch with fresh objects; any references to the old
    /// lists held elsewhere keep pointing at the old objects. It does not touch ID, option,
    /// BattleArenaData, KingdomWar, EndlessDungeon or the reconnect fields. Calling a Recv handler
    /// or inventory helper before Init would dereference null lists.
    /// </summary>
    public static void Init()
    {
        m_NetState = eNetState.CNT;

        ServerInfo = new List<SERVER_DATA>();

        // Player Data
        data = new USER_DATA( true );

        // Two raid records, matching the 0..1 range RecvRaidData accepts.
        aRaid = new RAID_DATA[ 2 ];
        for (int i = 0; i < 2; ++i)
        {
            aRaid[i] = new RAID_DATA();
        }

        // Inventory: Unit
        m_aUnit = new List<CUnitInfo>();
        // Pre-fills eInven.Unit empty CUnitInfo objects. The add helpers only overwrite existing
        // slots and never append, so this count is a hard ceiling on how many units can be held.
        for( int i = 0; i < (int)eInven.Unit; ++i )
        {
            CUnitInfo unit = new CUnitInfo();
            m_aUnit.Add( unit );
        }

        // Inventory: Pet
        m_aPet = new List<CUnitInfo>();
        // Pet slots are pre-filled the same way, eInven.Pet of them.
        for (int i = 0; i < (int)eInven.Pet; ++i)
        {
            CUnitInfo pet = new CUnitInfo();
            m_aPet.Add(pet);
        }
        
        // Inventory: Item
        Item = new List<CItem>();
        // Item slots; every later AddItem writes into one of these objects instead of adding a new
        // one.
        for( int i = 0; i < (int)eInven.Item; ++i )
        {
            CItem item = new CItem();
            Item.Add( item );
        }

        // Inventory: Card
        Card = new List<CCard>();
        // Card slots, pre-filled so AddCard can Init and refill an existing CCard.
        for( int i = 0; i < (int)eInven.Card; ++i )
        {
            CCard tmpCard = new CCard();
            Card.Add( tmpCard );
        }
        
        // Inventory: Essence
        Essence = new List<CItem>();
        // Essence, piece, medal and soul stone lists below follow the same pre-fill pattern with
        // their own eInven counts.
        for( int i = 0; i < (int)eInven.Essence; ++i )
        {
            CItem item = new CItem();
            Essence.Add( item );
        }
        
        // Inventory: Piece
        Piece = new List<CItem>();
        for( int i = 0; i < (int)eInven.Piece; ++i )
        {
            CItem item = new CItem();
            Piece.Add( item );
        }

        // Inventory: Medal
        Medal = new List<CItem>();
        for( int i = 0; i < (int)eInven.Medal; ++i )
        {
            CItem item = new CItem();
            Medal.Add( item );
        }

        // Inventory: SoulStone
        SoulStone = new List<CItem>();
        for( int i = 0; i < (int)eInven.SoulStone; ++i )
        {
            CItem item = new CItem();
            SoulStone.Add( item );
        }

        // Soul Scroll
        aSoulScroll = new CSoulScroll[ (int)eSoulScroll.CNT ];
        // One CSoulScroll per eSoulScroll value; RecvSoulScrollData later overwrites each m_Data
        // in this same index order.
        for( int i = 0; i < (int)eSoulScroll.CNT; ++i )
        {
            aSoulScroll[ i ] = new CSoulScroll();
        }
        
        // One CPartyInfo per eParty value, all created before any of them is stamped with its
        // kind.
        aParty = new CPartyInfo[ (int)eParty.CNT ];
        for (int i = 0; i < (int)eParty.CNT; ++i)
        {
            aParty[i] = new CPartyInfo();
        }

        // Stamps each of the five listed parties with its own eParty value; an entry for any other
        // eParty value below CNT would keep its default.
        aParty[ (int)eParty.Normal ].m_eParty        = eParty.Normal;
        aParty[ (int)eParty.EndlessDungeon ].m_eParty = eParty.EndlessDungeon;
        aParty[ (int)eParty.BattleArena ].m_eParty   = eParty.BattleArena;
        aParty[ (int)eParty.GuildWar ].m_eParty      = eParty.GuildWar;
        aParty[ (int)eParty.Raid ].m_eParty          = eParty.Raid;
        
        // Starts as an empty CUnitInfo rather than null.
        PartyFriendUnit = new CUnitInfo();

        // Quest Info
        QuestInfo = new List<CQuest>[(int)eQuestType.CNT];
        // One empty list per quest type, so RecvQuestInfo can add without checking for null.
        for (int i = 0; i < (int)eQuestType.CNT; ++i)
        {
            QuestInfo[i] = new List<CQuest>();
        }

        // 지인 리스트
        FriendList       = new List<CFriend>();
        FriendInviteList = new List<CFriend>();
        FriendAcceptList = new List<CFriend>();
        ExplorerList     = new List<CFriend>();

        // 배틀 리스트
        BattleRoomList = new List<CBattleRoomData>();
        
        // Note, Gift List
        GiftList       = new List<CGift>();
        NoteList       = new List<CNote>();
        GiftDummyList  = new List<CGift>();
        
        // Stage
        aArea = new List<CArea>();
        // Builds the area/stage tree by walking AreaTbl.Data with its enumerator, so areas land in
        // aArea in whatever order the dictionary enumerates, not sorted by code.
        Dictionary<string, CAreaData>.Enumerator iter = AreaTbl.Data.GetEnumerator();
        while( iter.MoveNext() )
        {
            CArea newArea = new CArea();
            newArea.tbl = iter.Current.Value;
            newArea.code = newArea.tbl.Code;

            // Reads up to Defines.MAX_STEP stage codes per area. An empty code, or one whose
            // length differs from Def.CODE_LENGTH, ends the scan for that area and later codes are
            // ignored; a well-formed code with no StageTbl row is only skipped and scanning
            // continues. Example: codes A, X (right length, no row), C, empty give stages A and C.
            for( int i = 0; i < (int)Defines.MAX_STEP; ++i )
            {
                if( newArea.tbl.StageCode[ i ] == string.Empty )
                    break;

                if( newArea.tbl.StageCode[ i ].Length != Def.CODE_LENGTH )
                    break;

                CStageData stageData = StageTbl.GetData( newArea.tbl.StageCode[ i ] );
                if( stageData == null )
                {
                    continue;
                }

                CStage newStage = new CStage();
                newStage.tbl = stageData;
                newStage.code = stageData.Code;
                newArea.aStage.Add( newStage );
            }

            // The area is added even when none of its codes produced a stage.
            aArea.Add( newArea );
        }

        // 수배
        Wanted = new List<WANTED_DATA>();

        // 상점 정보
        m_RefeshStore = new REFRESH_STORE_INFO( true );
        

        // All period timestamps start at 0 until RecvPeriodGoodsInfo arrives.
        m_aPeriodTime = new long[(int)eEventCode.CNT];
        // Raid state, auto-skill, auto-replay and speed flags return to their defaults on every
        // Init.
        fRaidState = 0.0f;
        bAutoSkill = false;
        bAutoReplay = false;
        byFast = 0;
    }

    /// <summary>
    /// Raises data.byLevel one step per loop iteration as far as data.nExp allows and reports
    /// whether it changed. Each step looks up the row for the next level and stops when no row
    /// exists or when that row's nNeedTotalExp exceeds nExp. Example: level 4, nExp 500, rows
    /// 5=300, 6=450, 7=700 gives two steps to level 6 and returns true. SP, AP and friend caps are
    /// not recomputed here; only RecvUserInfo sets them.
    /// </summary>
    public static bool LevelUp()
    {
        // Level before any step, compared at the end to form the return value.
        var tmpOld = data.byLevel;

        CUserExpData tmpData = null;
        while (true)
        {
            tmpData = UserExpTbl.GetData(data.byLevel + 1);
            if (tmpData == null)
                break;

            // 이동필요값보다 Exp가 높으면 LevelUp
            if (tmpData.nNeedTotalExp > data.nExp)
                break;

            // Everything below runs once per level gained, so a jump of several levels fires every
            // milestone it passes, not only the last one.
            data.byLevel++;
            
            // Soul scroll unlocks are re-evaluated after each single level rather than once at the
            // end.
            TooltipSoulScroll.SoulScrollUnlockRefresh();

            //lv3, 5, 7, 10, 20
            if (ControlTbl.strPartytrack == "true")
            {
                // Sent only when ControlTbl.strPartytrack holds exactly the string "true"; levels
                // 3, 5, 7, 10 and 20 each send their own event id.
                if (data.byLevel == 3)
                    Partytrack.sendEvent(36144);
                else if (data.byLevel == 5)
                    Partytrack.sendEvent(36145);
                else if (data.byLevel == 7)
                    Partytrack.sendEvent(36146);
                else if (data.byLevel == 10)
                    Partytrack.sendEvent(36147);
                else if (data.byLevel == 20)
                    Partytrack.sendEvent(36148);
            }

            // 해당 레벨 도달 시
            if (data.byLevel == 3 || data.byLevel == 5 || data.byLevel == 7 || data.byLevel == 10 || data.byLevel == 15 ||
                data.byLevel == 20 || data.byLevel == 25 || data.byLevel == 30 || data.byLevel == 35 || data.byLevel == 40 ||
                data.byLevel == 45 || data.byLevel == 50 || data.byLevel == 55 || data.byLevel == 60 || data.byLevel == 65 ||
                data.byLevel == 70 || data.byLevel == 75 || data.byLevel == 80)
            {
                // Levels 3, 5 and 7, then every fifth level from 10 to 80, report a "UserLevel"
                // event labelled "LV_" plus the level, for example "LV_15".
                Fenvirio.FenvirioSDK.Metaps.trackEvent("UserLevel", "LV_" + data.byLevel);
            }
        }

        // Equal means the first lookup already stopped the loop, so no level was gained.
        if (tmpOld == data.byLevel)
            return false;

        return true;
    }

    // 유저 정보 수신
    public static void RecvUserInfo( ref USERINFO_RES_S_TO_C recv )
    {
        #region [기존 DID, ID, SessionKey 유지]
        // 기존 DID, ID, SessionKey 유지
        int  tmpID = data.nID_Fenvirio;
        // The USER_DATA built from recv.u below replaces every field of data, so the session id,
        // session key and byDID are saved here first and written back right after.
        ulong tmpKey = data.nSessionKey;
        byte  byDID  = data.byDID;

        // Nation code comes from the response itself, not from the user record.
        m_chNationCode = recv.chNationCode;
        #endregion

        #region [유저 정보 갱신]
        // data 초기화
        data = new USER_DATA( recv.u );

        // Restores the saved session values into the fresh data so a user info refresh keeps the
        // login session.
        data.nID_Fenvirio   = tmpID;
        data.nSessionKey = tmpKey;
        data.byDID       = byDID;

        // Arena class is mirrored into BattleArenaData as well as kept in data.
        BattleArenaData.byArenaClass = recv.u.byBattleArena_Class;
        #endregion

        #region [Setting Sound, Notice Event Alarm]
        // 알람 정보 설정
        Option.Set_AllAlramEvent();
        #endregion
        #region [Max Sp,Ap]
        // 레벨에 따른 SP, AP 최대치 설정
        var tmpTable = UserExpTbl.GetData( data.byLevel );
        // Caps come from the exp table row for the current level; when the row is missing, nSpMax,
        // nApMax and byFriendMax keep whatever the USER_DATA constructor gave them. The friend cap
        // is cast to byte, so table values above 255 would wrap.
        if( tmpTable != null )
        {
            data.nSpMax = tmpTable.nSp;
            data.nApMax = tmpTable.nAp;
            data.byFriendMax = ( byte )tmpTable.nFriend;
        }
        #endregion
        #region [Last Time TrialTower, BattleArena, GoldTree, ConnectReward]
        // 무한탑 쿨타임
        TrialTower.m_tTrialTime = 0;
        // Server deadlines are turned into local ones: the remaining seconds (deadline minus
        // current server time) are added to realtimeSinceStartup truncated to whole seconds.
        // Example: deadline 1000, server time 940, client clock 12.7 s gives m_tTrialTime 72. A
        // deadline already passed leaves 0.
        if ( data.tTrialtower_day > recv.tCurSeverTime )
        {
            TrialTower.m_tTrialTime = (long)Time.realtimeSinceStartup + (data.tTrialtower_day - recv.tCurSeverTime);
        }

        // 대전 쿨타임 
        BattleArena.m_tCoolTime = 0;
        if (data.tLastBattleArena > recv.tCurSeverTime )
        {
            // Same conversion for the arena cooldown; the expression is added left to right, so
            // the result equals clock plus remaining seconds as above.
            BattleArena.m_tCoolTime = (long)Time.realtimeSinceStartup + data.tLastBattleArena - recv.tCurSeverTime;
        }

        // GoldTree
        if (recv.tCurSeverTime > data.tLastGoldTree)
        {
            // Elapsed seconds since the last gold tree collection; when the stored time is not in
            // the past the value is clamped to 0 below.
            GoldTree.m_tTakeFlow = recv.tCurSeverTime - data.tLastGoldTree;
        }
        else
        {
            GoldTree.m_tTakeFlow = 0;
        }

        // ConnectReward
        ConnectReward.m_tFlowTime = recv.tCurSeverTime - data.tLastConnectReward;
        // Elapsed seconds since the last connect reward. A negative result, stored time ahead of
        // the server clock, becomes -1, while exactly equal times stay 0, so the two cases remain
        // distinguishable.
        if( ConnectReward.m_tFlowTime < 0 )
        {
            ConnectReward.m_tFlowTime = -1;
        }
        #endregion

        // 로그인 서버 시간
        Party.m_CurServerTime = recv.tCurSeverTime;
        // The server time at login and the client clock at the same instant are stored as a pair,
        // so client seconds elapsed since login can be added to the server time.
        m_tLoginServerTime = recv.tCurSeverTime;
        m_tLoginClientTime = (long)Time.realtimeSinceStartup;
    }

    // 파티 정보 수신
    public static void RecvPartyInfo( ref PARTYINFO_RES_S_TO_C recv )
    {
        // 메인
        aParty[ (int)eParty.Normal ].m_byCurPartyIdx = recv.byCurPartyIdx_0;

        // Copies unit serials for every party kind, area and slot. The response has one flat array
        // per pair, named aParty_<party>_<area>: the first digit follows the party order Normal,
        // EndlessDungeon, BattleArena, GuildWar, Raid and the second the area order Area,
        // SubQuest, Tutorial, DailyWantedStage, HardMode used in these assignments.
        for( int i = 0; i < (int)eSlot.UnitCnt; ++i )
        {   // 0
            aParty[ (int)eParty.Normal ][ (int)eArea.Area ][ i ].serial      = recv.aParty_0_0[ i ];
            aParty[ (int)eParty.Normal ][ (int)eArea.SubQuest ][ i ].serial  = recv.aParty_0_1[ i ];
            aParty[ (int)eParty.Normal ][ (int)eArea.Tutorial ][ i ].serial  = recv.aParty_0_2[ i ];
            aParty[ (int)eParty.Normal ][ (int)eArea.DailyWantedStage ][ i ].serial = recv.aParty_0_3[ i ];
            aParty[ (int)eParty.Normal ][ (int)eArea.HardMode ][ i ].serial = recv.aParty_0_4[ i ];

            // 무한
            aParty[ (int)eParty.EndlessDungeon ][ (int)eArea.Area ][ i ].serial         = recv.aParty_1_0[ i ];
            aParty[ (int)eParty.EndlessDungeon ][ (int)eArea.SubQuest ][ i ].serial     = recv.aParty_1_1[ i ];
            aParty[ (int)eParty.EndlessDungeon ][ (int)eArea.Tutorial ][ i ].serial     = recv.aParty_1_2[ i ];
            aParty[ (int)eParty.EndlessDungeon ][ (int)eArea.DailyWantedStage ][ i ].serial    = recv.aParty_1_3[ i ];
            aParty[ (int)eParty.EndlessDungeon ][ (int)eArea.HardMode ][ i ].serial     = recv.aParty_1_4[ i ];

            // 대전
            aParty[ (int)eParty.BattleArena ][ (int)eArea.Area ][ i ].serial            = recv.aParty_2_0[ i ];
            aParty[ (int)eParty.BattleArena ][ (int)eArea.SubQuest ][ i ].serial        = recv.aParty_2_1[ i ];
            aParty[ (int)eParty.BattleArena ][ (int)eArea.Tutorial ][ i ].serial        = recv.aParty_2_2[ i ];
            aParty[ (int)eParty.BattleArena ][ (int)eArea.DailyWantedStage ][ i ].serial       = recv.aParty_2_3[ i ];
            aParty[ (int)eParty.BattleArena ][ (int)eArea.HardMode ][ i ].serial        = recv.aParty_2_4[ i ];

            // 왕국전
            aParty[ (int)eParty.GuildWar ][ (int)eArea.Area ][ i ].serial               = recv.aParty_3_0[ i ];
            aParty[ (int)eParty.GuildWar ][ (int)eArea.SubQuest ][ i ].serial           = recv.aParty_3_1[ i ];
            aParty[ (int)eParty.GuildWar ][ (int)eArea.Tutorial ][ i ].serial           = recv.aParty_3_2[ i ];
            aParty[ (int)eParty.GuildWar ][ (int)eArea.DailyWantedStage ][ i ].serial          = recv.aParty_3_3[ i ];
            aParty[ (int)eParty.GuildWar ][ (int)eArea.HardMode ][ i ].serial           = recv.aParty_3_4[ i ];

            // 레이드
            aParty[ (int)eParty.Raid ][ (int)eArea.Area ][ i ].serial                   = recv.aParty_4_0[ i ];
            aParty[ (int)eParty.Raid ][ (int)eArea.SubQuest ][ i ].serial               = recv.aParty_4_1[ i ];
            aParty[ (int)eParty.Raid ][ (int)eArea.Tutorial ][ i ].serial               = recv.aParty_4_2[ i ];
            aParty[ (int)eParty.Raid ][ (int)eArea.DailyWantedStage ][ i ].serial            = recv.aParty_4_3[ i ];
            aParty[ (int)eParty.Raid ][ (int)eArea.HardMode ][ i ].serial               = recv.aParty_4_4[ i ];
        }
        // 리더 셋팅
        for (int eP = 0; eP < (int)eArea.CNT; ++eP)
        {
            // For each area of the Normal party, flags as leader the first slot whose serial is
            // non-zero and equals recv.aLeader_0 for that area, then stops. A zero serial never
            // matches, so a leader id of 0 flags no slot. The four loops below repeat this for the
            // other party kinds with aLeader_1 to aLeader_4.
            for (int ePos = 0; ePos < (int)eSlot.UnitCnt; ++ePos)
            {
                if ( aParty[ (int)eParty.Normal ][ eP ][ ePos ].serial != 0
                    && aParty[ (int)eParty.Normal ][ eP ][ ePos ].serial == recv.aLeader_0[ eP ] )
                {
                    aParty[ (int)eParty.Normal ][ eP ][ ePos ].bLeader = true;
                    break;
                }
            }
        }

        // Endless dungeon party leaders, same rule with aLeader_1.
        for( int eP = 0; eP < (int)eArea.CNT; ++eP )
        {
            for( int ePos = 0; ePos < (int)eSlot.UnitCnt; ++ePos )
            {
                if( aParty[ (int)eParty.EndlessDungeon ][ eP ][ ePos ].serial != 0
                    && aParty[ (int)eParty.EndlessDungeon ][ eP ][ ePos ].serial == recv.aLeader_1[ eP ] )
                {
                    aParty[ (int)eParty.EndlessDungeon ][ eP ][ ePos ].bLeader = true;
                    break;
                }
            }
        }

        // Battle arena party leaders, same rule with aLeader_2.
        for( int eP = 0; eP < (int)eArea.CNT; ++eP )
        {
            for( int ePos = 0; ePos < (int)eSlot.UnitCnt; ++ePos )
            {
                if( aParty[ (int)eParty.BattleArena ][ eP ][ ePos ].serial != 0
                    && aParty[ (int)eParty.BattleArena ][ eP ][ ePos ].serial == recv.aLeader_2[ eP ] )
                {
                    aParty[ (int)eParty.BattleArena ][ eP ][ ePos ].bLeader = true;
                    break;
                }
            }
        }

        // Guild war party leaders, same rule with aLeader_3.
        for( int eP = 0; eP < (int)eArea.CNT; ++eP )
        {
            for( int ePos = 0; ePos < (int)eSlot.UnitCnt; ++ePos )
            {
                if( aParty[ (int)eParty.GuildWar ][ eP ][ ePos ].serial != 0
                    && aParty[ (int)eParty.GuildWar ][ eP ][ ePos ].serial == recv.aLeader_3[ eP ] )
                {
                    aParty[ (int)eParty.GuildWar ][ eP ][ ePos ].bLeader = true;
                    break;
                }
            }
        }

        // Raid party leaders, same rule with aLeader_4.
        for( int eP = 0; eP < (int)eArea.CNT; ++eP )
        {
            for( int ePos = 0; ePos < (int)eSlot.UnitCnt; ++ePos )
            {
                if( aParty[ (int)eParty.Raid ][ eP ][ ePos ].serial != 0
                    && aParty[ (int)eParty.Raid ][ eP ][ ePos ].serial == recv.aLeader_4[ eP ] )
                {
                    aParty[ (int)eParty.Raid ][ eP ][ ePos ].bLeader = true;
                    break;
                }
            }
        }
        // Clears bFriend on every slot of every party and area, so no slot keeps a friend marking
        // from before this reload.
        for (int i = 0; i < (int)eParty.CNT; ++i)
        {
            for (int n = 0; n < (int)eArea.CNT; ++n)
            {
                for (int l = 0; l < (int)eSlot.UnitCnt; ++l)
                {
                    aParty[i][n][l].bFriend = false;
                }
            }
        }
    }

    // 유닛 수신
    public static void RecvUnitData( ref UNITINVEN_RES_S_TO_C recv )
    {
        // Each unit goes into the first empty slot with bNew false, so units loaded this way are
        // not saved as new keys. AddUnit does not look up existing serials, so every record
        // occupies a fresh slot.
        for( ushort i = 0; i < recv.wCount; ++i )
        {
            AddUnit( new UNIT_DATA( recv.aUnit[ i ] ), false );
        }
    }

    // 펫 수신
    public static void RecvPetData(ref PETINVEN_RES_S_TO_C recv)
    {
        // Pets are placed the same way as units, one fresh slot per record.
        for (ushort i = 0; i < recv.wCount; ++i)
        {
            AddPet(new UNIT_DATA(recv.aUnit[i]), false);
        }

        // byEnd 1 marks the last page; only then is every party refreshed through UpdateParty,
        // once the whole pet list is in place.
        if (recv.byEnd == 1)
        {
            for (int i = 0; i < (int)eParty.CNT; ++i)
            {
                aParty[i].UpdateParty();
            }
        }
    }

    // 아이템 수신
    public static void RecvItemData( ref ITEMINVEN_RES_S_TO_C recv )
    {
        for( ushort i = 0; i < recv.wCount; ++i )
        {
            // A record with wIdx 0 carries no item and is skipped.
            if( recv.aItem[i].wIdx == 0 )
                continue;

            bool bEquipItem = false;
            // An item a unit already wears is refreshed in that unit's equip slot instead of going
            // into the bag. The search compares each equip serial stored in the unit data with the
            // item serial and stops at the first match; empty equip entries (0) are skipped.
            for( int j = 0; j < m_aUnit.Count; ++j )    // 유닛이 장착한 경우를 찾기
            {
                for( int k = 0; k < Def.UNIT_EQUIP_SLOT_CNT; ++k )
                {
                    if( m_aUnit[ j ].data.Equip[ k ] == 0 || m_aUnit[ j ].data.Equip[ k ] != recv.aItem[i].Serial )
                        continue;
                    
                    // 바뀐 정보를 갱신
                    m_aUnit[ j ].equip[ k ].Init();
                    
                    var tmpData = ItemTbl.GetData( recv.aItem[ i ].wIdx );
                    m_aUnit[ j ].equip[ k ].UpdateItem( new ITEM_DATA( recv.aItem[ i ] ), tmpData );
                    bEquipItem = true;
                    break;
                }

                if( bEquipItem )
                    break;
            }

            if( !bEquipItem )
            {   // 장착중 안된 경우 -> 인벤에 새로 넣기
                // Not worn by any unit: AddItem with bNew false updates the bag entry with the
                // same serial, or fills the first empty slot.
                AddItem( new ITEM_DATA( recv.aItem[ i ] ), false );
            }
        }
    }

    // 카드 수신
    public static void RecvCardData( ref CARDINVEN_RES_S_TO_C recv )
    {
        // Each card is put where its serial is referenced: first in equipment worn by a unit, then
        // in items in the bag, and only if neither holds it, as a loose card in the Card list.
        for( ushort i = 0; i < recv.wCount; ++i )
        {
            bool bEquipCard = false;
            for( int j = 0; j < m_aUnit.Count; ++j ) // 유닛이 장착한 경우를 찾기
            {
                for( int k = 0; k < Def.UNIT_EQUIP_SLOT_CNT; ++k )
                {
                    // Empty equip positions cannot hold cards and are skipped.
                    if( m_aUnit[ j ].data.Equip[ k ] == 0 )
                       continue;

                    for( int l = 0; l < Def.ITEM_CARD_SLOT_CNT; l++ )
                    {
                        // Looks for the card slot of this equipped item that stores the same
                        // serial; empty card slots (0) and other serials are skipped. A matching
                        // record with wIdx 0 is not applied here, so the search continues past it.
                        if( m_aUnit[ j ].equip[ k ].m_Data.CardSerial[ l ] == 0 || 
                            m_aUnit[ j ].equip[ k ].m_Data.CardSerial[ l ] != recv.aCard[ i ].Serial )
                        continue;

                        // 카드 장착 해제
                        if( recv.aCard[ i ].wIdx == 0 )
                            continue;

                        // 새로운 카드 장착시 바뀐 정보를 갱신
                        m_aUnit[ j ].equip[ k ].m_aCard[ l ].m_Data = new NETWORK.Protocol.CARD_DATA( recv.aCard[ i ] );
                        // After the card data and its table row are replaced, UpdateItem is called
                        // on the parent item with the item's own m_Data and m_Tbl.
                        m_aUnit[ j ].equip[ k ].m_aCard[ l ].m_Tbl = ItemTbl.GetData( recv.aCard[ i ].wIdx );
                        m_aUnit[ j ].equip[ k ].UpdateItem( m_aUnit[ j ].equip[ k ].m_Data , m_aUnit[ j ].equip[ k ].m_Tbl );
                        bEquipCard = true;
                        break;
                    }
                    if( bEquipCard )
                        break;
                }
                if( bEquipCard )
                    break;
            }

            if( !bEquipCard )
            {   // 부모 아이템이 장착중 안된 경우 -> 인벤에 새로 넣기
                // Same card-slot search over every bag item, applied only when no equipped item
                // held the serial.
                foreach( var item in Item )
                {
                    for( int j = 0; j < Def.ITEM_CARD_SLOT_CNT; j++ )
                    {
                        if( item.m_Data.CardSerial[ j ] == 0 || item.m_Data.CardSerial[ j ] != recv.aCard[ i ].Serial )
                            continue;

                        // 카드 장착 해제
                        if( recv.aCard[ i ].wIdx == 0 )
                            continue;

                        // 새로운 카드 장착시 바뀐 정보를 갱신
                        item.m_aCard[ j ].m_Data    = new NETWORK.Protocol.CARD_DATA( recv.aCard[ i ] );
                        item.m_aCard[ j ].m_Tbl     = ItemTbl.GetData( recv.aCard[ i ].wIdx );
                        item.UpdateItem( item.m_Data, item.m_Tbl );

                        bEquipCard = true;
                        break;
                    }
                    if( bEquipCard )
                        break;
                }                
            }

            // 장착중 안된 경우 -> 인벤에 새로 넣기
            if( !bEquipCard )
            {
                // Neither equipment nor bag items reference the card, so it is stored as a loose
                // card with bNew false.
                AddCard( new CARD_DATA( recv.aCard[ i ] ), false );
            }
        }
    }

    // 에센스 수신
    public static void RecvEssenceData( ref ESSENCEINVEN_RES_S_TO_C recv )
    {
        for( ushort i = 0; i < recv.wCnt; ++i )
        {
            // Essences are added or updated by serial through AddEssence, with bNew false.
            AddEssence( new ITEM_DATA( recv.aEssence[ i ] ), false );
        }
    }

    // 조각 수신
    public static void RecvPieceData( ref PIECEINVEN_RES_S_TO_C recv )
    {
        for( ushort i = 0; i < recv.wCount; ++i )
        {
            // Pieces go through AddPiece, which updates by serial or fills an empty slot.
            AddPiece( new ITEM_DATA( recv.aPiece[ i ] ), false );
        }
    }

    // 메달 수신
    public static void RecvMedalData( ref MEDALINVEN_RES_S_TO_C recv )
    {
        for( ushort i = 0; i < recv.wCnt; ++i )
        {
            // Medals go through AddMedal; records with wIdx 0 are ignored there.
            AddMedal( new ITEM_DATA( recv.aMedal[ i ] ), false );
        }
    }

    // 영혼석 수신
    public static void RecvSoulStoneData( ref SOULSTONEINVEN_RES_S_TO_C recv )
    {
        for( ushort i = 0; i < recv.wCount; ++i )
        {
            // A record with wIdx 0 carries no stone and is skipped.
            if( recv.aSoulStone[ i ].wIdx == 0 )
                continue;

            bool bEquipSoulStone = false;
            for( int j = 0; j < aSoulScroll.Length; ++j ) // 영혼 스크롤이 장착한 경우를 찾기
            {
                // Each soul scroll is checked at five equip positions, a literal count here; a
                // match refreshes that equipped stone in place.
                for( int k = 0; k < 5; ++k )
                {
                    if( aSoulScroll[ j ].m_Data.aEquip[ k ] == 0 || aSoulScroll[ j ].m_Data.aEquip[ k ] != recv.aSoulStone[ i ].Serial )
                        continue;
                    
                    // 바뀐 정보를 갱신
                    aSoulScroll[ j ].m_aEquip[ k ].Init();
                    var tmpData = ItemTbl.GetData( recv.aSoulStone[ i ].wIdx );
                    aSoulScroll[ j ].m_aEquip[ k ].UpdateItem( new ITEM_DATA( recv.aSoulStone[ i ] ), tmpData );
                    bEquipSoulStone = true;
                    break;
                }

                if( bEquipSoulStone )
                    break;
            }

            if( !bEquipSoulStone )
            {   // 장착중 안된 경우 -> 인벤에 새로 넣기
                // Not equipped on any scroll, so it is added to or updated in the soul stone bag.
                AddSoulStone( new ITEM_DATA( recv.aSoulStone[ i ] ), false );
            }
        }
    }

    // 영혼 스크롤 수신
    public static void RecvSoulScrollData( ref SOULSCROLL_RES_S_TO_C recv )
    {
        // Overwrites the m_Data of every scroll in index order; the response array must hold at
        // least eSoulScroll.CNT entries. Stones equipped in m_aEquip are refreshed separately by
        // RecvSoulStoneData.
        for( ushort i = 0; i < (int)eSoulScroll.CNT; ++i )
        {
            aSoulScroll[ i ].m_Data = new SOUL_SCROLL_DATA( recv.aSoulScroll[ i ] );
        }
    }

    // 스테이지 정보
    public static void RecvStageInfo( ref STAGEINFO_RES_S_TO_C recv )
    {
        // Matches each received stage to a stage in the tree by table index wIdx, copying its
        // state, flagging it unlocked and storing its STAGE_DATA; the first match ends the search
        // for that record. Records matching no stage are ignored.
        for( ushort i = 0; i < recv.wCount; ++i )
        {
            for( int j = 0; j < aArea.Count; ++j )
            {
                bool bFind = false;
                for( int k = 0; k < aArea[ j ].aStage.Count; ++k )
                {
                    if( aArea[ j ].aStage[ k ].tbl.wIdx != recv.aStage[ i ].wIdx )
                        continue;

                    aArea[ j ].aStage[ k ].type = ( CStage.eType )recv.aStage[ i ].byState;
                    aArea[ j ].aStage[ k ].bUnlock = true;
                    aArea[ j ].bUnlock = true;
                    aArea[ j ].aStage[ k ].m_Data = new STAGE_DATA( recv.aStage[ i ] );
                    bFind = true;
                    break;
                }

                if( bFind )
                    break;
            }// Area
        }// Stage

        // Area unlock is then recomputed from scratch: an area is unlocked exactly when at least
        // one of its stages is, so an area unlocked before this response stays unlocked only if
        // one of its stages still is.
        for( int i = 0; i < aArea.Count; ++i )
        {
            aArea[ i ].bUnlock = false;
            for( int j = 0; j < aArea[ i ].aStage.Count; ++j )
            {
                if( aArea[ i ].aStage[ j ].bUnlock )
                {
                    aArea[ i ].bUnlock = true;
                    break;
                }
            }
        }

        // Tutorial.Init runs after stage state is in place.
        Tutorial.Init();
    }

	// 퀘스트 정보
	public static void RecvQuestInfo( ref QUESTINFO_RES_S_TO_C recv )
	{
		// Walks all Defines.MAX_QUEST records by position; position i is treated as eQuest value
		// i.
		for( int i = 0; i < (int)Defines.MAX_QUEST; ++i )
		{
            // The ten daily event quests DailyEvent_0 to DailyEvent_9 have their step forced to 0
            // before lookup, so they resolve to their step 0 row whatever the server sent. The
            // change is written into recv's array, so the QUEST_DATA built below carries step 0
            // too.
            switch( ( eQuest )i )
            {
            case eQuest.DailyEvent_0: { recv.aQuest[ i ].byStep = 0; break; }
            case eQuest.DailyEvent_1: { recv.aQuest[ i ].byStep = 0; break; }
            case eQuest.DailyEvent_2: { recv.aQuest[ i ].byStep = 0; break; }
            case eQuest.DailyEvent_3: { recv.aQuest[ i ].byStep = 0; break; }
            case eQuest.DailyEvent_4: { recv.aQuest[ i ].byStep = 0; break; }
            case eQuest.DailyEvent_5: { recv.aQuest[ i ].byStep = 0; break; }
            case eQuest.DailyEvent_6: { recv.aQuest[ i ].byStep = 0; break; }
            case eQuest.DailyEvent_7: { recv.aQuest[ i ].byStep = 0; break; }
            case eQuest.DailyEvent_8: { recv.aQuest[ i ].byStep = 0; break; }
            case eQuest.DailyEvent_9: { recv.aQuest[ i ].byStep = 0; break; }
            }

			// Table row keyed by quest type and step.
			var tableData = QuestTbl.GetData( recv.aQuest[ i ].byType, recv.aQuest[ i ].byStep );
            if( tableData == null )
            {
                // With no row for that exact step, lower steps are tried downward to 0 and the
                // highest defined one is used. Example: step 6 with rows only up to step 4
                // resolves to the step 4 row.
                for( int j = recv.aQuest[i].byStep - 1; j >= 0; --j )
                {
                    tableData = QuestTbl.GetData( recv.aQuest[i].byType, ( byte )j );
                    if( tableData != null )
                        break;
                }

                if( tableData != null )
                {
                    // When the fallback row's nType_lv is below the received step, the record's
                    // state is set to Clear in recv, so the quest built below is stored as
                    // cleared.
                    if( tableData.nType_lv < recv.aQuest[i].byStep )
                    {   // ( 1 )part 퀘스트
                        recv.aQuest[ i ].byState = ( byte )eQuestState.Clear;
                    }
                }
            }

            // Records with no row at all, or whose row type lies outside Default..CNT-1, are
            // dropped; the bounds check keeps the QuestInfo index in range.
            if( tableData == null || tableData.eType >= eQuestType.CNT || tableData.eType < eQuestType.Default )
                continue;

			// One CQuest per surviving record, filed under its row's type.
			CQuest tmpQuest = new CQuest();
			tmpQuest.m_Data = new QUEST_DATA( recv.aQuest[ i ] );
			tmpQuest.m_Tbl = tableData;
			QuestInfo[ (int)tableData.eType ].Add( tmpQuest );

			if( tableData.eType == eQuestType.Story )
			{	// ( 0 )Story 퀘스트
                // For a story quest, every earlier step j from byStep-1 down to 0 that has a row
                // (looked up with the row's nType_Slot as the type) is also added, marked Clear,
                // with its goal count taken from that row's nTargetValue. Example: story quest at
                // step 3 adds cleared entries for steps 2, 1 and 0 where rows exist.
                for( int j = recv.aQuest[i].byStep - 1; j >= 0; --j )
                {   // 스토리 퀘스트 진행을 못한 분들을 위해 미완료상태의 퀘스트를 추가해준다
                    var tmpTable = QuestTbl.GetData( ( byte )tableData.nType_Slot, ( byte )j );
                    if( tmpTable == null )
                        continue;

                    CQuest tmpMain      = new CQuest();
                    tmpMain.m_Data.byState  = ( int )eQuestState.Clear;
                    tmpMain.m_Data.byStep   = ( byte )j;
                    tmpMain.m_Data.nGoalCnt = tmpTable.nTargetValue;
                    tmpMain.m_Tbl = tmpTable;
                    QuestInfo[ (int)tableData.eType ].Add( tmpMain );
                }

                // The current story quest becomes Quest.m_LobbyQuest; with several story records,
                // the last one processed wins.
                Quest.m_LobbyQuest = tmpQuest;
			}
		}
	}

	// 우정포인트 정보
	public static void RecvFriendInfo( ref FRIENDINFO_RES_S_TO_C recv )
	{
		// Each entry becomes a CFriend of type Friend and is filed by its byFlag. NORMAL goes to
		// FriendList unless a friend with the same szFriendName is already there; REQUEST_WAIT
		// goes to FriendInviteList and ACCEPT_WAIT to FriendAcceptList without a duplicate check;
		// any other flag is not stored.
		for( ushort i = 0; i < recv.wCnt; ++i )
		{
			CFriend newInfo = new CFriend();
			newInfo.data = new FRIEND_DATA( recv.aFriendData[ i ] );
			newInfo.LeaderUnit.data = new UNIT_DATA( recv.aFriendData[ i ].leaderUnitData );
			newInfo.type = eFriendType.Friend;

            switch( ( FRIEND_DATA.FRIEND_FLAG )newInfo.data.byFlag )
            {
            case FRIEND_DATA.FRIEND_FLAG.NORMAL:
                {
                    bool bExist = false;
                    for( int j = 0; j < FriendList.Count; ++j )
                    {
                        if( FriendList[ j ].data.szFriendName == newInfo.data.szFriendName )
                        {
                            bExist = true;
                            break;
                        }
                    }
                    if( bExist == false )
                        FriendList.Add( newInfo );
                }
                break;

            case FRIEND_DATA.FRIEND_FLAG.REQUEST_WAIT:
                FriendInviteList.Add( newInfo );
                break;

            case FRIEND_DATA.FRIEND_FLAG.ACCEPT_WAIT:
                FriendAcceptList.Add( newInfo ); 
                // The friend alarm is refreshed once per accept-wait entry as it arrives.
                Friend.UpdateFriendAlarm();
                break;
            }
		}

        // Only on the final page (byEnd 1) does each leader unit get its UnitTbl row by wIdx,
        // across all three lists, so leaders from earlier pages have no tbl until the last page
        // arrives.
        if( recv.byEnd == 1 )
        {
            for( int i = 0; i < FriendList.Count; ++i )
            {
                FriendList[ i ].LeaderUnit.tbl = UnitTbl.GetData( FriendList[ i ].LeaderUnit.data.wIdx );
            }

            for( int i = 0; i < FriendInviteList.Count; ++i )
            {
                FriendInviteList[ i ].LeaderUnit.tbl = UnitTbl.GetData( FriendInviteList[ i ].LeaderUnit.data.wIdx );
            }

            for( int i = 0; i < FriendAcceptList.Count; ++i )
            {
                FriendAcceptList[ i ].LeaderUnit.tbl = UnitTbl.GetData( FriendAcceptList[ i ].LeaderUnit.data.wIdx );
            }
        }
	}

	// 선물 정보
	public static void RecvGiftInfo( ref GIFTINFO_RES_S_TO_C recv )
	{
        // RES_REFRESH_GIFT marks a full replacement list, so GiftList is cleared first; any other
        // result appends to what is already there.
        if( recv.nResult == (int)NET_RESULT.RES_REFRESH_GIFT )    // 새로 보낸 리스트
        {
            GiftList.Clear();
        }
 
        // Stamps the local whole-second clock when gifts arrive; ServerTimeRes restamps it as
        // well.
        Gift.m_tPlayTime = (long)Time.realtimeSinceStartup;
 		for( ushort i = 0; i < recv.wCount; ++i )
		{
			var newGift = new CGift();
			newGift.Serial = recv.aGift[ i ].nSerial;
			newGift.strName = recv.aGift[ i ].szName;
			newGift.strSender = recv.aGift[ i ].szSender;
			newGift.nCount = recv.aGift[ i ].nCount;
			newGift.wIndex = recv.aGift[ i ].wIndex;
			newGift.date = recv.aGift[ i ].tDate;
            newGift.giftType = (eGiftType)recv.aGift[i].byGiftType;
            newGift.rewardtype = recv.aGift[ i ].nRewardType;
            newGift.tTimeLift = recv.aGift[i].tTimeLift;
            newGift.strTitle = recv.aGift[ i ].szTitle;
			GiftList.Add( newGift );
            // GiftList is re-sorted newest first after each insert, so it stays in date order
            // throughout the loop.
            SortingGift();
		}

        // The gift box redraws only for a full replacement list and only if it has been created.
        if( recv.nResult == (int)NET_RESULT.RES_REFRESH_GIFT )    // 새로 보낸 리스트
        {
            if( GiftNote.m_CpUI_GiftNoteBox != null)
                GiftNote.m_CpUI_GiftNoteBox.UpdateUI();                                                    
        }        
	}

    // 새로고침 정보
    public static void RecvRefreshStoreInfo( ref REFRESH_STORE_INFO_RES_S_TO_C recv )
    {
        // Replaces the whole refresh store record with the one in the response.
        m_RefeshStore = new REFRESH_STORE_INFO( recv.refreshStore );
    }

    // 기간 정보
    public static void RecvPeriodGoodsInfo( ref PERIODGOODSINFO_RES_S_TO_C recv )
    {
        // Copies eEventCode.CNT timestamps; the response array must be at least that long.
        for (int i = 0; i < (int)eEventCode.CNT; ++i)
        {
            m_aPeriodTime[i] = recv.aPeriodTime[i];
        }
    }

    // 옵션
    public static void RecvOptionInfo( ref OPTIONINFO_RES_S_TO_C recv )
    {
        // Replaces the whole option record; RecvUpdateAlram later edits its alarm fields.
        option = new OPTION_INFO( recv.option );
    }

    // 공지 리스트
    public static void RecvNoteInfo( ref NOTEINFO_RES_S_TO_C recv )
    {
        // Notes are appended, never cleared here, and the list is re-sorted newest first after
        // each add.
        for (ushort i = 0; i < recv.wCount; ++i)
        {
            var newNote = new CNote();
            newNote.etype = (eNoteType)recv.aNote[i].byNoteType;
            newNote.strSender = recv.aNote[i].strSender;
            newNote.strMessage = recv.aNote[i].strMessage;
            newNote.date = recv.aNote[i].time;
            NoteList.Add(newNote);
            SortingNote();
        }
    }

    // 배틀 티겟
    public static void RecvBattleRoomTicketInfo( ref BATTLE_ROOM_TICKET_INFO_RES_S_TO_C recv )
    {
        for( int i = 0; i < recv.wCount; ++i )
        {
            // Each ticket record is wrapped and its UpdateData called; the wrapper is not kept in
            // any list here, so whatever UpdateData does is the only lasting effect.
            var tempData = new CBattleRoomTicketData();
            tempData.m_BRUserData = recv.aBattleRecord[i];
            tempData.UpdateData();
        }
    }
    // 배틀 리스트
    public static void RecvBattleRoomInfo( ref BATTLE_ROOM_RES_S_TO_C recv )
    {
        // Battle room records are appended to BattleRoomList in arrival order, each updated before
        // it is added.
        for ( int i = 0; i < recv.wCount; ++i )
        {
            CBattleRoomData newInfo = new CBattleRoomData();
            newInfo.m_BattleRoomData = new BATTLE_ROOM_DATA( recv.aBattleRecord[ i ] );
            newInfo.UpdateData();
            BattleRoomList.Add( newInfo );
        }

        // Only when byType is 1 and this is the final page does the loading indicator close and
        // the battle record screen open.
        if( recv.byType == 1 && recv.byEnd == 1 )
        {
            Connecting.Show( false );
            UIMgr.Show( eUI.BattleRecord, 0 );
        }
    }

    // 스테미나 회복
    public static void RecvAp( ref AP_UPDATE_RES_S_TO_C recv )
    {
        // Stamina value is replaced outright; the tray redraws only while the lobby is the current
        // screen.
        data.nAp = recv.nAp;

        if( UIMgr.CurUIState == eUI.Lobby )
        {
            CpUI_TrayUserInfo.UpdateUI_UserInfo();
        }
    }

    public static void RecvSp( ref SP_UPDATE_RES_S_TO_C recv )
    {
        // Same pattern as RecvAp for the SP value.
        data.nSp = recv.nSp;

        if( UIMgr.CurUIState == eUI.Lobby )
        {
            CpUI_TrayUserInfo.UpdateUI_UserInfo();
        }
    }

    // 지팡이 포인트.
    public static void RecvGp( ref GP_UPDATE_RES_S_TO_C recv )
    {
        // GP value is replaced outright; the UI redraw depends on which screen is current.
        data.nGp = recv.nGp;

        if( UIMgr.CurUIState == eUI.Lobby )
        {
            CpUI_TrayUserInfo.UpdateUI_UserInfo();
        }
        else if( UIMgr.CurUIState == eUI.Party )
        {
            // In the party screen, redraw only while it is in the ExtractHero state.
            if( Party.m_CpUI_Party != null && CpUI_PartyEx.UIState == CpUI_PartyEx.eState.ExtractHero )
            {
                Party.m_CpUI_Party.UpdateUI();
            }
        }
    }

    // 유저 정보 갱신
    public static void RecvUserData( ref USER_DATA_UPDATE_RES_S_TO_C recv )
    {
        // All balances and stamina are replaced with absolute server values, not adjusted by
        // deltas.
        data.nSp        = recv.nSp;
        data.nAp        = recv.nAp;
        data.nMoney     = recv.nMoney;
        data.nHCoin     = recv.nHCoin;
        data.nGem       = recv.nGem;
        data.nGp        = recv.nGp;
        data.nGuildCoin = recv.nGuildCoin;
        data.byFirstDefeat = recv.byFirstDefeat;
        
        CpUI_TrayUserInfo.UpdateUI_UserInfo();
        // Guild store redraw picks up the new guild coin balance when that store is open.
        if( CpUI_GuildStore.IsShow() )
            CpUI_GuildStore.m_This.UpdateUI();  // 길드 상점 구매의 응답: 길드 코인
    }

    // 유저 정보 수신
    public static void RecvUserHeroSummonData(ref USER_HERO_SUMMON_UPDATE_RES_S_TO_C recv)
    {
        data.wHeroStoneLevel            = recv.wHeroStoneLevel;
        data.wHeroStoneExp              = recv.wHeroStoneExp;
        data.wHeroStoneRemainingvalue   = recv.wHeroStoneRemainingvalue;
        data.tHeroStoneCoolTime         = recv.tHeroStoneCoolTime;

        // Server time is refreshed with the summon data so later remaining-time calculations use
        // it.
        m_tCurServerTime = recv.tCurServerTime;

        // Resets the accumulated summon timer so counting restarts from this response.
        BattleRecord.m_fCanSummonAccumTime = 0.0f;

        if( CpUI_HallOfHeroes.IsShow() )
        {
            // Reopens the hall of heroes in its current state to redraw with the new summon
            // values.
            CpUI_HallOfHeroes.Show( true, ( int )CpUI_HallOfHeroes.m_UIState );
        }
    }

    // Battle Arena 정보
    public static void RecvBattleArenaData( ref BATTLE_ARENA_INFO_RES_S_TO_C recv )
    {
        // Arena data is copied from the response struct passed by reference.
        BattleArenaData.Copy( ref recv.ArenaData );

        // The last battle time feeds the arena alarm separately from the arena data.
        NewAlram.Update_BattleArenaLastTime( recv.tLastBattle );
    }

    // Raid 및 CoboRaid 정보
    public static void RecvRaidData( ref RAID_INFO_RES_S_TO_C recv )
    {
        // Only raid types 0 and 1 are accepted, matching the two-entry aRaid.
        if( recv.byType < 0 || recv.byType >= 2 )
            return;

        // The raid record at that index is replaced by a new one built from the response.
        aRaid[ recv.byType ] = new RAID_DATA( recv.RaidData );
        
        if( CpUI_LobbyEx.IsShow() )
        {
            CpUI_LobbyEx.UpdateUI_Alram();
        }
    }

    // 왕국전
    public static void RecvKingdomWarData( ref KINGDOM_WAR_INFO_RES_S_TO_C recv )
    {
        // War data is replaced whole; no UI refresh follows.
        KingdomWar = new KINGDOM_WAR_DATA( recv.KingdomWarData );
    }

    public static void RecvEndlessDungeonData(ref ENDLESS_DUNGEON_INFO_RES_S_TO_C recv)
    {
        // Endless dungeon data is replaced whole, then the lobby alarm redraws if the lobby is
        // open.
        EndlessDungeon = new ENDLESS_DUNGEON_DATA(recv.EndlessDungeonData);

        if( CpUI_LobbyEx.IsShow() )
        {
            CpUI_LobbyEx.UpdateUI_Alram();
        }
    }

    // 업데이트 코멘트
    public static void RecvUpdateComment( ref UPDATE_COMMENT_RES_S_TO_C recv )
    {
        // Shows a one-button message box on success or failure; other results show nothing.
        switch( (NET_RESULT)recv.nResult )
        {
        case NET_RESULT.RES_SUCCESS:
            MsgBox.Open( eMsgBoxType.OneButton, " [Test] Comment Update 성공", "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
            break;

        case NET_RESULT.RES_FAILED:
            MsgBox.Open( eMsgBoxType.OneButton, " [Test] Comment Update 실패", "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
            break;
        }
    }

    // 스테이지 추가
    public static void RecvAddStage( ref ADD_STAGE_RES_S_TO_C recv )
    {
        // 1: Repeat or  Normal
        // 0: Boss
        if( recv.byType == 0 )
        {
            // Sets BossClear on Stage.m_Stage, the stage currently being played, not on the tree
            // stage matched below.
            Stage.m_Stage.BossClear = 1;
        }

        // Finds the tree stage with the received wIdx and copies its state, unlock flag, level and
        // progress count; it also sets the current stage's CurProcCnt to its table nStepCnt and
        // unlocks the area, then returns at once.
        for( int i = 0; i < aArea.Count; ++i )
        {
            for( int j = 0; j < aArea[ i ].aStage.Count; ++j )
            {
                if( aArea[ i ].aStage[ j ].tbl.wIdx != recv.Stage.wIdx )
                    continue;

                aArea[ i ].aStage[ j ].type = ( CStage.eType )recv.Stage.byState;
                aArea[ i ].aStage[ j ].bUnlock = true;
                aArea[ i ].aStage[ j ].Level = recv.Stage.byLevel;
                aArea[ i ].aStage[ j ].CurProcCnt = recv.Stage.wCurProcCnt;

                Stage.m_Stage.CurProcCnt = ( ushort )Stage.m_Stage.tbl.nStepCnt;
                if( !aArea[ i ].bUnlock )
                    aArea[ i ].bUnlock = true;
                return;
            }
        }

        // Reached only when no stage matched the received index; recomputes every area's unlock
        // flag from its stages, as RecvStageInfo does.
        for( int i = 0; i < aArea.Count; ++i )
        {
            aArea[ i ].bUnlock = false;
            for( int j = 0; j < aArea[ i ].aStage.Count; ++j )
            {
                if( aArea[ i ].aStage[ j ].bUnlock )
                {
                    aArea[ i ].bUnlock = true;
                    break;
                }
            }
        }
    }

    // 4배속 이용권 시간 갱신
    public static void RecvUpdateQuadRuple( ref USER_QUADRUPLE_RES_S_TO_C recv )
    {
        // On success the pass is saved as active, its expiry time stored in data.tQuadRuple, and
        // the balance used to pay is replaced with the value the server sent; any other result
        // shows only the failure box.
        switch( ( NET_RESULT )recv.nResult )
        {
        case NET_RESULT.RES_SUCCESS:
            {
                // 4배 이용권 활성화 저장
                DB.Save_QuadRuple(true);

                // 이용권 시간 갱신
                data.tQuadRuple = recv.time;

                // byCostType selects which balance nCostValue replaces; an unrecognised type
                // changes no balance.
                switch( (eMoneyType)recv.byCostType )
                {
                case eMoneyType.Gold:    data.nMoney = recv.nCostValue; break;
                case eMoneyType.Gem:     data.nGem = recv.nCostValue; break;
                case eMoneyType.GP:      data.nGp = recv.nCostValue; break;
                case eMoneyType.HeroCoin:data.nHCoin = recv.nCostValue; break;
                }
				
                CpUI_TrayUserInfo.UpdateUI_UserInfo();

                if( CpUI_Store.m_This != null )
                {
                    // Store list entries redraw only if the store screen exists.
                    CpUI_Store.m_This.m_CpUIList.UpdateListAll();
                }

                MsgBox.Open( eMsgBoxType.OneButton, "4배속 이용권이 활성화 되었습니다", "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
            }
            break;

        case NET_RESULT.RES_FAILED:
        default:
            {
                MsgBox.Open( eMsgBoxType.OneButton, "이용권 활성화에 실패하였습니다", "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
            }
            break;
        }
    }

    // 알람 설정 변경 리턴
    public static void RecvUpdateAlram(ref USER_EVENTALRAM_RES_S_TO_C recv)
    {
        switch( ( NET_RESULT )recv.nResult )
        {
        case NET_RESULT.RES_SUCCESS:
            {
                CpDebug.Log( "Success Option alram change" );
                // Copies the alarm flags into option. Response and option names differ for two of
                // them: byJenia fills byAlarm_Battle and byBoss fills byAlarm_BattleRoom.
                option.byAlarm_Event = recv.byEvent;
                option.byAlarm_Gift = recv.byGift;
                option.byAlarm_Note = recv.byNote;
                option.byAlarm_Raid = recv.byRaid;
                option.byAlarm_Wanted = recv.byWanted;
                option.byAlarm_Battle = recv.byJenia;
                option.byAlarm_BattleRoom = recv.byBoss;

                // Re-applies all alarm events after the flags change.
                Option.Set_AllAlramEvent();
            }
            break;

        case NET_RESULT.RES_FAILED:
        default:
            {
                CpDebug.Log( "Failed Option Change" );
            }
            break;
        }
    }

    // Battle Arena class up
    public static void RecvUpdateArenaClass( ref USER_UPDATE_CLASS_UP_S_TO_C recv )
    {
        CpDebug.Log( "RecvUpdateArenaClass" );

        switch( ( NET_RESULT )recv.nResult )
        {
        case NET_RESULT.RES_SUCCESS:
            {
                // The class held before this update is copied into BattleArenaData first, then
                // data takes the new class, so afterwards the two hold the previous and the new
                // value.
                BattleArenaData.byArenaClass = data.byBattleArena_Class;
                data.byBattleArena_Class = recv.byArenaClass;
            }
            break;

        case NET_RESULT.RES_FAILED:
        default:
            {
                CpDebug.Log( "Failed Battle Arena Class Up - call by DC" );
            }
            break;
        }
    }

    // vip 갱신
    public static void RecvVipUpdateRes( ref VIP_UPDATE_RES_S_TO_C recv )
    {
        // Only success is handled; any other result leaves data untouched.
        switch( ( NET_RESULT )recv.nResult )
        {
        case NET_RESULT.RES_SUCCESS:
            {
                // 데이터 갱신
                data.nVipGrade              = recv.nVipGrade;
                data.fVipExp                = recv.fVipExp;
                data.dVipGift               = recv.dVipGift;
                data.byHeroStoneRewardCount = recv.byHeroSummonCnt;
                data.byBattleArenaCnt       = recv.byBattleArenaCnt;
                data.byRaidCnt              = recv.byRaidCnt;
                // Guild raid count goes to this player's guild member record only when one exists.
                GUILD_MEMBER_DATA guildData = Guild.GetMyGuildInfo();
                if ( guildData != null )
                {
                    guildData.byRaidCnt     = recv.byGuildRaidCnt;
                }
                
                data.byWantedCnt            = recv.byWantedCnt;
                data.byTrialtower_NCnt      = recv.byTrialNCnt;
                data.byTrialtower_HCnt      = recv.byTrialHCnt;
                data.tLastBattleArena       = recv.lLastBattleArena;
                data.tHeroStoneCoolTime     = recv.tHeroStoneCoolTime;
                // Refresh times are copied for Def.REFRESH_STORE_MAX store entries into the
                // existing refresh record.
                for ( int i = 0; i < Def.REFRESH_STORE_MAX; ++i )
                {
                    m_RefeshStore.refreshInfo[ i ].tTime = recv.tRefreshStoreTime[i];
                }
                
                // 보상 수신시 갱신만 일어남
                if (CpUI_TrayUserInfo.m_This != null)
                {
                    // Tray and VIP screens redraw only when they exist.
                    CpUI_TrayUserInfo.UpdateUI_UserInfo();
                }

                if ( CpUI_VipInfo.m_This != null )
                {
                    CpUI_VipInfo.m_This.UpdateUI();
                }
            }
            break;
        }
    }

    // vip 보상수신
    public static void RecvVipRewardRes( ref VIP_REWARD_RES_S_TO_C recv )
    {
    }

    // 구글플레이 점수 받아옴
    public static void RecvGoogleData( ref GOOGLEPLAY_DATA_RES_S_TO_C recv )
    {
        // Walks eGooglePlayType.CNT records. Once any record's bySendState equals
        // eGPT_SendState_TRUE, that record and all later ones qualify; qualifying records with
        // byType below eGPT_Achievement_Stage are posted as leaderboard scores and those at or
        // above eGPT_Leaderboard_Arena as achievements.
        bool bIsSendState = false;
        for( int i = 0; i < (int)eGooglePlayType.CNT; ++i )
        {
            if ( recv.aGoogleData[i].bySendState == (int)eGooglePlayType.eGPT_SendState_TRUE )
            {
                bIsSendState = true;
            }
            
            if ( recv.aGoogleData[i].byType < (int)eGooglePlayType.eGPT_Achievement_Stage
                && bIsSendState == true )
            {
                SendToGoogleLeaderboard( ( eGooglePlayType )recv.aGoogleData[i].byType, recv.aGoogleData[i].nTotalCount );
            }

            if ( recv.aGoogleData[i].byType >= (int)eGooglePlayType.eGPT_Leaderboard_Arena
                && bIsSendState == true )
            {
                SendToGoogleAchievement( ( eGooglePlayType )recv.aGoogleData[i].byType, recv.aGoogleData[i].nTotalCount );
            }
        }
    }

    //구글플레이 퀘스트 정보 받아옴
    public static void RecvGoogleQuestData( ref GOOGLEPLAY_QUEST_DATA_RES_S_TO_C recv )
    {        
        //구글플레이 퀘스트 중복 수신방지 해제
        Publisher.m_bQuestLock = false;

        // Reads exactly two quest ids from the response and passes each to the publisher.
        for ( int i = 0; i < 2; ++i )
        {
            Publisher.ReceiveGoogleQuestData( recv.aGoogleQuestData[i].szQuestPID );
        }
    }

    //구글플레이 리더보드 점수를 보내는 부분
    //**구글플레이 리더보드 내역** :: Exp, Gold, Battle Arena
    public static void SendToGoogleLeaderboard( eGooglePlayType eGPType, int nCnt )
    {
        // Maps the type to its leaderboard id key: experience, gold or arena; any other type
        // leaves the id unset.
        string strSendID = string.Empty;

        switch ( eGPType )
        {
        case eGooglePlayType.eGPT_Leaderboard_Exp:
            strSendID = "LEADERBOARD_EXP_ID";
            break;
        case eGooglePlayType.eGPT_Leaderboard_Gold:
            strSendID = "LEADERBOARD_GOLD_ID";
            break;
        case eGooglePlayType.eGPT_Leaderboard_Arena:
            strSendID = "LEADERBOARD_ARENA_ID";
            break;
        }

        Publisher.PostringScoreLeaderboard( strSendID, nCnt );        
    }

    //**구글플레이 업적 내역**
    //달성한 스테이지 수         :: 7, 15, 20, 50, 80, 120, 150 스테이지
    //획득한 무기                :: 105
    //획득한 갑옷                :: 105
    //획득한 카드                :: 100
    //획득한 모든 영웅           :: 100
    //처치한 모든 보스           :: 36
    //대전에서 달성한 등급       :: 5위, 50위, 100위
    //달성한 레벨                :: 10, 20, 35, 50 레벨

    public static void SendToGoogleAchievement( eGooglePlayType eGPType, int nCnt )
    {
        // Converts a server count into a 0 to 100 progress value per achievement. For count
        // targets the value is nCnt divided by the target times 100, clamped to 100 at or above
        // it. Example: 42 weapons gives 42 / 105 x 100 = 40.
        string strSendID = string.Empty;
        float fSendCnt = 0.0f;
        
        //Reward 업적
        switch ( eGPType )
        {
        // Here nCnt is the stage achievement number 1 to 7; each picks its own id and is always
        // reported at 100.
        case eGooglePlayType.eGPT_Achievement_Stage:
            {
                //7,15,20,50,80,120,150 스테이지 클리어시 7개의 업적에 대해서 각각 점수 부여.
                if ( nCnt == 1 )
                {
                    strSendID = "ACHIEVEMENT_STAGE_1_ID";
                }
                else if ( nCnt == 2 )
                {
                    strSendID = "ACHIEVEMENT_STAGE_2_ID";
                }
                else if ( nCnt == 3 )
                {
                    strSendID = "ACHIEVEMENT_STAGE_3_ID";
                }
                else if ( nCnt == 4 )
                {
                    strSendID = "ACHIEVEMENT_STAGE_4_ID";
                }
                else if ( nCnt == 5 )
                {
                    strSendID = "ACHIEVEMENT_STAGE_5_ID";
                }
                else if ( nCnt == 6 )
                {
                    strSendID = "ACHIEVEMENT_STAGE_6_ID";
                }
                else if ( nCnt == 7 )
                {
                    strSendID = "ACHIEVEMENT_STAGE_7_ID";
                }

                fSendCnt = 100.0f;
                Publisher.RevealingAchievement( strSendID, fSendCnt );
            } break;

        case eGooglePlayType.eGPT_Achievement_Weapon:
            {
                strSendID = "ACHIEVEMENT_WEAPON_ID";

                // Weapon target is 105; armor below also uses 105, cards and units 100, boss kills
                // 36.
                if ( nCnt >= 105 )
                {
                    fSendCnt = 100.0f;
                }
                else
                {
                    fSendCnt = nCnt / 105.0f * 100.0f;
                }

                Publisher.RevealingAchievement( strSendID, fSendCnt );

            } break;

        case eGooglePlayType.eGPT_Achievement_Amor:
            {
                strSendID = "ACHIEVEMENT_ARMOR_ID";

                if ( nCnt >= 105 )
                {
                    fSendCnt = 100.0f;
                }
                else
                {
                    fSendCnt = nCnt / 105.0f * 100.0f;
                }

                Publisher.RevealingAchievement( strSendID, fSendCnt );
            } break;

        case eGooglePlayType.eGPT_Achievement_Card:
            {
                strSendID = "ACHIEVEMENT_CARD_ID";

                if ( nCnt >= 100 )
                {
                    fSendCnt = 100.0f;
                }
                else
                {
                    fSendCnt = nCnt / 100.0f * 100.0f;
                }

                Publisher.RevealingAchievement( strSendID, fSendCnt );
            } break;

        case eGooglePlayType.eGPT_Achievement_Unit:
            {
                strSendID = "ACHIEVEMENT_UNIT_ID";
                if ( nCnt >= 100 )
                {
                    fSendCnt = 100.0f;
                }
                else
                {
                    fSendCnt = nCnt / 100.0f * 100.0f;
                }

                Publisher.RevealingAchievement( strSendID, fSendCnt );
            } break;

        case eGooglePlayType.eGPT_Achievement_BossKill:
            {
                strSendID = "ACHIEVEMENT_BOSSKILL_ID";
                if ( nCnt >= 36 )
                {
                    fSendCnt = 100.0f;
                }
                else
                {
                    fSendCnt = nCnt / 36.0f * 100.0f;
                }

                Publisher.RevealingAchievement( strSendID, fSendCnt );
            } break;

        // Arena thresholds are checked independently, so one count reports every milestone it
        // reaches: nCnt 60 sends the 5 and 50 entries, nCnt 100 all three.
        case eGooglePlayType.eGPT_Leaderboard_Arena:
            {
                // 5위
                if ( nCnt >= 5 )
                {
                    strSendID = "ACHIEVEMENT_ARENA_5_ID";
                    fSendCnt = 100.0f;

                    Publisher.RevealingAchievement( strSendID, fSendCnt );
                }

                // 50위
                if ( nCnt >= 50 )
                {
                    strSendID = "ACHIEVEMENT_ARENA_50_ID";
                    fSendCnt = 100.0f;

                    Publisher.RevealingAchievement( strSendID, fSendCnt );
                }

                // 100위;
                if ( nCnt >= 100 )
                {
                    strSendID = "ACHIEVEMENT_ARENA_100_ID";
                    fSendCnt = 100.0f;

                    Publisher.RevealingAchievement( strSendID, fSendCnt );
                }
            } break;

        // Level milestones work the same way: nCnt 36 reports the 10, 20 and 35 entries.
        case eGooglePlayType.eGPT_Achievement_Level:
            {
                // 10레벨
                if ( nCnt >= 10 )
                {
                    strSendID = "ACHIEVEMENT_LEVEL_10_ID";
                    fSendCnt = 100.0f;

                    Publisher.RevealingAchievement( strSendID, fSendCnt );
                }

                // 20레벨
                if ( nCnt >= 20 )
                {
                    strSendID = "ACHIEVEMENT_LEVEL_20_ID";
                    fSendCnt = 100.0f;

                    Publisher.RevealingAchievement( strSendID, fSendCnt );
                }

                // 35레벨
                if ( nCnt >= 35 )
                {
                    strSendID = "ACHIEVEMENT_LEVEL_35_ID";
                    fSendCnt = 100.0f;

                    Publisher.RevealingAchievement( strSendID, fSendCnt );
                }

                // 50레벨
                if ( nCnt >= 50 )
                {
                    strSendID = "ACHIEVEMENT_LEVEL_50_ID";
                    fSendCnt = 100.0f;

                    Publisher.RevealingAchievement( strSendID, fSendCnt );
                }

            } break;
        }
    }

    public static void Create_DummyGift( eGiftType type )
    {
        switch( type )
        {
        case eGiftType.Dummy_ArenaDaily:
            {
                // Builds the arena daily reward gift from the player's ranking: the reward row for
                // that rank supplies the item, count and reward type. A missing reward row or item
                // row logs and returns without adding anything.
                int _nRange = User.BattleArenaData.nRanking;

                CBArenaGiftData _BArenaGiftData = BArenaGiftTbl.GetDataByRank( _nRange );
                if( _BArenaGiftData == null )
                {
                    CpDebug.Log( "Failed - Create Dummy ArenaReward - Call by DC :: " + _nRange.ToString() );
                    return;
                }

                CItemData _ItemData = ItemTbl.GetData( _BArenaGiftData.RewardCode );
                if( _ItemData == null )
                {
                    CpDebug.Log( "Faield - Load Item Tbl - Call by DC :: " + _BArenaGiftData.RewardCode );
                    return;
                }

                CGift _NewGift = new CGift();
                _NewGift.giftType       = eGiftType.Dummy_ArenaDaily;
                _NewGift.wIndex         = _ItemData.wIdx;
                _NewGift.rewardtype     = ( int )_BArenaGiftData.RewardType;
                _NewGift.nCount         = _BArenaGiftData.nValue;
                // Serial 0 and sender "SYSTEM" set this gift apart from server gifts, which always
                // carry the server's serial and sender.
                _NewGift.Serial         = 0;
                _NewGift.strSender      = "SYSTEM";

                GiftDummyList.Add( _NewGift );
                GiftList.AddRange( GiftDummyList );
            } break;
        }
    }

    // 현재 편성중인 팀의 Leader 출력
    public static CUnitInfo GetCurPartyLeader( eParty type )
    {
        // Returns the unit for the first leader-flagged slot of the party's current formation,
        // found by serial; null when no slot is flagged or the serial is not in the unit
        // inventory.
        for( var i = 0; i < (int)eSlot.UnitCnt; ++i )
        {
            if ( aParty[ (int)type ].CurParty[i].bLeader == true )
            {
                return GetUnit( aParty[ (int)type ].CurParty[ i ].serial );
            }
        }
        
        return null;
    }
    #region [Inventory- Unit]
    public static void AddUnit( UNIT_DATA data, bool bNew = true )
    {
        // Places data into the first empty usable slot; a full inventory logs and drops it. When
        // the update succeeds and bNew is set, the serial is saved through DB.Save_NewKey.
        int n = FindEmptyUnitSlot();
        if( n == -1 )
        {
            CpDebug.Log( "error" );
            return;
        }

        CUnitInfo pInfo = GetUnitAt( n );
        if( pInfo == null )
            return;

        // UpdateData fills the existing slot object; a false result logs an error.
        bool bResult = pInfo.UpdateData( data, false );
        if( bResult )
        {   // 장비
            if( bNew )
            {
                DB.Save_NewKey( data.Serial.ToString() );
            }
        }
        else
        {
            CpDebug.Log( "error" );
            return;
        }
    }

    // 빈 유닛 슬롯 찾기
    public static int FindEmptyUnitSlot()
    {
        // Only the first byUnitSlotCnt entries are searched even though Init made eInven.Unit;
        // byUnitSlotCnt must not exceed the list length or indexing throws.
        for( int i = 0; i < User.data.byUnitSlotCnt; ++i )
        {
            if( m_aUnit[ i ].data.Serial == 0 )
            {
                return i;
            }
        }
        return -1;
    }

    // Serial으로 유닛 찾기
    public static CUnitInfo GetUnit( long Serial )
    {
        // A serial of 0 never matches: the check inside the loop skips every entry, so an empty
        // slot is never returned for a 0 lookup.
        for( var i = 0; i < m_aUnit.Count; ++i )
        {
            // 시리얼이 0이면 패스
            if( Serial == 0 )
                continue;

            if( m_aUnit[ i ].data.Serial == Serial )
            {
                return m_aUnit[ i ];
            }
        }
        return null;
    }

    // 체인 영웅 체크
    public static bool CheckChainUnit( string BaseCode )
    {
        // True if any unit with a table row has the given strBaseCode; empty slots, whose tbl is
        // null, are skipped.
        for( int i = 0; i < m_aUnit.Count; ++i )
        {
            if( m_aUnit[ i ].tbl == null )
                continue;

            if( m_aUnit[ i ].tbl.strBaseCode == BaseCode )
            {
                return true;
            }
        }

        return false;
    }

    // 인덱스로 유닛 찾기
    public static CUnitInfo GetUnitAt( int nIdx )
    {
        // Out-of-range index returns null instead of throwing.
        if( nIdx < 0 || nIdx >= m_aUnit.Count )
            return null;

        return m_aUnit[ nIdx ];
    }

    // 인덱스로 유닛 찾기
    public static bool SetUnitAt( int nIdx, CUnitInfo unit )
    {
        // Replaces the slot object itself, not its contents; the other helpers read every slot, so
        // a null placed here would make them throw.
        if( nIdx < 0 || nIdx >= m_aUnit.Count )
            return false;

        m_aUnit[ nIdx ] = unit;
        return true;
    }

    // 총 유닛 수
    public static int GetUnitCnt()
    {
        int nCnt = 0;

        // Counts slots whose IsValid is true, over the whole list rather than only the usable
        // slots.
        for( int i = 0; i < m_aUnit.Count; ++i )
        {
            if( m_aUnit[ i ].IsValid() )
                nCnt++;
        }

        return nCnt;
    }

    // 유닛 타입에 따른 총 유닛 수
    public static int GetUnitCnt( CUnitData tbl )
    {
        if( tbl == null )
            return 0;

        int nCnt = 0;
        for( int i = 0; i < m_aUnit.Count; ++i )
        {
            // Compares table rows by reference, so only the same CUnitData object counts.
            if( m_aUnit[ i ].tbl == tbl )
                nCnt++;
        }

        return nCnt;
    }
    
    // 유닛 빈 슬롯 수
    public static int GetEmptyUnitSlotCnt()
    {
        int n = 0;
        // Free usable slots are byUnitSlotCnt minus occupied ones among them. Example: 30 usable,
        // 27 occupied gives 3.
        for( int i = 0; i < User.data.byUnitSlotCnt; ++i )
        {
            if( m_aUnit[ i ].data.Serial != 0 )
                n++;
        }

        return User.data.byUnitSlotCnt - n;
    }

    // 유닛 삭제하기
    public static bool RemoveUnit( long Serial )
    {
        CUnitInfo pInfo = GetUnit( Serial );
        if( pInfo == null )
            return false;

        // Clears the slot in place through Init; the slot stays in the list, becomes empty and is
        // reused by the next AddUnit.
        pInfo.Init();
        return true;
    }

    // 유닛 정렬하기 [CUnit.cs -> SortTable.cs 참고]
    public static void SortUnit( System.Comparison<CUnitInfo> comparison )
    {
        // Reorders the slot objects, so indices from FindEmptyUnitSlot or GetUnitAt taken before
        // the sort no longer point at the same units.
        m_aUnit.Sort( comparison );
    }

    #endregion
    #region [Inventory- Pet]
    public static void AddPet(UNIT_DATA data, bool bNew = true)
    {
        // Same placement rule as AddUnit, using the pet slots and byPetSlotCnt.
        int n = FindEmptyPetSlot();
        if (n == -1)
        {
            CpDebug.Log("error");
            return;
        }

        CUnitInfo pInfo = GetPetAt(n);
        if (pInfo == null)
            return;

        bool bResult = pInfo.UpdateData(data, false);
        if (bResult)
        {   
            if (bNew)
            {
                DB.Save_NewKey(data.Serial.ToString());
            }
        }
        else
        {
            CpDebug.Log("error");
            return;
        }
    }

    // 빈 유닛 슬롯 찾기
    public static int FindEmptyPetSlot()
    {
        // Only the first byPetSlotCnt pet slots are searched.
        for (int i = 0; i < User.data.byPetSlotCnt; ++i)
        {
            if (m_aPet[i].data.Serial == 0)
            {
                return i;
            }
        }
        return -1;
    }

    // Serial으로 유닛 찾기
    public static CUnitInfo GetPet(long Serial)
    {
        // A serial of 0 never matches any pet slot.
        for (var i = 0; i < m_aPet.Count; ++i)
        {
            // 시리얼이 0이면 패스
            if (Serial == 0)
                continue;

            if (m_aPet[i].data.Serial == Serial)
            {
                return m_aPet[i];
            }
        }
        return null;
    }

    // 인덱스로 유닛 찾기
    public static CUnitInfo GetPetAt(int nIdx)
    {
        if (nIdx < 0 || nIdx >= m_aPet.Count)
            return null;

        return m_aPet[nIdx];
    }

    // 인덱스로 유닛 찾기
    public static bool SetPetAt(int nIdx, CUnitInfo unit)
    {
        if (nIdx < 0 || nIdx >= m_aPet.Count)
            return false;

        m_aPet[nIdx] = unit;
        return true;
    }

    // 총 유닛 수
    public static int GetPetCnt()
    {
        int nCnt = 0;

        for (int i = 0; i < m_aPet.Count; ++i)
        {
            if (m_aPet[i].IsValid())
                nCnt++;
        }

        return nCnt;
    }

    // 유닛 타입에 따른 총 유닛 수
    public static int GetPetCnt(CUnitData tbl)
    {
        if (tbl == null)
            return 0;

        int nCnt = 0;
        for (int i = 0; i < m_aPet.Count; ++i)
        {
            if (m_aPet[i].tbl == tbl)
                nCnt++;
        }

        return nCnt;
    }

    // 유닛 빈 슬롯 수
    public static int GetEmptyPetSlotCnt()
    {
        int n = 0;
        for (int i = 0; i < User.data.byPetSlotCnt; ++i)
        {
            if (m_aPet[i].data.Serial != 0)
                n++;
        }

        return User.data.byPetSlotCnt - n;
    }

    // 유닛 삭제하기
    public static bool RemovePet(long Serial)
    {
        CUnitInfo pInfo = GetPet(Serial);
        if (pInfo == null)
            return false;

        // Clears the pet slot in place so it becomes reusable.
        pInfo.Init();
        return true;
    }

    // 유닛 정렬하기 [CUnit.cs -> SortTable.cs 참고]
    public static void SortPet(System.Comparison<CUnitInfo> comparison)
    {
        m_aPet.Sort(comparison);
    }

    #endregion
    #region [Inventory- Item(~weapon/armor/ring/necklace), Please Move]
    public static void SortItem( System.Comparison<CItem> comparison )
    {
        Item.Sort( comparison );
    }
    public static void SortPiece( System.Comparison<CItem> comparison )
    {
        Piece.Sort( comparison );
    }
    public static void SortSoulStone( System.Comparison<CItem> comparison )
    {
        SoulStone.Sort( comparison );
    }

    public static CItem GetBestItem( CUnitInfo unit, eEquipSlot slot, eSortBestItem sort )
    {
        // Picks a comparison by sort mode and slot, sorts the whole Item list with it so the top
        // candidate lands at index 0, then rejects that candidate if it is empty, limited to a
        // class other than the unit's, or of an item type that does not belong in the slot. Any
        // slot or mode not listed returns null.
        System.Comparison<CItem> comparison = new System.Comparison<CItem>( InvenSort.Sort_Item_BestWeapon_Std );
        switch( sort )
        {
            case eSortBestItem.Standard:
                {
                    switch( slot )
                    {
                        case eEquipSlot.Weapon: comparison = InvenSort.Sort_Item_BestWeapon_Std; break;
                        case eEquipSlot.Armor: comparison = InvenSort.Sort_Item_BestArmor_Std; break;
                        case eEquipSlot.Necklace: comparison = InvenSort.Sort_Item_BestNecklace_Std; break;
                        case eEquipSlot.Ring: comparison = InvenSort.Sort_Item_BestRing_Std; break;
                        default: return null;
                    }
                }
                break;

            case eSortBestItem.GainGold:
                {
                    switch( slot )
                    {
                        case eEquipSlot.Weapon: comparison = InvenSort.Sort_Item_BestWeapon_Gold; break;
                        case eEquipSlot.Armor: comparison = InvenSort.Sort_Item_BestArmor_Gold; break;
                        case eEquipSlot.Necklace: comparison = InvenSort.Sort_Item_BestNecklace_Gold; break;
                        case eEquipSlot.Ring: comparison = InvenSort.Sort_Item_BestRing_Gold; break;
                        default: return null;
                    }
                }
                break;

            case eSortBestItem.GainItem:
                {
                    switch( slot )
                    {
                        case eEquipSlot.Weapon: comparison = InvenSort.Sort_Item_BestWeapon_Item; break;
                        case eEquipSlot.Armor: comparison = InvenSort.Sort_Item_BestArmor_Item; break;
                        case eEquipSlot.Necklace: comparison = InvenSort.Sort_Item_BestNecklace_Item; break;
                        case eEquipSlot.Ring: comparison = InvenSort.Sort_Item_BestRing_Item; break;
                        default: return null;
                    }
                }
                break;

            case eSortBestItem.GainExp:
                {
                    switch( slot )
                    {
                        case eEquipSlot.Weapon: comparison = InvenSort.Sort_Item_BestWeapon_Exp; break;
                        case eEquipSlot.Armor: comparison = InvenSort.Sort_Item_BestArmor_Exp; break;
                        case eEquipSlot.Necklace: comparison = InvenSort.Sort_Item_BestNecklace_Exp; break;
                        case eEquipSlot.Ring: comparison = InvenSort.Sort_Item_BestRing_Exp; break;
                        default: return null;
                    }
                }
                break;

            default:
                return null;
        }

        // Sorting reorders the shared Item list itself, so bag order changes as a side effect of
        // this lookup.
        SortItem( comparison );

        if( !Item[ 0 ].IsValid() )
            return null;

        // A candidate with eEquipType None fits any class; otherwise it must match the unit's
        // class, checked only when a valid unit is given.
        if( unit != null && unit.IsValid() && Item[ 0 ].m_Tbl.eEquipType != eClassType.None && Item[ 0 ].m_Tbl.eEquipType != unit.tbl.classType )
            return null;

        switch( Item[ 0 ].m_Tbl.itemType )
        {
            case eItemType.Weapon: { if( slot != eEquipSlot.Weapon ) return null; } break;
            case eItemType.Armor: { if( slot != eEquipSlot.Armor ) return null; } break;
            case eItemType.Necklace: { if( slot != eEquipSlot.Necklace ) return null; } break;
            case eItemType.Ring: { if( slot != eEquipSlot.Ring ) return null; } break;
            default: return null;
        }

        if( comparison( TooltipUnit.m_UnitInfo.equip[ ( int )slot ], Item[ 0 ] ) == -1 )
        {   // -1 이면 새로운 아이템이 더 좋은 거니까
            return null;
        }

        return Item[ 0 ];
    }

    public static float GetBestItemOptValue( eContEff eff, CItem item, bool bAddValue )
    {
        // Sums how much of one effect an item carries, either its additive parts (bAddValue true)
        // or its multiplier parts, across base options, upgrade options and attached cards. Null
        // or empty items give 0.
        if( item == null || !item.IsValid() )
            return 0.0f;
        // 초월옵션
        if (eff == eContEff.CNT)
            return 0.0f;
        // eContEff.CNT has already returned 0 above, so only real effects reach the sums below.
        float fResult = 0.0f;

        if( bAddValue )
        {
            for( int i = 0; i < Def.ITEM_OPTION_CNT; ++i )
            {
                if( item.m_aOption[ i ].eEffect == eff )
                {
                    fResult += item.m_aOption[ i ].fAddValue;
                }
            }
            for( int i = 0; i < Def.ITEM_UP_EX_OPT_CNT; ++i )
            {
                if( item.m_aUpExOption[ i ].eEffect == eff )
                {
                    fResult += item.m_aUpExOption[ i ].fAddValue;
                }
            }

            for( int i = 0; i < Def.ITEM_CARD_SLOT_CNT; ++i )
            {   // 장착 카드
                if( item.m_aCard[ i ].m_Tbl == null )
                    continue;

                // Each card has four options; weapons and rings count options 0 and 1, every other
                // item type counts options 2 and 3. Example: a card with the effect at +10 in
                // option 0 and +30 in option 2 adds 10 on a weapon and 30 on armor.
                for( int j = 0; j < 4; ++j )
                {
                    if( item.m_Tbl.itemType == eItemType.Weapon || item.m_Tbl.itemType == eItemType.Ring )
                    {
                        if( 2 <= j )
                            continue;
                    }
                    else
                    {
                        if( j < 2 )
                            continue;
                    }

                    if( item.m_aCard[ i ].m_aOption[ j ].eEffect == eff )
                    {
                        fResult += item.m_aCard[ i ].m_aOption[ j ].fAddValue;
                    }
                }
            }
        }
        else
        {
            // Multiplier branch, identical in structure but summing fMultiValue.
            for( int i = 0; i < Def.ITEM_OPTION_CNT; ++i )
            {
                if( item.m_aOption[ i ].eEffect == eff )
                {
                    fResult += item.m_aOption[ i ].fMultiValue;
                }
            }

            for( int i = 0; i < Def.ITEM_UP_EX_OPT_CNT; ++i )
            {
                if( item.m_aUpExOption[ i ].eEffect == eff )
                {
                    fResult += item.m_aUpExOption[ i ].fMultiValue;
                }
            }

            for( int i = 0; i < Def.ITEM_CARD_SLOT_CNT; ++i )
            {   // 장착 카드
                if( item.m_aCard[ i ].m_Tbl == null )
                    continue;

                for( int j = 0; j < 4; ++j )
                {
                    if( item.m_Tbl.itemType == eItemType.Weapon || item.m_Tbl.itemType == eItemType.Ring )
                    {
                        if( 2 <= j )
                            continue;
                    }
                    else
                    {
                        if( j < 2 )
                            continue;
                    }

                    if( item.m_aCard[ i ].m_aOption[ j ].eEffect == eff )
                    {
                        fResult += item.m_aCard[ i ].m_aOption[ j ].fMultiValue;
                    }
                }
            }
        }

        return fResult;
    }
    #endregion
    #region [Inventory- Item]
    // 아이템 추가
    public static void AddItem( ITEM_DATA data, bool bNew = true )
    {
        // Items without a table row are rejected. An item already in the bag with the same serial
        // is updated in place, which is how stack counts change; otherwise it takes the first
        // empty usable slot, and with none free it is dropped without a log.
        CItemData tbl = ItemTbl.GetData( data.wIdx );
        if( tbl == null )
        {
            CpDebug.Log( "error" );
            return;
        }

        CItem pItem = GetItem( data.Serial, eFromType.Inven );
        if( pItem != null )
        {   // 이미 있는데 -> 개수 갱신
            pItem.UpdateItem( data, tbl );

            if( bNew )
            {
                DB.Save_NewKey( data.Serial.ToString() );
            }
        }
        else
        {
            int n = FindEmptyItemSlot();
            if( n == -1 )
            {   // 인벤 공간이 없는데
                return;
            }

            // Init clears any leftovers in the slot before it is filled.
            Item[ n ].Init();
            Item[ n ].UpdateItem( data, tbl );

            if( bNew )
            {
                DB.Save_NewKey( data.Serial.ToString() );
            }
        }
    }

    // 아이템 빈 슬롯 찾기
    public static int FindEmptyItemSlot()
    {
        // Searches only the first byItemSlotCnt slots.
        for( int i = 0; i < User.data.byItemSlotCnt; ++i )
        {
            if( Item[ i ].m_Data.Serial == 0 )
            {
                return i;
            }
        }
        return -1;
    }

    // 빈공간의 개수
    public static int FindEmptyItemSlotCount()
    {
        int nCount = 0;
        for( int i = 0; i < User.data.byItemSlotCnt; ++i )
        {
            if( Item[ i ].m_Data.Serial == 0 )
            {
                nCount++;
            }
        }

        return nCount;
    }

    // 아이템 개수
    public static int GetItemCount( string strCode )
    {
        // Resolves the code to its table index first; an unknown code counts 0.
        var tmpTable = ItemTbl.GetData(strCode);
        if (tmpTable == null)
            return 0;

        return GetItemCount((int)tmpTable.wIdx);
    }


    public static int GetItemCount( int wIdx )
    {
        int nCount = 0;
        for( int i = 0; i < Item.Count; ++i )
        {
            CItem pItem = Item[ i ];

            // Sums nCount of every slot with a matching wIdx over the whole list; wIdx 0 always
            // counts 0, so empty slots never add.
            if( wIdx != 0 && pItem.m_Data.wIdx == wIdx )
                nCount += pItem.m_Data.nCount;
        }

        return nCount;
    }

    // Serial을 이용한 아이템 찾기
    public static CItem GetItem( long Serial )
    {
        // Searches the bag first, then every unit's equipment; a serial of 0 finds nothing in
        // either.
        for( int i = 0; i < Item.Count; ++i )
        {
            // 시리얼이 0이면 패스
            if( Serial == 0 )
                continue;

            if( Item[ i ].m_Data.Serial == Serial )
            {
                return Item[ i ];
            }
        }

        // 아이템이 장착되어 있는지 훑기
        for (var i = 0; i < m_aUnit.Count; ++i)
        {
            for( int j = 0; j < m_aUnit[ i ].equip.Length; ++j )
            {
                if( Serial == 0 )
                    continue;

                if( m_aUnit[ i ].equip[ j ].m_Data.Serial == Serial )
                {
                    return m_aUnit[ i ].equip[ j ];
                }
            }
        }

        return null;
    }

    public static CItem GetItem( long Serial, eFromType fromType )
    {
        // Restricts the search to one source; any other fromType returns null.
        switch( fromType )
        {
            case eFromType.Inven:
                {
                    for( int i = 0; i < Item.Count; ++i )
                    {
                        // 시리얼이 0이면 패스
                        if( Serial == 0 )
                            continue;

                        if( Item[ i ].m_Data.Serial == Serial )
                        {
                            return Item[ i ];
                        }
                    }
                }
                break;

            case eFromType.UnitEquip:
                {
                    // 아이템이 장착되어 있는지 훑기
                    for (var i = 0; i < m_aUnit.Count; ++i)
                    {
                        for (var j = 0; j < m_aUnit[i].equip.Length; ++j)
                        {
                            if (Serial == 0)
                                continue;

                            if (m_aUnit[i].equip[j].m_Data.Serial == Serial)
                            {
                                return m_aUnit[i].equip[j];
                            }
                        }
                    }
                }
                break;
        }

        return null;
    }

    // 빈 아이템 슬롯 수
    public static int GetEmptyItemSlotCnt()
    {
        int n = 0;
        for( int i = 0; i < User.data.byItemSlotCnt; ++i )
        {
            if( Item[ i ].m_Data.Serial != 0 )
                n++;
        }

        return User.data.byItemSlotCnt - n;
    }

    // 아이템 감소시
    public static void RemoveItem( CItemData tbl, int nCnt )
    {
        // Takes nCnt of one item kind across bag stacks in slot order. A stack smaller than the
        // remainder is emptied and the remainder reduced; a stack that covers it is emptied when
        // equal or decreased otherwise. Example: stacks of 3 and 5, remove 6: the first is
        // cleared, 3 remain, the second is left with 2. If stacks run out first, the rest is not
        // taken.
        if( tbl == null || nCnt <= 0 )
            return;

        for( int i = 0; i < Item.Count; ++i )
        {
            if( !Item[ i ].IsValid() )
                continue;
            if( Item[ i ].m_Tbl != tbl )
                continue;

            if( Item[ i ].m_Data.nCount < nCnt )
            {   // 개수가 남은게 더 적다
                nCnt -= Item[ i ].m_Data.nCount;
                // The saved new-item key is deleted together with the slot contents.
                DB.Delete_NewKey( Item[ i ].m_Data.Serial.ToString() );
                Item[ i ].Init();
            }
            else
            {   // 지울게 개수이 남은게보다 같거나 많다
                if( Item[ i ].m_Data.nCount == nCnt )
                {   // 같으면 삭제
                    DB.Delete_NewKey( Item[ i ].m_Data.Serial.ToString() );
                    Item[ i ].Init();
                    return;
                }
                else
                {   // 적으면 남은개 차감
                    Item[ i ].m_Data.nCount -= nCnt;
                    return;
                }
            }
        }
    }

    public static bool RemoveItem( CItem removeItem, int nCnt )
    {
        if( removeItem == null || nCnt <= 0 )
            return false;

        // Works only on the given slot object, compared by reference. Unlike the table overload,
        // it does not delete the saved new-item key when a slot is cleared.
        for( int i = 0; i < Item.Count; ++i )
        {
            if( Item[i] != removeItem )
                continue;

            if( !Item[i].IsValid() )
                return false;

            if( Item[ i ].m_Data.nCount < nCnt )
            {   // 개수가 남은게 더 적다
                nCnt -= Item[ i ].m_Data.nCount;
                Item[ i ].Init();
            }
            else
            {   // 지울게 개수이 남은게보다 같거나 많다
                if( Item[ i ].m_Data.nCount == nCnt )
                {   // 같으면 삭제
                    Item[ i ].Init();
                    return true;
                }
                else
                {   // 적으면 남은개 차감
                    Item[ i ].m_Data.nCount -= nCnt;

                    return true;
                }
            }
        }

        return true;
    }

    // 아이템 개수
    public static int GetItemCnt( string strCode )
    {
        var tbl = ItemTbl.GetData( strCode );
        return GetItemCnt( tbl );
    }

    public static int GetItemCnt( CItemData tbl )
    {
        if( tbl == null )
            return 0;

        int nCnt = 0;
        for( int i = 0; i < Item.Count; ++i )
        {
            // Sums counts of valid slots whose table row is the same object as tbl.
            if( Item[ i ].IsValid() && Item[ i ].m_Tbl == tbl )
                nCnt += Item[ i ].m_Data.nCount;
        }

        return nCnt;
    }

    public static long GetItemSerial( CItemData tbl )
    {
        if( tbl == null )
            return 0;

        // Serial of the first valid slot holding this item kind, or 0 when there is none.
        for( int i = 0; i < Item.Count; ++i )
        {
            if( Item[ i ].IsValid() && Item[ i ].m_Tbl == tbl )
                return Item[ i ].m_Data.Serial;
        }

        return 0;
    }
    #endregion
    #region [Inventory- Card]
    // 카드 추가
    public static void AddCard( CARD_DATA data, bool bNew = true )
    {
        // Cards always take a fresh empty slot; unlike AddItem there is no lookup by serial. A
        // card with no table row logs and is not stored.
        CItemData tbl = ItemTbl.GetData( data.wIdx );
        if( tbl == null )
        {
            CpDebug.Log( "error" );
            return;
        }

        int nSlot = FindEmptySlot();
        if( nSlot == -1 )
        {
            return;
        }

        // Slot is cleared, then the data copied in, the table row set and UpdateCard called, in
        // that order.
        Card[ nSlot ].Init();
        Card[ nSlot ].m_Data.Copy( data );
        Card[ nSlot ].m_Tbl = tbl;
        Card[ nSlot ].UpdateCard();

        if( bNew )
        {
            DB.Save_NewKey( data.Serial.ToString() );
        }
    }

    public static int FindEmptySlot()
    {
        // Searches the Card list only, within the first byCardSlotCnt slots.
        for( int i = 0; i < User.data.byCardSlotCnt; ++i )
        {
            if( Card[ i ].m_Data.Serial == 0 )
            {
                return i;
            }
        }
        return -1;
    }
    public static int GetEmptySlotCnt()
    {
        int n = 0;
        // Free card slots are byCardSlotCnt minus the occupied ones among them.
        for( int i = 0; i < User.data.byCardSlotCnt; ++i )
        {
            if( Card[ i ].m_Data.Serial != 0 )
                n++;
        }

        return User.data.byCardSlotCnt - n;
    }

    public static CCard GetCard( long Serial )
    {
        // A serial of 0 never matches a card.
        foreach( var card in Card )
        {
            if( Serial == 0 )
                continue;

            if( card.m_Data.Serial == Serial )
            {
                return card;
            }
        }

        return null;
    }

    // 보유중인 카드
    public static bool HaveCard()
    {
        // True as soon as any card slot is valid.
        for( int i = 0; i < Card.Count; ++i )
        {
            if( Card[ i ].IsValid() )
                return true;
        }

        return false;
    }
    #endregion
    #region [Inventory- Essence]
    // 에센스 추가
    public static void AddEssence( ITEM_DATA data, bool bNew = true )
    {
        // Rejects rows whose itemType is not Essence. Same update-or-fill pattern as AddItem, but
        // empty slots are sought across the whole Essence list rather than a per-user slot count.
        CItemData tbl = ItemTbl.GetData( data.wIdx );
        if( tbl == null || tbl.itemType != eItemType.Essence )
        {
            CpDebug.Log( "error" );
            return;
        }

        CItem pItem = User.GetEssence( data.Serial );
        if( pItem != null )
        {   // 갱신
            pItem.UpdateItem( data, tbl );

            if( bNew )
            {
                DB.Save_NewKey( data.Serial.ToString() );
            }
        }
        else
        {   // 추가
            int n = FindEmptyEssenceSlot();
            if( n == -1 )
            {
                return;
            }

            Essence[ n ].Init();
            Essence[ n ].UpdateItem( data, tbl );

            if( bNew )
            {
                DB.Save_NewKey( data.Serial.ToString() );
            }
        }
    }

    // 에센스 찾기
    public static CItem GetEssence( long Serial )
    {
        for( int i = 0; i < Essence.Count; ++i )
        {
            if( Serial == 0 )
                continue;

            if( Essence[ i ].m_Data.Serial == Serial )
            {
                return Essence[ i ];
            }
        }
        return null;
    }

    public static CItem GetEssence( string strCode )
    {
        // First essence whose table code equals strCode; slots without a table row are skipped.
        for( int i = 0; i < Essence.Count; ++i )
        {
            if( Essence[ i ].m_Tbl == null )
                continue;

            if( Essence[ i ].m_Tbl.code == strCode )
            {
                return Essence[ i ];
            }
        }

        return null;
    }

    // 빈 에센스 슬롯 찾기
    public static int FindEmptyEssenceSlot()
    {
        // Whole-list search for a slot with Serial 0.
        for( int i = 0; i < Essence.Count; ++i )
        {
            if( Essence[ i ].m_Data.Serial == 0 )
            {
                return i;
            }
        }
        return -1;
    }

    // 에센스 개수
    public static int GetEssenceCnt( string strCode )
    {
        var tbl = ItemTbl.GetData( strCode );
        return GetEssenceCnt( tbl );
    }

    public static int GetEssenceCnt( CItemData tbl )
    {
        if( tbl == null )
            return 0;

        int nCnt = 0;
        // Sums counts of valid essence slots for this table row.
        for( int i = 0; i < Essence.Count; ++i )
        {
            if( Essence[ i ].IsValid() && Essence[ i ].m_Tbl == tbl )
                nCnt += Essence[ i ].m_Data.nCount;
        }

        return nCnt;
    }
    #endregion
    #region [Inventory- Piece]
    // 조각 추가
    public static void AddPiece( ITEM_DATA data, bool bNew = true )
    {
        // Rejects rows whose itemType is not Piece; same update-or-fill pattern as AddEssence.
        CItemData tbl = ItemTbl.GetData( data.wIdx );
        if( tbl == null || tbl.itemType != eItemType.Piece )
        {
            CpDebug.Log( "error" );
            return;
        }

        // 이미 있던 놈이면 추가
        CItem pItem = User.GetPiece( data.Serial );
        if( pItem != null )
        {   // 갱신
            pItem.UpdateItem( data, tbl );

            if( bNew )
            {
                DB.Save_NewKey( data.Serial.ToString() );
            }
        }
        else
        {   // 추가
            int n = FindEmptyPieceSlot();
            if( n == -1 )
            {
                return;
            }

            Piece[ n ].Init();
            Piece[ n ].UpdateItem( data, tbl );

            if( bNew )
            {
                DB.Save_NewKey( data.Serial.ToString() );
            }
        }
    }

    // Serial으로 조각 찾기
    public static CItem GetPiece( long Serial )
    {
        for( int i = 0; i < Piece.Count; ++i )
        {
            if( Serial == 0 )
                continue;

            if( Piece[ i ].m_Data.Serial == Serial )
            {
                return Piece[ i ];
            }
        }
        return null;
    }
    
    // 조각 개수 - wIdx
    public static int GetPieceCnt( ushort wIdx )
    {
        // Index and code overloads both resolve a table row and defer to the CItemData overload.
        var tbl = ItemTbl.GetData( wIdx );
        return GetPieceCnt( tbl );
    }

    // 조각 개수 - strCode
    public static int GetPieceCnt( string strCode )
    {
        var tbl = ItemTbl.GetData( strCode );
        return GetPieceCnt( tbl );
    }

    // 조각 개수
    public static int GetPieceCnt( CItemData tbl )
    {
        if( tbl == null )
            return 0;

        int nCnt = 0;
        for( int i = 0; i < Piece.Count; ++i )
        {
            if( Piece[ i ].IsValid() && Piece[ i ].m_Tbl == tbl )
                nCnt += Piece[ i ].m_Data.nCount;
        }

        return nCnt;
    }

    // 조각 빈 슬롯 수
    public static int GetEmptyPieceSlotCnt()
    {
        int n = 0;
        // Counts against the fixed Defines.MAX_PIECE_INVEN rather than a per-user slot count.
        for( int i = 0; i < Defines.MAX_PIECE_INVEN; ++i )
        {
            if( Piece[ i ].m_Data.Serial != 0 )
                n++;
        }
        return Defines.MAX_PIECE_INVEN - n;
    }

    // 빈 조각 슬롯 찾기
    public static int FindEmptyPieceSlot()
    {
        for( int i = 0; i < Piece.Count; ++i )
        {
            if( Piece[ i ].m_Data.Serial == 0 )
            {
                return i;
            }
        }
        return -1;
    }
    #endregion
    #region [Inventory- Medal]
    // 메달 추가
    public static void AddMedal( ITEM_DATA data, bool bNew = true, bool bIgnoreTbl = false )
    {
        if(data.wIdx == 0)
        {
            //.. ignore - 메달 삭제는 Serial만 갖고 한다.
            return;
        }

        CItemData tbl = ItemTbl.GetData( data.wIdx );
        // With bIgnoreTbl true the type check is skipped, so a medal can be stored with a null or
        // non-medal table row.
        if ( bIgnoreTbl == false )
        {
            if( tbl == null || tbl.itemType != eItemType.Medal )
            {
                CpDebug.Log( "error" );
                return;
            }
        }

        // Existing medal with this serial is updated in place; otherwise the first empty medal
        // slot is filled.
        CItem pItem = User.GetMedal( data.Serial );
        if( pItem != null )
        {   // 갱신
            pItem.UpdateItem( data, tbl );

            if( bNew )
            {
                DB.Save_NewKey( data.Serial.ToString() );
            }
        }
        else
        {   // 추가
            int n = FindEmptyMedalSlot();
            if( n == -1 )
            {
                return;
            }

            Medal[ n ].Init();
            Medal[ n ].UpdateItem( data, tbl );

            if( bNew )
            {
                DB.Save_NewKey( data.Serial.ToString() );
            }
        }
    }

    // 메달 찾기
    public static CItem GetMedal( long Serial )
    {
        for( int i = 0; i < Medal.Count; ++i )
        {
            if( Serial == 0 )
                continue;

            if( Medal[ i ].m_Data.Serial == Serial )
            {
                return Medal[ i ];
            }
        }
        return null;
    }

    public static CItem GetMedal( string strCode )
    {
        for( int i = 0; i < Medal.Count; ++i )
        {
            if( Medal[ i ].m_Tbl == null )
                continue;

            if( Medal[ i ].m_Tbl.code == strCode )
            {
                return Medal[ i ];
            }
        }

        return null;
    }

    // 메달 개수
    public static int GetMedalCnt( string strCode )
    {
        var tbl = ItemTbl.GetData( strCode );
        return GetMedalCnt( tbl );
    }

    public static int GetMedalCnt( CItemData tbl )
    {
        if( tbl == null )
            return 0;

        int nCnt = 0;
        for ( int i = 0; i < Medal.Count; ++i )
        {
            if( Medal[ i ].IsValid() && Medal[ i ].m_Tbl == tbl )
                nCnt += Medal[ i ].m_Data.nCount;
        }

        return nCnt;
    }

    // 메달 빈 슬롯 수
    public static int GetEmptyMedalSlotCnt()
    {
        int n = 0;
        // Counts against eInven.Medal, the full length Init gave the list.
        for( int i = 0; i < (int)eInven.Medal; ++i )
        {
            if( Medal[ i ].m_Data.Serial != 0 )
                n++;
        }
        return (int)eInven.Medal - n;
    }

    // 빈 메달 슬롯 찾기
    public static int FindEmptyMedalSlot()
    {
        for( int i = 0; i < Medal.Count; ++i )
        {
            if( Medal[ i ].m_Data.Serial == 0 )
            {
                return i;
            }
        }
        return -1;
    }
    #endregion
    #region [Inventory- SoulStone]
    // 영혼석 추가
    public static void AddSoulStone( ITEM_DATA data, bool bNew = true )
    {
        // Rejects rows whose itemType is not SoulStone; same update-or-fill pattern as the other
        // bag kinds.
        CItemData tbl = ItemTbl.GetData( data.wIdx );
        if( tbl == null || tbl.itemType != eItemType.SoulStone )
        {
            CpDebug.Log( "error" );
            return;
        }

        CItem pItem = User.GetSoulStone( data.Serial );
        if( pItem != null )
        {   // 갱신
            pItem.UpdateItem( data, tbl );
            if( bNew )
            {
                DB.Save_NewKey( data.Serial.ToString() );
            }
        }
        else
        {   // 추가
            int n = FindEmptySoulStoneSlot();
            if( n == -1 )
            {
                return;
            }

            SoulStone[ n ].Init();
            SoulStone[ n ].UpdateItem( data, tbl );

            if( bNew )
            {
                DB.Save_NewKey( data.Serial.ToString() );
            }
        }
    }

    // 영혼석 찾기
    public static CItem GetSoulStone( long Serial )
    {
        for( int i = 0; i < SoulStone.Count; ++i )
        {
            if( Serial == 0 )
                continue;

            if( SoulStone[ i ].m_Data.Serial == Serial )
            {
                return SoulStone[ i ];
            }
        }

        // After the bag, stones equipped on each soul scroll are searched too, so an equipped
        // stone is also found by serial.
        for( int i = 0; i < aSoulScroll.Length; ++i )
        {
            for( int j = 0; j < aSoulScroll[ i ].m_aEquip.Length; ++j )
            {
                if( Serial == 0 )
                    continue;

                if( aSoulScroll[ i ].m_aEquip[ j ].m_Data.Serial == Serial )
                {
                    return aSoulScroll[ i ].m_aEquip[ j ];
                }
            }
        }
        return null;
    }

    public static CItem GetSoulStone( long Serial, eFromType fromType )
    {
        // Restricted lookup: only Inven is handled, any other source returns null.
        switch( fromType )
        {
            case eFromType.Inven:
                {
                    for( int i = 0; i < SoulStone.Count; ++i )
                    {
                        if( Serial == 0 )
                            continue;

                        if( SoulStone[ i ].m_Data.Serial == Serial )
                        {
                            return SoulStone[ i ];
                        }
                    }
                }
                break;
        }
        return null;
    }

    // 영혼석 빈 슬롯 수
    public static int GetEmptySoulStoneSlotCnt()
    {
        int n = 0;
        // Counts occupied slots among the first Defines.MAX_SOULSTONE_INVEN entries and subtracts
        // them from data.bySoulStoneSlotCnt.
        for( int i = 0; i < Defines.MAX_SOULSTONE_INVEN; ++i )
        {
            if( SoulStone[ i ].m_Data.Serial != 0 )
                n++;
        }

        return data.bySoulStoneSlotCnt - n;
    }

    // 빈 영혼석 슬롯 찾기
    public static int FindEmptySoulStoneSlot()
    {
        for( int i = 0; i < SoulStone.Count; ++i )
        {
            if( SoulStone[ i ].m_Data.Serial == 0 )
            {
                return i;
            }
        }

        return -1;
    }
    #endregion
    #region [Note, Gift Sorting]
    // 공지리스트
    private class NoteComparer : IComparer<CNote>
    {
        public int Compare( CNote a, CNote b )
        {
            // Arguments are compared in reverse, so newer dates sort first.
            return b.date.CompareTo( a.date );
        }
    }

    // 선물 수령 리스트
    private class GiftComparer : IComparer<CGift>
    {
        public int Compare( CGift a, CGift b )
        {
            // Same descending date order for gifts.
            return b.date.CompareTo( a.date );
        }
    }

    public static void SortingNote()
    {
        NoteList.Sort( new NoteComparer() );
    }

    public static void SortingGift()
    {
        GiftList.Sort( new GiftComparer() );
    }
    #endregion

    // 4배 이용권 활성화 여부 확인
    public static bool EnableQuadTimer()
    {
        // Treats data.tQuadRuple as seconds added to the base DateTime built here and compares the
        // result with the device's local DateTime.Now; true while the expiry is now or later.
        var rTime = new DateTime( 1970, 1, 1, 9, 0, 0 ).AddSeconds( data.tQuadRuple );
        TimeSpan resultTime = rTime - DateTime.Now;

        if( resultTime >= TimeSpan.Zero )
        {
            return true;
        }

        return false;
    }

    //4배 이용권 남은 시간 표시 함수 [ 형식 :: 시간(일, 시, 분) ]
    static public string QuadRupleEndTimer()
    {
        string strFomat = string.Empty;

        var rTime = new DateTime( 1970, 1, 1, 9, 0, 0 ).AddSeconds( data.tQuadRuple );
        TimeSpan resultTime = rTime - DateTime.Now;

        if( resultTime >= TimeSpan.Zero )
        {
            // Shows only the largest unit: whole days when at least one day remains, otherwise
            // hours, otherwise minutes with the [FF0000] prefix. Under one minute or already
            // expired, the result is empty. Example: 26 hours left gives "1 일".
            if( 1.0d <= resultTime.TotalDays )
            {
                strFomat = resultTime.Days.ToString() + " 일";
            }
            else if( 1.0d <= resultTime.TotalHours )
            {
                strFomat = resultTime.Hours.ToString() + " 시간";
            }
            else if( 1.0d <= resultTime.TotalMinutes )
            {
                strFomat = "[FF0000]" + resultTime.Minutes.ToString() + " 분";
            }
        }

        return strFomat;
    }

    static public string QuadRupleEndTimer_Desc(int m_nValue = 0, int nCooltime = 0 )
    {
        long tLeftTime = 0;

        // m_nValue 1, 2 or 3 chooses data.tLastStoreFreeUnit, tLastStoreFreeItem or
        // tLastStoreFreeCard minus m_tCurServerTime; any other value leaves 0 seconds.
        switch( m_nValue )
        {
        case 1:
            tLeftTime = data.tLastStoreFreeUnit - m_tCurServerTime;
            break;

        case 2:
            tLeftTime = data.tLastStoreFreeItem - m_tCurServerTime;
            break;

        case 3:
            tLeftTime = data.tLastStoreFreeCard - m_tCurServerTime;
            break;
        }

        string strFomat = string.Empty;

        // Seconds become TimeSpan ticks by multiplying by 10,000,000, since one tick is 100
        // nanoseconds.
        TimeSpan resultTime= new TimeSpan(tLeftTime * 10000000);
        if (resultTime >= TimeSpan.Zero)
        {
            // Chooses a localized format by remaining hours: 49 or more, 48 to 49, 25 to 48, 24 to
            // 25, 1 to 24, under an hour with at least a minute, and under a minute. Example: 10 h
            // 55 m left uses STR_FREE DRAW_04 with 10 and 55.
            if ( 49d <= resultTime.TotalHours)
            {// 2일 1시간 5분 남음
                strFomat = string.Format(KW.Get("STR_FREE DRAW_02"), resultTime.Days, resultTime.Hours);
            }
            else if ((49d > resultTime.TotalHours) && (48d <= (resultTime.TotalHours)))
            {// 1일 23시간 59분 남음
                strFomat = string.Format(KW.Get("STR_FREE DRAW_02"), resultTime.Days, resultTime.Minutes);
            }
            else if ((48d > resultTime.TotalHours) && (25d <= (resultTime.TotalHours)))
            {// 1일 4분 남음
                strFomat = string.Format(KW.Get("STR_FREE DRAW_02"), resultTime.Days, resultTime.Hours);
            }
            else if ((25d > resultTime.TotalHours) && (24d <= (resultTime.TotalHours)))
            {// 1일 남음
                strFomat = string.Format(KW.Get("STR_FREE DRAW_03"), resultTime.Days, resultTime.Minutes);
            }
            else if ((24d > resultTime.TotalHours) && (1d <= (resultTime.TotalHours)))
            {// 10시간 55분 남음
                strFomat = string.Format(KW.Get("STR_FREE DRAW_04"), resultTime.Hours, resultTime.Minutes);
            }
            else if ((1d > resultTime.TotalHours) && (1d <= (resultTime.TotalMinutes)))
            {// 21분 59초 남음
                strFomat = string.Format(KW.Get("STR_FREE DRAW_05"), resultTime.Minutes, resultTime.Seconds);
            }
            else if ((60d > resultTime.TotalSeconds))
            {// 2초 남음
                strFomat = string.Format(KW.Get("STR_FREE DRAW_06"), resultTime.Seconds);
            }
        }
        else
        {
            // 시간 초과시 다시 갱신
            CpUI_Store.UpdateList();
        }

        return strFomat;
    }

    static public void ServerTimeRes( ref SERVER_TIME_RES_S_TO_C recv )
    {
        // Server time is stored before the refresh calls that follow, so any of them reading
        // m_tCurServerTime sees the new value.
        m_tCurServerTime = recv.tCurServerTime;

        // 시간 체크
        CpUI_Store.UpdateList();

        // 영웅 소환남은 시간 및 계산.
        BattleRecord.m_fCanSummonAccumTime = 0.0f;

        // 등대 시간 계산
        GoldTree.RecvServerTimeStateRes( ref recv );

        // 무한 던전 남은시간
        CpUI_Area_EndlessDungeon.ApplyTimeAndTimeText();
        CpUI_BattleInfo.ApplyTimeAndTimeText();
        // GiftTimeLift 남은시간
        Gift.m_tPlayTime = (long)Time.realtimeSinceStartup;

        // 접속 보상 시간 계산
        ConnectReward.RecvServerTimeRes( ref recv );

        // 핫시간, 편지 UI 갱신
        CpUI_LobbyEx.m_byEvent = recv.byEvent;
        // Event flags are stored on the lobby before its hot-time UI is redrawn.
        CpUI_LobbyEx.UpdateHottimeUI();
    }

    
    // 보상 정보 처리
    public static void AddReward( NETWORK.Protocol.REWARD reward )
    {
        // A reward with wIdx 0 is ignored entirely, including the currency cases at the end.
        if( reward.wIdx == 0 )
            return;   

        switch( (eRewardType)reward.byType )
        {
            case eRewardType.Unit:
                {
                    // Unit rewards start at level 1 with the reward's serial and date; the unit
                    // table decides whether the result goes to pets or units.
                    var data = new UNIT_DATA( true );
                    data.byLevel = 1;
                    data.wIdx = reward.wIdx;
                    data.Serial = reward.Serial;
                    data.tDate = reward.tDate;

                    CUnitData tbl = UnitTbl.GetData( data.wIdx );
                    if( tbl == null )
                        return;

                    if( tbl.unitDataType == eUnitDataType.Pet )
                        User.AddPet( data, true );
                    else
                        User.AddUnit( data, true );
                    
                    // Grade SSS or higher, or a table chat flag of CHATTING_ON, announces the new
                    // unit in chat under the player's ID.
                    if ( (int)tbl.grade >= (int)eGrade.SSS || tbl.byChatting == (byte)NETWORK.Protocol.USER_DATA.eCHATTING_VALUE.CHATTING_ON )
                    {
                        CChatting tmpInfo       = new CChatting();
                        tmpInfo.m_strID         = User.ID;
                        tmpInfo.m_eType         = eChatting.Unit;
                        tmpInfo.m_wIndex        = reward.wIdx;
                        Chatting.SendChattingMsg( tmpInfo.m_strID, tmpInfo.m_eType, tmpInfo.m_wIndex );
                    }
                }
                break;

            case eRewardType.Item:
                {
                    // Copies the reward's lock flags and four option pairs into a fresh ITEM_DATA.
                    var data = new ITEM_DATA( true );
                    data.wIdx = reward.wIdx;
                    data.Serial = reward.Serial;
                    data.nCount = reward.nCnt;
                    data.bLock[0] = reward.byLock[0];
                    data.bLock[1] = reward.byLock[1];
                    data.tDate = reward.tDate;
                    data.nValue = reward.nValue;
                    data.aOptionType[0] = reward.aOptionType[0];
                    data.aOptionType[1] = reward.aOptionType[1];
                    data.aOptionType[2] = reward.aOptionType[2];
                    data.aOptionType[3] = reward.aOptionType[3];
                    data.aOptionValue[0] = reward.aOptionValue[0];
                    data.aOptionValue[1] = reward.aOptionValue[1];
                    data.aOptionValue[2] = reward.aOptionValue[2];
                    data.aOptionValue[3] = reward.aOptionValue[3];

                    var tmpData = ItemTbl.GetData(data.wIdx);
                    if (tmpData == null)
                        return;

                    // Routes by table itemType to the matching bag; GiftTicket rewards are not
                    // stored, and every other type goes to the item bag.
                    switch (tmpData.itemType)
                    {
                        case eItemType.Essence: User.AddEssence(data, true); break;
                        case eItemType.GiftTicket: break;
                        case eItemType.Piece: User.AddPiece(data, true); break;
                        case eItemType.Medal: User.AddMedal(data, true); break;
                        case eItemType.SoulStone: User.AddSoulStone(data, true); break;

                        default:
                            {
                                User.AddItem(data, true);
                                if (tmpData.nGrade >= (int)eGrade.SSS)
                                {
                                    CChatting tmpInfo = new CChatting();
                                    tmpInfo.m_strID = User.ID;
                                    tmpInfo.m_eType = eChatting.Item;
                                    tmpInfo.m_wIndex = reward.wIdx;
                                    Chatting.SendChattingMsg(tmpInfo.m_strID, tmpInfo.m_eType, tmpInfo.m_wIndex);
                                }
                            }
                            break;
                    }
                   
                }
                break;

            case eRewardType.Card:
                {
                    var data = new CARD_DATA( true );
                    data.wIdx   = reward.wIdx;
                    data.Serial = reward.Serial;
                    data.tDate  = reward.tDate;
                    data.aOptionType[0] = reward.aOptionType[0];
                    data.aOptionType[1] = reward.aOptionType[1];
                    data.aOptionType[2] = reward.aOptionType[2];
                    data.aOptionType[3] = reward.aOptionType[3];
                    data.aOptionValue[0] = reward.aOptionValue[0];
                    data.aOptionValue[1] = reward.aOptionValue[1];
                    data.aOptionValue[2] = reward.aOptionValue[2];
                    data.aOptionValue[3] = reward.aOptionValue[3];

                    // AddCard rejects a card with no table row itself; the lookup after it only
                    // decides whether a chat announcement is sent.
                    User.AddCard( data, true );
                    CItemData tbl = ItemTbl.GetData( reward.wIdx );
                    if ( tbl == null )
                        return;
                    if( tbl.nGrade >= (int)eGrade.SSS )
                    {
                        CpDebug.Log( "Chatting Send" );
                        CChatting tmpInfo = new CChatting();
                        tmpInfo.m_strID = User.ID;
                        tmpInfo.m_eType = eChatting.Item;
                        tmpInfo.m_wIndex = reward.wIdx;
                        Chatting.SendChattingMsg( tmpInfo.m_strID, tmpInfo.m_eType, tmpInfo.m_wIndex );
                    }
                }
                break;

            // Balance and stamina rewards assign nCnt directly rather than adding it to the
            // current value.
            case eRewardType.Gold: data.nMoney = reward.nCnt; break;
            case eRewardType.HeroCoin: data.nHCoin = reward.nCnt; break;
            case eRewardType.Gem: data.nGem = reward.nCnt; break;
            case eRewardType.GP: data.nGp = reward.nCnt; break;
            case eRewardType.GCoin: data.nGuildCoin = reward.nCnt; break;
            case eRewardType.SP: data.nSp = reward.nCnt; break;
            case eRewardType.AP: data.nAp = reward.nCnt; break;
        }
    }

    // 재접속 준비
    public static void ReConnect_Save()
    {
        // Copies the account ID and session values into the reconnect fields, marks a reconnect as
        // pending and sets m_byLogin to 0.
        m_bReConnect          = true;
        m_szID_ReConnect      = ID;
        m_byDID_ReConnect     = data.byDID;
        m_nID_Fenvirio_ReConnect = data.nID_Fenvirio;
        m_nSessionKey_ReConnect = data.nSessionKey;

        m_byLogin = 0;
    }

    public static void ReConnect_Load()
    {
        // Clearing the flag first means ReConnect restores at most once per save.
        m_bReConnect         = false;
        ID                   = m_szID_ReConnect;
        data.byDID           = m_byDID_ReConnect;
        data.nID_Fenvirio       = m_nID_Fenvirio_ReConnect;
        data.nSessionKey     = m_nSessionKey_ReConnect;
    }

    public static void ReConnect()
    {
        // Restores the saved session only when ReConnect_Save has run since the last restore.
        if( m_bReConnect )
        {
            ReConnect_Load();
        }
    }

    public static bool IsVipBenefit( eVipBenefitType benefitType, eVipContentsType contentsType )
    {
        float fResult = 0;
        // Sums the matching benefit values over VIP grades 1 up to data.nVipGrade, three entries
        // per grade, stopping at the first grade with no row; true when the sum is non-zero.
        // Example: grades 1 and 3 each grant 5 of this kind, so at grade 3 the sum is 10 and the
        // result is true.
        for (int i = 0; i < data.nVipGrade; ++i)
        {
            var tmpData = VipTbl.GetData( ( ushort )( i + 1 ) );
            if( tmpData == null )
                break;
            for( int j = 0; j < 3; ++j )
            {
                if( tmpData.aBenefit[ j ].nKind == ( int )benefitType && tmpData.aBenefit[ j ].nType == ( int )contentsType )
                {
                    fResult += tmpData.aBenefit[ j ].fValue;
                }
            }
        }

        if( fResult == 0 )
            return false;

        return true;
    }

    public static float GetVipBenefit( eVipBenefitType benefitType, eVipContentsType contentsType )
    {
        float fResult = 0;

        // Same summation as IsVipBenefit, returning the total instead of a flag; grade 0 gives 0.
        for( int i = 0; i < data.nVipGrade; ++i )
        {
            var tmpData = VipTbl.GetData( ( ushort )( i + 1 ) );
            if( tmpData == null )
                break;
            for( int j = 0; j < 3; ++j )
            {
                if( tmpData.aBenefit[ j ].nKind == ( int )benefitType && tmpData.aBenefit[ j ].nType == ( int )contentsType )
                {
                    fResult += tmpData.aBenefit[ j ].fValue;
                }
            }
        }

        return fResult;
    }


}
