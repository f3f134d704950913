using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RAID_DATA_S
    {
        public byte byRewardState;
        public RAID_DATA_S(bool b)
        {
            byRewardState = 0;
        }
    }
    public class RAID_DATA
    {
        public byte byRewardState;
        public RAID_DATA(bool b)
        {
            byRewardState = 0;
        }
        public RAID_DATA(RAID_DATA_S d)
        {
            byRewardState = d.byRewardState;
        }
        public RAID_DATA()
        {
            byRewardState = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct KINGDOM_WAR_DATA_S
    {
        public KINGDOM_WAR_DATA_S(bool b)
        {
        }
    }
    public struct KINGDOM_WAR_DATA
    {
        public KINGDOM_WAR_DATA(bool b)
        {
        }
        public KINGDOM_WAR_DATA(KINGDOM_WAR_DATA_S d)
        {
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct KINGDOM_WAR_AREA_DATA_S
    {
        public byte byState;
        public int nCarnavanScore;
        public int nSerdinScore;
        public KINGDOM_WAR_AREA_DATA_S(bool b)
        {
            byState = 0;
            nCarnavanScore = 0;
            nSerdinScore = 0;
        }
    }
    public struct KINGDOM_WAR_AREA_DATA
    {
        public byte byState;
        public int nCarnavanScore;
        public int nSerdinScore;
        public KINGDOM_WAR_AREA_DATA(bool b)
        {
            byState = 0;
            nCarnavanScore = 0;
            nSerdinScore = 0;
        }
        public KINGDOM_WAR_AREA_DATA(KINGDOM_WAR_AREA_DATA_S d)
        {
            byState = d.byState;
            nCarnavanScore = d.nCarnavanScore;
            nSerdinScore = d.nSerdinScore;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ENDLESS_DUNGEON_DATA_S
    {
        public ENDLESS_DUNGEON_DATA_S(bool b)
        {
        }
    }
    public struct ENDLESS_DUNGEON_DATA
    {
        public ENDLESS_DUNGEON_DATA(bool b)
        {
        }
        public ENDLESS_DUNGEON_DATA(ENDLESS_DUNGEON_DATA_S d)
        {
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ARENA_DATA_S
    {
        public byte byArenaClass;
        public int nRanking;
        public int nMaxRanking;
        public int nOldRanking;
        public int nSeasonOldRanking;
        public int nTodayBattlecnt;
        public byte bySeasonRewardState;
        public BATTLE_ARENA_DATA_S(bool b)
        {
            byArenaClass = 0;
            nRanking = 0;
            nMaxRanking = 0;
            nOldRanking = 0;
            nSeasonOldRanking = 0;
            nTodayBattlecnt = 0;
            bySeasonRewardState = 0;
        }
    }
    public struct BATTLE_ARENA_DATA
    {
        public byte byArenaClass;
        public int nRanking;
        public int nMaxRanking;
        public int nOldRanking;
        public int nSeasonOldRanking;
        public int nTodayBattlecnt;
        public byte bySeasonRewardState;
        public BATTLE_ARENA_DATA(bool b)
        {
            byArenaClass = 0;
            nRanking = 0;
            nMaxRanking = 0;
            nOldRanking = 0;
            nSeasonOldRanking = 0;
            nTodayBattlecnt = 0;
            bySeasonRewardState = 0;
        }
        public void Copy( ref BATTLE_ARENA_DATA_S data )
        {
            byArenaClass = data.byArenaClass;
            nRanking = data.nRanking;
            nMaxRanking = data.nMaxRanking;
            nOldRanking = data.nOldRanking;
            nSeasonOldRanking = data.nSeasonOldRanking;
            nTodayBattlecnt = data.nTodayBattlecnt;
            bySeasonRewardState = data.bySeasonRewardState;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ARENA_RANK_LIST_DATA
    {
        public int nRank;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szUserName;
        public int nLv;
        public int nUnitIdx;
        public int nUnitLv;
        public BATTLE_ARENA_RANK_LIST_DATA(bool b)
        {
            nRank = 0;
            szUserName = string.Empty;
            nLv = 0;
            nUnitIdx = 0;
            nUnitLv = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ARENA_RECORD_LIST_DATA
    {
        public int nRank;
        public long tBattleTime;
        public ushort wLv;
        public ushort wUnitIdx;
        public ushort wUnitLv;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szTargetName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szUserName;
        public byte byResut;
        public BATTLE_ARENA_RECORD_LIST_DATA(bool b)
        {
            nRank = 0;
            tBattleTime = 0;
            wLv = 0;
            wUnitIdx = 0;
            wUnitLv = 0;
            szTargetName = string.Empty;
            szUserName = string.Empty;
            byResut = 0;
        }
        public void Init()
        {
            this = new BATTLE_ARENA_RECORD_LIST_DATA( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BATTLE_ARENA_SEASON_RANK_LIST_DATA_S
    {
        public int nSeason;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szUserName;
        public int nLv;
        public int nUnitIdx;
        public int nUnitLv;
        public BATTLE_ARENA_SEASON_RANK_LIST_DATA_S(bool b)
        {
            nSeason = 0;
            szUserName = string.Empty;
            nLv = 0;
            nUnitIdx = 0;
            nUnitLv = 0;
        }
    }
    public struct BATTLE_ARENA_SEASON_RANK_LIST_DATA
    {
        public int nSeason;
        public string szUserName;
        public int nLv;
        public int nUnitIdx;
        public int nUnitLv;
        public BATTLE_ARENA_SEASON_RANK_LIST_DATA(bool b)
        {
            nSeason = 0;
            szUserName = string.Empty;
            nLv = 0;
            nUnitIdx = 0;
            nUnitLv = 0;
        }
        public BATTLE_ARENA_SEASON_RANK_LIST_DATA(BATTLE_ARENA_SEASON_RANK_LIST_DATA_S d)
        {
            nSeason = d.nSeason;
            szUserName = d.szUserName;
            nLv = d.nLv;
            nUnitIdx = d.nUnitIdx;
            nUnitLv = d.nUnitLv;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_BATTLE_ROOM_USER_DATA_S
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szUser;
        public byte byFlag;
        public long tBattleTime;
        public GUILD_BATTLE_ROOM_USER_DATA_S(bool b)
        {
            szUser = string.Empty;
            byFlag = 0;
            tBattleTime = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ENDLESS_DUNGEON_RANK_DATA
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szUserName;
        public int nFloor;
        public ENDLESS_DUNGEON_RANK_DATA(bool b)
        {
            szUserName = string.Empty;
            nFloor = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RANK_DATA
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szUserName;
        public int nScore;
        public RANK_DATA(bool b)
        {
            szUserName = string.Empty;
            nScore = 0;
        }
    }
}
