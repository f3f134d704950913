using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ACCEPT_FRIEND_RES_S_TO_C
    {
        public int nResult;
        public FRIEND_DATA_S FriendData;
        public ACCEPT_FRIEND_RES_S_TO_C(bool b)
        {
            nResult = 0;
            FriendData = new FRIEND_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DELETE_FRIEND_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szFriendName;
        public DELETE_FRIEND_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szFriendName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct EXPLORER_INFO_RES_S_TO_C
    {
        public int nResult;
        public ushort wCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public FRIEND_DATA_S[] aFriendData;
        public EXPLORER_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            wCnt = 0;
            aFriendData = new FRIEND_DATA_S[ 50 ];
            for ( int i = 0; i < aFriendData.Length; ++i ) { aFriendData[ i ] = new FRIEND_DATA_S( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct EXPLORE_WITH_FRIEND_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szFriendName;
        public UNIT_DATA_S leaderUnitData;
        public EXPLORE_WITH_FRIEND_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szFriendName = string.Empty;
            leaderUnitData = new UNIT_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct HCOIN_TO_FRIEND_RES_S_TO_C
    {
        public int nResult;
        public int nHCoin;
        public HCOIN_TO_FRIEND_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nHCoin = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct INVITE_FRIEND_RES_S_TO_C
    {
        public int nResult;
        public FRIEND_DATA_S FriendData;
        public INVITE_FRIEND_RES_S_TO_C(bool b)
        {
            nResult = 0;
            FriendData = new FRIEND_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct REJECT_FRIEND_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szFriendName;
        public REJECT_FRIEND_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szFriendName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct EXPLORER_INFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public long nBattleRoomSerial;
        public ushort wStageIdx;
        public EXPLORER_INFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nBattleRoomSerial = 0;
            wStageIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct INVITE_FRIEND_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szFriendName;
        public INVITE_FRIEND_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szFriendName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct FIND_FRIEND_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szFriendName;
        public FIND_FRIEND_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szFriendName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ACCEPT_FRIEND_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szFriendName;
        public ACCEPT_FRIEND_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szFriendName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct REJECT_FRIEND_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szFriendName;
        public REJECT_FRIEND_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szFriendName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DELETE_FRIEND_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szFriendName;
        public DELETE_FRIEND_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szFriendName = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct HCOIN_TO_FRIEND_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szFriendName;
        public HCOIN_TO_FRIEND_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szFriendName = string.Empty;
        }
    }
}
