using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct FRIEND_RAID_RANK_INFO_RES_S_TO_C
    {
        public int nResult;
        public ushort wCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public RANK_DATA[] aRank;
        public FRIEND_RAID_RANK_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            wCount = 0;
            aRank = new RANK_DATA[ 50 ];
            for ( int i = 0; i < aRank.Length; ++i ) { aRank[ i ] = new RANK_DATA( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct INDUN_ENTER_RES_S_TO_C
    {
        public int nResult;
        public INDUN_ENTER_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct INDUN_ENTER_WAIT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public int nID_Fenvirio;
        public int nStageIdx;
        public INDUN_ENTER_WAIT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nID_Fenvirio = 0;
            nStageIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct INDUN_ENTER_WAIT_RES_S_TO_C
    {
        public int nResult;
        public INDUN_ENTER_WAIT_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct INDUN_LEAVE_DUNGEON_RES_S_TO_C
    {
        public int nResult;
        public INDUN_LEAVE_DUNGEON_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct INDUN_MASTER_INFO_RES_S_TO_C
    {
        public int nResult;
        public INDUN_MASTER_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct INDUN_READY_COMPLETE_RES_S_TO_C
    {
        public int nResult;
        public INDUN_READY_COMPLETE_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct INDUN_START_BATTLE_RES_S_TO_C
    {
        public int nResult;
        public INDUN_START_BATTLE_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct INDUN_UPDATE_COUNT_RES_S_TO_C
    {
        public int nResult;
        public byte byRealRaidCnt;
        public int nGem;
        public INDUN_UPDATE_COUNT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byRealRaidCnt = 0;
            nGem = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RAID_INFO_RES_S_TO_C
    {
        public int nResult;
        public RAID_DATA_S RaidData;
        public byte byType;
        public RAID_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            RaidData = new RAID_DATA_S( true );
            byType = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RECEIVE_RAID_REWARD_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byType;
        public RECEIVE_RAID_REWARD_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byType = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RECEIVE_RAID_REWARD_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public REWARD_S[] aGacha;
        public RECEIVE_RAID_REWARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aGacha = new REWARD_S[ 3 ];
            for ( int i = 0; i < aGacha.Length; ++i ) { aGacha[ i ] = new REWARD_S( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct TOTAL_RAID_RANK_INFO_RES_S_TO_C
    {
        public int nResult;
        public ushort wCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public RANK_DATA[] aRank;
        public TOTAL_RAID_RANK_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            wCount = 0;
            aRank = new RANK_DATA[ 50 ];
            for ( int i = 0; i < aRank.Length; ++i ) { aRank[ i ] = new RANK_DATA( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RAID_INDUN_LEAVE_DUNGEON_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public RAID_INDUN_LEAVE_DUNGEON_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RAID_INDUN_UPDATE_COUNT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public RAID_INDUN_UPDATE_COUNT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
}
