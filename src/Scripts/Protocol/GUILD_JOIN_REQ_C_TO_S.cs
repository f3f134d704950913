/*
 * Guild-join request whose constructor reads byDID and the leader unit serial from User.data. nLv
 * and the 16-character guild name are left for the caller, and nothing here checks that they were
 * set.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [ Serializable ]
    [ StructLayout( LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode ) ]
    public struct GUILD_JOIN_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public int nLv;
        public long nLeaderUnit;
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 16 ) ]
        public string szGuildName;

        public GUILD_JOIN_REQ_C_TO_S( bool b )
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nLv = 0;
            nLeaderUnit = User.data.m_nLeaderUnitSerial;
            szGuildName = string.Empty;
        }
    }
}
