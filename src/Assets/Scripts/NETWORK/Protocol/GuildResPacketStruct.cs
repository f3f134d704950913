using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_ACCEPT_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szTargetName;
        public GUILD_ACCEPT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szTargetName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_ATTEND_RES_S_TO_C
    {
        public int nResult;
        public GUILD_ATTEND_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_ATTEND_REWARD_RES_S_TO_C
    {
        public int nResult;
        public int nGuildPoint;
        public GUILD_ATTEND_REWARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGuildPoint = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_BOARD_INFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public GUILD_BOARD_INFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_BOARD_NOTICE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 46)]
        public string szNotice;
        public GUILD_BOARD_NOTICE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szNotice = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_BOARD_NOTICE_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 46)]
        public string szNotice;
        public GUILD_BOARD_NOTICE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szNotice = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_BOARD_WRITE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string szContents;
        public GUILD_BOARD_WRITE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szContents = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_CHAT_INFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_CHAT_INFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_CONTRIBUTE_RES_S_TO_C
    {
        public int nResult;
        public int nGuildPoint;
        public int nMoney;
        public int nGem;
        public int nExp;
        public GUILD_CONTRIBUTE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGuildPoint = 0;
            nMoney = 0;
            nGem = 0;
            nExp = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_GRADE_CHANGE_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szTargetName;
        public int nGrade;
        public GUILD_GRADE_CHANGE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szTargetName = string.Empty;
            nGrade = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_INIT_REMAIN_RAID_CNT_RES_S_TO_C
    {
        public int nResult;
        public byte byRaidCnt;
        public int nGem;
        public GUILD_INIT_REMAIN_RAID_CNT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byRaidCnt = 0;
            nGem = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_INTRODUCE_CHANGE_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string szIntroduce;
        public GUILD_INTRODUCE_CHANGE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szIntroduce = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_JOIN_CANCLE_RES_S_TO_C
    {
        public int nResult;
        public GUILD_JOIN_CANCLE_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_JOIN_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szGuildName;
        public GUILD_JOIN_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szGuildName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_LOG_WAR_RESULT_RES_S_TO_C
    {
        public int nResult;
        public int nCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public GUILD_LOG_DATA_S[] aLogData;
        public GUILD_LOG_WAR_RESULT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nCnt = 0;
            aLogData = new GUILD_LOG_DATA_S[ 20 ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_LV_UP_RES_S_TO_C
    {
        public int nResult;
        public int nLv;
        public int nExp;
        public byte bySkillPoint;
        public GUILD_LV_UP_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nLv = 0;
            nExp = 0;
            bySkillPoint = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_MEMBER_KICK_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szTargetName;
        public GUILD_MEMBER_KICK_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szTargetName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_NOTICE_CHANGE_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string szNotice;
        public GUILD_NOTICE_CHANGE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szNotice = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_RAID_ENTER_RES_S_TO_C
    {
        public int nResult;
        public GUILD_RAID_ENTER_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_RAID_POINT_UPDATE_RES_S_TO_C
    {
        public int nResult;
        public int nRaidPoint;
        public int nMyRaidPoint;
        public GUILD_RAID_POINT_UPDATE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nRaidPoint = 0;
            nMyRaidPoint = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_RAID_RANK_RES_S_TO_C
    {
        public int nResult;
        public int nCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 35)]
        public GUILD_MEMBER_DATA_S[] aMemberData;
        public GUILD_RAID_RANK_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nCnt = 0;
            aMemberData = new GUILD_MEMBER_DATA_S[ 35 ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_RAID_REWARD_RES_S_TO_C
    {
        public int nResult;
        public int nMoney;
        public GUILD_RAID_REWARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_RANK_RES_S_TO_C
    {
        public int nResult;
        public int nCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public GUILD_RANK_DATA_S[] aRankData;
        public GUILD_RANK_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nCnt = 0;
            aRankData = new GUILD_RANK_DATA_S[ 20 ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_REFUSAL_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szTargetName;
        public GUILD_REFUSAL_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szTargetName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_SECEDE_RES_S_TO_C
    {
        public int nResult;
        public GUILD_SECEDE_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_SERVER_NOTICE_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string szMsg;
        public GUILD_SERVER_NOTICE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szMsg = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_SKILL_RESET_RES_S_TO_C
    {
        public int nResult;
        public byte bySkillPoint;
        public int nPoint;
        public GUILD_SKILL_RESET_RES_S_TO_C(bool b)
        {
            nResult = 0;
            bySkillPoint = 0;
            nPoint = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_SKILL_UP_RES_S_TO_C
    {
        public int nResult;
        public byte bySkillIdx;
        public byte bySkillLv;
        public byte bySkillPoint;
        public int nPoint;
        public GUILD_SKILL_UP_RES_S_TO_C(bool b)
        {
            nResult = 0;
            bySkillIdx = 0;
            bySkillLv = 0;
            bySkillPoint = 0;
            nPoint = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_STATE_CHANGE_RES_S_TO_C
    {
        public int nResult;
        public byte byType;
        public GUILD_STATE_CHANGE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byType = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_UPDATE_EXP_POINT_RES_S_TO_C
    {
        public int nResult;
        public int nExp;
        public int nPoint;
        public GUILD_UPDATE_EXP_POINT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nExp = 0;
            nPoint = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_UPDATE_REPUTE_RES_S_TO_C
    {
        public int nResult;
        public int nGuildPoint;
        public GUILD_UPDATE_REPUTE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGuildPoint = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_WAR_BATTLEROOM_RES_S_TO_C
    {
        public int nResult;
        public GUILD_BATTLE_ROOM_DATA_S BattleRoom;
        public GUILD_WAR_BATTLEROOM_RES_S_TO_C(bool b)
        {
            nResult = 0;
            BattleRoom = default( GUILD_BATTLE_ROOM_DATA_S );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_WAR_ENEMY_CHECK_RES_S_TO_C
    {
        public int nResult;
        public GUILD_WAR_ENEMY_CHECK_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_WAR_MATCHING_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szWarName;
        public byte byWarState;
        public GUILD_WAR_MATCHING_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szWarName = string.Empty;
            byWarState = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_WAR_MATCH_PARTY_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eSlot.UnitCnt)]
        public UNIT_DATA_S[] aUnit;
        public byte byLeaderIdx;
        public GUILD_WAR_MATCH_PARTY_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aUnit = new UNIT_DATA_S[ (int)eSlot.UnitCnt ];
            for ( int i = 0; i < aUnit.Length; ++i ) { aUnit[ i ] = new UNIT_DATA_S( true ); }
            byLeaderIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GUILD_WAR_REWARD_RES_S_TO_C
    {
        public int nResult;
        public int nMoney;
        public GUILD_WAR_REWARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nMoney = 0;
        }
    }
}
