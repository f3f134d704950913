using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GAME_VERSION_CHECK_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public int nVersionCode;
        public GAME_VERSION_CHECK_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nVersionCode = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct GAME_VERSION_CHECK_RES_S_TO_C
    {
        public int nResult;
        public GAME_VERSION_CHECK_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct LOGIN_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public int nChannel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szPassword;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szSessionToken;
        public LOGIN_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nChannel = 0;
            szID = User.ID;
            szPassword = User.Password;
            szSessionToken = User.SessionToken;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct LOGIN_RES_S_TO_C
    {
        public int nResult;
        public byte byKingdom;
        public int nID_Fenvirio;
        public ulong nSessionkey;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szName;
        public ushort wBattleServerIdx;
        public ushort wChatServerIdx;
        public ushort wServerIdx;
        public byte byDID;
        public LOGIN_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byKingdom = 0;
            nID_Fenvirio = 0;
            nSessionkey = 0;
            szName = string.Empty;
            wBattleServerIdx = 0;
            wChatServerIdx = 0;
            wServerIdx = 0;
            byDID = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct REGIST_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byMarket;
        public byte byUserType;
        public int nChannel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string szPhoneNum;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szRegistrationId;
        public REGIST_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byMarket = 0;
            byUserType = 0;
            nChannel = 0;
            szId = string.Empty;
            szName = string.Empty;
            szPhoneNum = string.Empty;
            szRegistrationId = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct REGIST_RES_S_TO_C
    {
        public int nResult;
        public REGIST_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SELECT_KINGDOM_RES_S_TO_C
    {
        public int nResult;
        public byte byKingdom;
        public SELECT_KINGDOM_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byKingdom = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SERVER_INFO_NOTICE_S_TO_C
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public SERVER_DATA[] aData;
        public byte byEnd;
        public ushort wCount;
        public SERVER_INFO_NOTICE_S_TO_C(bool b)
        {
            aData = new SERVER_DATA[ 10 ];
            byEnd = 0;
            wCount = 0;
        }
    }
}
