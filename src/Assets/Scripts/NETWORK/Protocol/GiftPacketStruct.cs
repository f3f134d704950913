using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADD_GIFT_RES_S_TO_C
    {
        public int nResult;
        public GIFT_DATA_S Gift;
        public ADD_GIFT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Gift = new GIFT_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RECEIVE_ALL_GIFTS_RES_S_TO_C
    {
        public int nResult;
        public int nCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public REWARD[] aReward;
        public RECEIVE_ALL_GIFTS_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nCnt = 0;
            aReward = new REWARD[ 50 ];
            for ( int i = 0; i < aReward.Length; ++i ) { aReward[ i ] = new REWARD( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RECEIVE_GIFT_RES_S_TO_C
    {
        public int nResult;
        public REWARD reward;
        public long nSerial;
        public RECEIVE_GIFT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            reward = new REWARD( true );
            nSerial = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RECEIVE_GIFT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public long nSerial;
        public RECEIVE_GIFT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nSerial = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SEND_GIFT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ushort wStoreIdx;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szFriendName;
        public SEND_GIFT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            wStoreIdx = 0;
            szFriendName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SEND_GIFT_RES_S_TO_C
    {
        public int nResult;
        public int nGem;
        public int nMoney;
        public SEND_GIFT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGem = 0;
            nMoney = 0;
        }
    }
}
