using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_BATTLE_RECORD_ALRAM_RES_S_TO_C
    {
        public int nResult;
        public long tLastTime;
        public ARENA_BATTLE_RECORD_ALRAM_RES_S_TO_C(bool b)
        {
            nResult = 0;
            tLastTime = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_BATTLE_RECORD_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ARENA_BATTLE_RECORD_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_BATTLE_RECORD_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)ConstDef.eConstDef.BATTLE_ARENA_RECORD_LIST_MAX_CNT)]
        public BATTLE_ARENA_RECORD_LIST_DATA[] aRecordData;
        public ARENA_BATTLE_RECORD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aRecordData = new BATTLE_ARENA_RECORD_LIST_DATA[ (int)ConstDef.eConstDef.BATTLE_ARENA_RECORD_LIST_MAX_CNT ];
            for ( int i = 0; i < aRecordData.Length; ++i ) { aRecordData[ i ] = new BATTLE_ARENA_RECORD_LIST_DATA( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_BATTLE_SEASON_GIFT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ARENA_BATTLE_SEASON_GIFT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_BATTLE_SEASON_GIFT_RES_S_TO_C
    {
        public int nResult;
        public ARENA_BATTLE_SEASON_GIFT_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_BATTLE_SEASON_RANK_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ARENA_BATTLE_SEASON_RANK_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_BATTLE_SEASON_RANK_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)ConstDef.eConstDef.BATTLE_ARENA_LIST_MAX_CNT)]
        public BATTLE_ARENA_SEASON_RANK_LIST_DATA_S[] aSeasonRankData;
        public ARENA_BATTLE_SEASON_RANK_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aSeasonRankData = new BATTLE_ARENA_SEASON_RANK_LIST_DATA_S[ (int)ConstDef.eConstDef.BATTLE_ARENA_LIST_MAX_CNT ];
            for ( int i = 0; i < aSeasonRankData.Length; ++i ) { aSeasonRankData[ i ] = new BATTLE_ARENA_SEASON_RANK_LIST_DATA_S( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_CLASS_UP_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ARENA_CLASS_UP_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_CLASS_UP_RES_S_TO_C
    {
        public int nResult;
        public ARENA_CLASS_UP_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_FIND_MATCH_ITEM_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byEnemyIdx;
        public byte byPartyIdx;
        public ARENA_FIND_MATCH_ITEM_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byEnemyIdx = 0;
            byPartyIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_FIND_MATCH_ITEM_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UNIT_ITEM_DATA_S[] aEquip;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public ITEM_DATA_S[] aSoulStone;
        public byte byEnemyIdx;
        public byte byPartyIdx;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szName;
        public ARENA_FIND_MATCH_ITEM_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aEquip = new UNIT_ITEM_DATA_S[ 6 ];
            for ( int i = 0; i < aEquip.Length; ++i ) { aEquip[ i ] = new UNIT_ITEM_DATA_S( true ); }
            aSoulStone = new ITEM_DATA_S[ 5 ];
            for ( int i = 0; i < aSoulStone.Length; ++i ) { aSoulStone[ i ] = new ITEM_DATA_S( true ); }
            byEnemyIdx = 0;
            byPartyIdx = 0;
            szName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_FIND_MATCH_UNIT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ARENA_FIND_MATCH_UNIT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_FIND_MATCH_UNIT_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UNIT_DATA_S[] aParty_0_Unit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UNIT_DATA_S[] aParty_1_Unit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UNIT_DATA_S[] aParty_2_Unit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UNIT_DATA_S[] aParty_3_Unit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UNIT_DATA_S[] aParty_4_Unit;
        public byte byLeaderIdx_0;
        public byte byLeaderIdx_1;
        public byte byLeaderIdx_2;
        public byte byLeaderIdx_3;
        public byte byLeaderIdx_4;
        public byte byState;
        public int nRank;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szName;
        public ushort wUserLv;
        public ARENA_FIND_MATCH_UNIT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aParty_0_Unit = new UNIT_DATA_S[ 6 ];
            for ( int i = 0; i < aParty_0_Unit.Length; ++i ) { aParty_0_Unit[ i ] = new UNIT_DATA_S( true ); }
            aParty_1_Unit = new UNIT_DATA_S[ 6 ];
            for ( int i = 0; i < aParty_1_Unit.Length; ++i ) { aParty_1_Unit[ i ] = new UNIT_DATA_S( true ); }
            aParty_2_Unit = new UNIT_DATA_S[ 6 ];
            for ( int i = 0; i < aParty_2_Unit.Length; ++i ) { aParty_2_Unit[ i ] = new UNIT_DATA_S( true ); }
            aParty_3_Unit = new UNIT_DATA_S[ 6 ];
            for ( int i = 0; i < aParty_3_Unit.Length; ++i ) { aParty_3_Unit[ i ] = new UNIT_DATA_S( true ); }
            aParty_4_Unit = new UNIT_DATA_S[ 6 ];
            for ( int i = 0; i < aParty_4_Unit.Length; ++i ) { aParty_4_Unit[ i ] = new UNIT_DATA_S( true ); }
            byLeaderIdx_0 = 0;
            byLeaderIdx_1 = 0;
            byLeaderIdx_2 = 0;
            byLeaderIdx_3 = 0;
            byLeaderIdx_4 = 0;
            byState = 0;
            nRank = 0;
            szName = string.Empty;
            wUserLv = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_RANK_LIST_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ARENA_RANK_LIST_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_RANK_LIST_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)ConstDef.eConstDef.BATTLE_ARENA_LIST_MAX_CNT)]
        public BATTLE_ARENA_RANK_LIST_DATA[] aRankData;
        public ARENA_RANK_LIST_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aRankData = new BATTLE_ARENA_RANK_LIST_DATA[ (int)ConstDef.eConstDef.BATTLE_ARENA_LIST_MAX_CNT ];
            for ( int i = 0; i < aRankData.Length; ++i ) { aRankData[ i ] = new BATTLE_ARENA_RANK_LIST_DATA( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_UPDATE_COUNT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byType;
        public ARENA_UPDATE_COUNT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byType = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_UPDATE_COUNT_RES_S_TO_C
    {
        public int nResult;
        public byte byType;
        public long lCurrServerTime;
        public long lLastBattleArena;
        public int nArenaTodayCnt;
        public int nGem;
        public int nInitCooltimeCnt;
        public int nInitRemainCnt;
        public int nRemainCnt;
        public ARENA_UPDATE_COUNT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byType = 0;
            lCurrServerTime = 0;
            lLastBattleArena = 0;
            nArenaTodayCnt = 0;
            nGem = 0;
            nInitCooltimeCnt = 0;
            nInitRemainCnt = 0;
            nRemainCnt = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_USER_INFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szUserName;
        public ARENA_USER_INFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szUserName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_USER_INFO_RES_S_TO_C
    {
        public int nResult;
        public UNIT_DATA_S LeaderUnitData;
        public UNIT_ITEM_DATA_S LeaderUnitItemData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UNIT_DATA_S[] aParty_0_Unit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UNIT_DATA_S[] aParty_1_Unit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UNIT_DATA_S[] aParty_2_Unit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UNIT_DATA_S[] aParty_3_Unit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UNIT_DATA_S[] aParty_4_Unit;
        public byte byLeaderSlot_0;
        public byte byLeaderSlot_1;
        public byte byLeaderSlot_2;
        public byte byLeaderSlot_3;
        public byte byLeaderSlot_4;
        public byte byLevel;
        public int nExp;
        public int nRank;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string szComment;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szUserName;
        public ARENA_USER_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            LeaderUnitData = new UNIT_DATA_S( true );
            LeaderUnitItemData = new UNIT_ITEM_DATA_S( true );
            aParty_0_Unit = new UNIT_DATA_S[ 6 ];
            for ( int i = 0; i < aParty_0_Unit.Length; ++i ) { aParty_0_Unit[ i ] = new UNIT_DATA_S( true ); }
            aParty_1_Unit = new UNIT_DATA_S[ 6 ];
            for ( int i = 0; i < aParty_1_Unit.Length; ++i ) { aParty_1_Unit[ i ] = new UNIT_DATA_S( true ); }
            aParty_2_Unit = new UNIT_DATA_S[ 6 ];
            for ( int i = 0; i < aParty_2_Unit.Length; ++i ) { aParty_2_Unit[ i ] = new UNIT_DATA_S( true ); }
            aParty_3_Unit = new UNIT_DATA_S[ 6 ];
            for ( int i = 0; i < aParty_3_Unit.Length; ++i ) { aParty_3_Unit[ i ] = new UNIT_DATA_S( true ); }
            aParty_4_Unit = new UNIT_DATA_S[ 6 ];
            for ( int i = 0; i < aParty_4_Unit.Length; ++i ) { aParty_4_Unit[ i ] = new UNIT_DATA_S( true ); }
            byLeaderSlot_0 = 0;
            byLeaderSlot_1 = 0;
            byLeaderSlot_2 = 0;
            byLeaderSlot_3 = 0;
            byLeaderSlot_4 = 0;
            byLevel = 0;
            nExp = 0;
            nRank = 0;
            szComment = string.Empty;
            szGuildName = string.Empty;
            szUserName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_USER_ITEM_INFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byPartyIdx;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szUserName;
        public ARENA_USER_ITEM_INFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byPartyIdx = 0;
            szUserName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_USER_ITEM_INFO_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public ITEM_DATA_S[] aSoulStone;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UNIT_ITEM_DATA_S[] aUnitItemData;
        public byte byPartyIdx;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szUserName;
        public ARENA_USER_ITEM_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aSoulStone = new ITEM_DATA_S[ 5 ];
            for ( int i = 0; i < aSoulStone.Length; ++i ) { aSoulStone[ i ] = new ITEM_DATA_S( true ); }
            aUnitItemData = new UNIT_ITEM_DATA_S[ 6 ];
            for ( int i = 0; i < aUnitItemData.Length; ++i ) { aUnitItemData[ i ] = new UNIT_ITEM_DATA_S( true ); }
            byPartyIdx = 0;
            szUserName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_USER_RANK_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byRefresh;
        public ARENA_USER_RANK_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byRefresh = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ARENA_USER_RANK_RES_S_TO_C
    {
        public int nResult;
        public byte byClass;
        public int nMaxRank;
        public int nRank;
        public ARENA_USER_RANK_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byClass = 0;
            nMaxRank = 0;
            nRank = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ARENA_INFO_RES_S_TO_C
    {
        public int nResult;
        public BATTLE_ARENA_DATA_S ArenaData;
        public long tLastBattle;
        public BATTLE_ARENA_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            ArenaData = new BATTLE_ARENA_DATA_S( true );
            tLastBattle = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct INCREASE_BATTLE_ARENA_SCORE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public int nArenaScore;
        public INCREASE_BATTLE_ARENA_SCORE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nArenaScore = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct INCREASE_BATTLE_ARENA_SCORE_RES_S_TO_C
    {
        public int nResult;
        public INCREASE_BATTLE_ARENA_SCORE_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RECEIVE_BATTLE_ARENA_REWARD_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public RECEIVE_BATTLE_ARENA_REWARD_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RECEIVE_BATTLE_ARENA_REWARD_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public REWARD_S[] aGacha;
        public RECEIVE_BATTLE_ARENA_REWARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aGacha = new REWARD_S[ 3 ];
            for ( int i = 0; i < aGacha.Length; ++i ) { aGacha[ i ] = new REWARD_S( true ); }
        }
    }
}
