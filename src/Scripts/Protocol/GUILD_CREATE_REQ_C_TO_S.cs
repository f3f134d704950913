/*
 * Guild-creation request. The constructor captures byDID and the leader unit serial from
 * User.data, and the caller supplies the guild name (16-character buffer) and an introduction
 * (31-character buffer) before the struct is sent.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [ Serializable ]
    [ StructLayout( LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode ) ]
    public struct GUILD_CREATE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public long nLeaderUnit;
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 16 ) ]
        public string szGuildName;
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 31 ) ]
        public string szIntroduce;

        public GUILD_CREATE_REQ_C_TO_S( bool b )
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nLeaderUnit = User.data.m_nLeaderUnitSerial;
            szGuildName = string.Empty;
            szIntroduce = string.Empty;
        }
    }

}
