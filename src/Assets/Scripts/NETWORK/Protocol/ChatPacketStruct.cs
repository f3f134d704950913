using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BROADCASTING_MSG_S_TO_C
    {
        public byte byType;
        public byte byUserRankClass;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szSendId;
        public ushort wIdx;
        public BROADCASTING_MSG_S_TO_C(bool b)
        {
            byType = 0;
            byUserRankClass = 0;
            szSendId = string.Empty;
            wIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHANGE_CHANNEL_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public ushort wNewChannel;
        public CHANGE_CHANNEL_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            wNewChannel = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHANGE_CHANNEL_RES_S_TO_C
    {
        public byte byResult;
        public ushort wNewChannel;
        public CHANGE_CHANNEL_RES_S_TO_C(bool b)
        {
            byResult = 0;
            wNewChannel = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHAT_CONNECT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public CHAT_CONNECT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHAT_GUILD_CONNECT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public CHAT_GUILD_CONNECT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHAT_GUILD_CONNECT_RES_S_TO_C
    {
        public byte byResult;
        public CHAT_GUILD_CONNECT_RES_S_TO_C(bool b)
        {
            byResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHAT_GUILD_DISCONNECT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public long nChannel;
        public CHAT_GUILD_DISCONNECT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nChannel = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHAT_GUILD_DISCONNECT_RES_S_TO_C
    {
        public byte byResult;
        public CHAT_GUILD_DISCONNECT_RES_S_TO_C(bool b)
        {
            byResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CONNECT_RES_S_TO_C
    {
        public byte byResult;
        public ushort wChannel;
        public CONNECT_RES_S_TO_C(bool b)
        {
            byResult = 0;
            wChannel = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct LIVE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public LIVE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MSG_GUILD_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string szMsg;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szSenderGuild;
        public MSG_GUILD_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szMsg = string.Empty;
            szSenderGuild = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MSG_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byType;
        public long nGuildChannel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string szMsg;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szSenderGuild;
        public ushort wIdx;
        public MSG_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byType = 0;
            nGuildChannel = 0;
            szMsg = string.Empty;
            szSenderGuild = string.Empty;
            wIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct NOTICE_MSG_S_TO_C
    {
        public byte byRank;
        public byte byType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string szMsg;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string szSendId;
        public long tTime;
        public ushort wIdx;
        public NOTICE_MSG_S_TO_C(bool b)
        {
            byRank = 0;
            byType = 0;
            szMsg = string.Empty;
            szSendId = string.Empty;
            tTime = 0;
            wIdx = 0;
        }
    }
}
