using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USER_DATA_S
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string chName;
        public byte byLevel;
        public int nExp;
        public byte byKingdom;
        public int nAp;
        public int nSp;
        public int nGp;
        public int nMoney;
        public int nGem;
        public int nHCoin;
        public int nGuildCoin;
        public int nMileage;
        public int nVipGrade;
        public float fVipExp;
        public double dVipGift;
        public byte byUnitSlotCnt;
        public byte byPetSlotCnt;
        public byte byItemSlotCnt;
        public byte byCardSlotCnt;
        public byte bySoulStoneSlotCnt;
        public byte byFirstDefeat;
        public byte byRaidCnt;
        public byte byRealRaidCnt;
        public byte byWantedCnt;
        public byte byBattleArenaCnt;
        public byte byBattleArena_Class;
        public byte byBattleArena_CountInit_Cnt;
        public byte byBattleArena_TimeInit_Cnt;
        public byte byTrialtower_NCnt;
        public byte byTrialtower_HCnt;
        public long tTrialtower_day;
        public long tLastBattleArena;
        public long tLastGoldTree;
        public long tLastConnectReward;
        public int nConnectRewardCnt;
        public long tLastStoreFreeUnit;
        public long tLastStoreFreeItem;
        public long tLastStoreFreeCard;
        public long tQuadRuple;
        public ushort wHeroStoneLevel;
        public ushort wHeroStoneExp;
        public ushort wHeroStoneRemainingvalue;
        public long tHeroStoneCoolTime;
        public byte byHeroStoneRewardCount;
        public byte byAttendanceState;
        public byte byAttendanceCnt;
        public byte byNewAttendanceCnt;
        public byte byEventAttendanceCnt;
        public byte byComeBackAttendanceCnt;
        public byte byLvUpPack_0;
        public byte byLvUpPack_1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public STORE_PACKAGE_DATA[] aStorePackage;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public int[] labyrinth_clear_data;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string m_szGuildName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string m_szAskGuildName;
        public long m_nGuildChannel;
        public long m_nLeaderUnitSerial;
        public ulong lTutorial_0;
        public ulong lTutorial_1;
        public USER_DATA_S(bool b)
        {
            chName = string.Empty;
            byLevel = 0;
            nExp = 0;
            byKingdom = 0;
            nAp = 0;
            nSp = 0;
            nGp = 0;
            nMoney = 0;
            nGem = 0;
            nHCoin = 0;
            nGuildCoin = 0;
            nMileage = 0;
            nVipGrade = 0;
            fVipExp = 0;
            dVipGift = 0;
            byUnitSlotCnt = 0;
            byPetSlotCnt = 0;
            byItemSlotCnt = 0;
            byCardSlotCnt = 0;
            bySoulStoneSlotCnt = 0;
            byFirstDefeat = 0;
            byRaidCnt = 0;
            byRealRaidCnt = 0;
            byWantedCnt = 0;
            byBattleArenaCnt = 0;
            byBattleArena_Class = 0;
            byBattleArena_CountInit_Cnt = 0;
            byBattleArena_TimeInit_Cnt = 0;
            byTrialtower_NCnt = 0;
            byTrialtower_HCnt = 0;
            tTrialtower_day = 0;
            tLastBattleArena = 0;
            tLastGoldTree = 0;
            tLastConnectReward = 0;
            nConnectRewardCnt = 0;
            tLastStoreFreeUnit = 0;
            tLastStoreFreeItem = 0;
            tLastStoreFreeCard = 0;
            tQuadRuple = 0;
            wHeroStoneLevel = 0;
            wHeroStoneExp = 0;
            wHeroStoneRemainingvalue = 0;
            tHeroStoneCoolTime = 0;
            byHeroStoneRewardCount = 0;
            byAttendanceState = 0;
            byAttendanceCnt = 0;
            byNewAttendanceCnt = 0;
            byEventAttendanceCnt = 0;
            byComeBackAttendanceCnt = 0;
            byLvUpPack_0 = 0;
            byLvUpPack_1 = 0;
            aStorePackage = new STORE_PACKAGE_DATA[ 3 ];
            for ( int i = 0; i < aStorePackage.Length; ++i ) { aStorePackage[ i ] = new STORE_PACKAGE_DATA( true ); }
            labyrinth_clear_data = new int[ 5 ];
            m_szGuildName = string.Empty;
            m_szAskGuildName = string.Empty;
            m_nGuildChannel = 0;
            m_nLeaderUnitSerial = 0;
            lTutorial_0 = 0;
            lTutorial_1 = 0;
        }
    }
    public struct USER_DATA
    {
        public enum eCHATTING_VALUE
        {
            CHATTING_ON = 1,
        }
        public int nID_Fenvirio;
        public ulong nSessionKey;
        public byte byDID;
        public int nApMax;
        public int nSpMax;
        public byte byFriendMax;
        public string chName;
        public byte byLevel;
        public int nExp;
        public byte byKingdom;
        public int nAp;
        public int nSp;
        public int nGp;
        public int nMoney;
        public int nGem;
        public int nHCoin;
        public int nGuildCoin;
        public int nMileage;
        public int nVipGrade;
        public float fVipExp;
        public double dVipGift;
        public byte byUnitSlotCnt;
        public byte byPetSlotCnt;
        public byte byItemSlotCnt;
        public byte byCardSlotCnt;
        public byte bySoulStoneSlotCnt;
        public byte byFirstDefeat;
        public byte byRaidCnt;
        public byte byRealRaidCnt;
        public byte byWantedCnt;
        public byte byBattleArenaCnt;
        public byte byBattleArena_Class;
        public byte byBattleArena_CountInit_Cnt;
        public byte byBattleArena_TimeInit_Cnt;
        public byte byTrialtower_NCnt;
        public byte byTrialtower_HCnt;
        public long tTrialtower_day;
        public long tLastBattleArena;
        public long tLastGoldTree;
        public long tLastConnectReward;
        public int nConnectRewardCnt;
        public long tLastStoreFreeUnit;
        public long tLastStoreFreeItem;
        public long tLastStoreFreeCard;
        public long tQuadRuple;
        public ushort wHeroStoneLevel;
        public ushort wHeroStoneExp;
        public ushort wHeroStoneRemainingvalue;
        public long tHeroStoneCoolTime;
        public byte byHeroStoneRewardCount;
        public byte byAttendanceState;
        public byte byAttendanceCnt;
        public byte byNewAttendanceCnt;
        public byte byEventAttendanceCnt;
        public byte byComeBackAttendanceCnt;
        public byte byLvUpPack_0;
        public byte byLvUpPack_1;
        public STORE_PACKAGE_DATA[] aStorePackage;
        public int[] labyrinth_clear_data;
        public string m_szGuildName;
        public string m_szAskGuildName;
        public long m_nGuildChannel;
        public long m_nLeaderUnitSerial;
        public ulong lTutorial_0;
        public ulong lTutorial_1;
        public USER_DATA(bool b)
        {
            nID_Fenvirio = 0;
            nSessionKey = 0;
            byDID = 0;
            nApMax = 0;
            nSpMax = 0;
            byFriendMax = 0;
            chName = string.Empty;
            byLevel = 0;
            nExp = 0;
            byKingdom = 0;
            nAp = 0;
            nSp = 0;
            nGp = 0;
            nMoney = 0;
            nGem = 0;
            nHCoin = 0;
            nGuildCoin = 0;
            nMileage = 0;
            nVipGrade = 0;
            fVipExp = 0;
            dVipGift = 0;
            byUnitSlotCnt = 0;
            byPetSlotCnt = 0;
            byItemSlotCnt = 0;
            byCardSlotCnt = 0;
            bySoulStoneSlotCnt = 0;
            byFirstDefeat = 0;
            byRaidCnt = 0;
            byRealRaidCnt = 0;
            byWantedCnt = 0;
            byBattleArenaCnt = 0;
            byBattleArena_Class = 0;
            byBattleArena_CountInit_Cnt = 0;
            byBattleArena_TimeInit_Cnt = 0;
            byTrialtower_NCnt = 0;
            byTrialtower_HCnt = 0;
            tTrialtower_day = 0;
            tLastBattleArena = 0;
            tLastGoldTree = 0;
            tLastConnectReward = 0;
            nConnectRewardCnt = 0;
            tLastStoreFreeUnit = 0;
            tLastStoreFreeItem = 0;
            tLastStoreFreeCard = 0;
            tQuadRuple = 0;
            wHeroStoneLevel = 0;
            wHeroStoneExp = 0;
            wHeroStoneRemainingvalue = 0;
            tHeroStoneCoolTime = 0;
            byHeroStoneRewardCount = 0;
            byAttendanceState = 0;
            byAttendanceCnt = 0;
            byNewAttendanceCnt = 0;
            byEventAttendanceCnt = 0;
            byComeBackAttendanceCnt = 0;
            byLvUpPack_0 = 0;
            byLvUpPack_1 = 0;
            aStorePackage = new STORE_PACKAGE_DATA[ 3 ];
            for ( int i = 0; i < aStorePackage.Length; ++i ) { aStorePackage[ i ] = new STORE_PACKAGE_DATA( true ); }
            labyrinth_clear_data = new int[ 5 ];
            m_szGuildName = string.Empty;
            m_szAskGuildName = string.Empty;
            m_nGuildChannel = 0;
            m_nLeaderUnitSerial = 0;
            lTutorial_0 = 0;
            lTutorial_1 = 0;
        }
        public USER_DATA(USER_DATA_S d)
        {
            nID_Fenvirio = 0;
            nSessionKey = 0;
            byDID = 0;
            nApMax = 0;
            nSpMax = 0;
            byFriendMax = 0;
            chName = d.chName;
            byLevel = d.byLevel;
            nExp = d.nExp;
            byKingdom = d.byKingdom;
            nAp = d.nAp;
            nSp = d.nSp;
            nGp = d.nGp;
            nMoney = d.nMoney;
            nGem = d.nGem;
            nHCoin = d.nHCoin;
            nGuildCoin = d.nGuildCoin;
            nMileage = d.nMileage;
            nVipGrade = d.nVipGrade;
            fVipExp = d.fVipExp;
            dVipGift = d.dVipGift;
            byUnitSlotCnt = d.byUnitSlotCnt;
            byPetSlotCnt = d.byPetSlotCnt;
            byItemSlotCnt = d.byItemSlotCnt;
            byCardSlotCnt = d.byCardSlotCnt;
            bySoulStoneSlotCnt = d.bySoulStoneSlotCnt;
            byFirstDefeat = d.byFirstDefeat;
            byRaidCnt = d.byRaidCnt;
            byRealRaidCnt = d.byRealRaidCnt;
            byWantedCnt = d.byWantedCnt;
            byBattleArenaCnt = d.byBattleArenaCnt;
            byBattleArena_Class = d.byBattleArena_Class;
            byBattleArena_CountInit_Cnt = d.byBattleArena_CountInit_Cnt;
            byBattleArena_TimeInit_Cnt = d.byBattleArena_TimeInit_Cnt;
            byTrialtower_NCnt = d.byTrialtower_NCnt;
            byTrialtower_HCnt = d.byTrialtower_HCnt;
            tTrialtower_day = d.tTrialtower_day;
            tLastBattleArena = d.tLastBattleArena;
            tLastGoldTree = d.tLastGoldTree;
            tLastConnectReward = d.tLastConnectReward;
            nConnectRewardCnt = d.nConnectRewardCnt;
            tLastStoreFreeUnit = d.tLastStoreFreeUnit;
            tLastStoreFreeItem = d.tLastStoreFreeItem;
            tLastStoreFreeCard = d.tLastStoreFreeCard;
            tQuadRuple = d.tQuadRuple;
            wHeroStoneLevel = d.wHeroStoneLevel;
            wHeroStoneExp = d.wHeroStoneExp;
            wHeroStoneRemainingvalue = d.wHeroStoneRemainingvalue;
            tHeroStoneCoolTime = d.tHeroStoneCoolTime;
            byHeroStoneRewardCount = d.byHeroStoneRewardCount;
            byAttendanceState = d.byAttendanceState;
            byAttendanceCnt = d.byAttendanceCnt;
            byNewAttendanceCnt = d.byNewAttendanceCnt;
            byEventAttendanceCnt = d.byEventAttendanceCnt;
            byComeBackAttendanceCnt = d.byComeBackAttendanceCnt;
            byLvUpPack_0 = d.byLvUpPack_0;
            byLvUpPack_1 = d.byLvUpPack_1;
            aStorePackage = new STORE_PACKAGE_DATA[ 3 ];
            for ( int i = 0; i < aStorePackage.Length; ++i ) { aStorePackage[ i ] = d.aStorePackage[ i ]; }
            labyrinth_clear_data = new int[ 5 ];
            for ( int i = 0; i < labyrinth_clear_data.Length; ++i ) { labyrinth_clear_data[ i ] = d.labyrinth_clear_data[ i ]; }
            m_szGuildName = d.m_szGuildName;
            m_szAskGuildName = d.m_szAskGuildName;
            m_nGuildChannel = d.m_nGuildChannel;
            m_nLeaderUnitSerial = d.m_nLeaderUnitSerial;
            lTutorial_0 = d.lTutorial_0;
            lTutorial_1 = d.lTutorial_1;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct STORE_PACKAGE_DATA
    {
        public byte byGoal;
        public STORE_PACKAGE_DATA(bool b)
        {
            byGoal = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct OPTION_INFO_S
    {
        public byte byAlarm_Event;
        public byte byAlarm_Gift;
        public byte byAlarm_Note;
        public byte byAlarm_Raid;
        public byte byAlarm_Wanted;
        public byte byAlarm_Battle;
        public byte byAlarm_BattleRoom;
        public OPTION_INFO_S(bool b)
        {
            byAlarm_Event = 0;
            byAlarm_Gift = 0;
            byAlarm_Note = 0;
            byAlarm_Raid = 0;
            byAlarm_Wanted = 0;
            byAlarm_Battle = 0;
            byAlarm_BattleRoom = 0;
        }
    }
    public struct OPTION_INFO
    {
        public byte byAlarm_Event;
        public byte byAlarm_Gift;
        public byte byAlarm_Note;
        public byte byAlarm_Raid;
        public byte byAlarm_Wanted;
        public byte byAlarm_Battle;
        public byte byAlarm_BattleRoom;
        public OPTION_INFO(bool b)
        {
            byAlarm_Event = 0;
            byAlarm_Gift = 0;
            byAlarm_Note = 0;
            byAlarm_Raid = 0;
            byAlarm_Wanted = 0;
            byAlarm_Battle = 0;
            byAlarm_BattleRoom = 0;
        }
        public OPTION_INFO(OPTION_INFO_S d)
        {
            byAlarm_Event = d.byAlarm_Event;
            byAlarm_Gift = d.byAlarm_Gift;
            byAlarm_Note = d.byAlarm_Note;
            byAlarm_Raid = d.byAlarm_Raid;
            byAlarm_Wanted = d.byAlarm_Wanted;
            byAlarm_Battle = d.byAlarm_Battle;
            byAlarm_BattleRoom = d.byAlarm_BattleRoom;
        }
    }
}
