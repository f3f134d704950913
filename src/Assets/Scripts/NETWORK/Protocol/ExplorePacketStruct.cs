using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CONTINUE_STAGE_RES_S_TO_C
    {
        public int nResult;
        public int nGem;
        public CONTINUE_STAGE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGem = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ENTER_NEXT_FLOOR_RES_S_TO_C
    {
        public int nResult;
        public ENTER_NEXT_FLOOR_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ENTER_STAGE_RES_S_TO_C
    {
        public int nResult;
        public int nSp;
        public byte byMobCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public UNIT_DATA_S[] aMob;
        public ENTER_STAGE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nSp = 0;
            byMobCnt = 0;
            aMob = new UNIT_DATA_S[ 10 ];
            for ( int i = 0; i < aMob.Length; ++i ) { aMob[ i ] = new UNIT_DATA_S( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct EXPLORE_EVENT_RES_S_TO_C
    {
        public int nResult;
        public EXPLORE_EVENT_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct LEAVE_STAGE_RES_S_TO_C
    {
        public int nResult;
        public LEAVE_STAGE_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RETRY_ENDLESS_DUNGEON_RES_S_TO_C
    {
        public int nResult;
        public RETRY_ENDLESS_DUNGEON_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RETRY_RAID_RES_S_TO_C
    {
        public int nResult;
        public RETRY_RAID_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct STAGE_LV_MAX_REWARD_RES_S_TO_C
    {
        public int nResult;
        public int nMoney;
        public STAGE_LV_MAX_REWARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CONTINUE_STAGE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ushort wStageIdx;
        public CONTINUE_STAGE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            wStageIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ENTER_NEXT_FLOOR_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ushort wStageIdx;
        public ENTER_NEXT_FLOOR_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            wStageIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ENTER_STAGE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byPartyType;
        public long nBattleRoomSerial;
        public ushort wStageIdx;
        public ENTER_STAGE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byPartyType = 0;
            nBattleRoomSerial = 0;
            wStageIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct LEAVE_STAGE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ushort wStageIdx;
        public LEAVE_STAGE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            wStageIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RETRY_ENDLESS_DUNGEON_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ushort wStageIdx;
        public RETRY_ENDLESS_DUNGEON_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            wStageIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RETRY_RAID_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ushort wStageIdx;
        public RETRY_RAID_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            wStageIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct STAGE_LV_MAX_REWARD_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ushort wStageIdx;
        public STAGE_LV_MAX_REWARD_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            wStageIdx = 0;
        }
    }
}
