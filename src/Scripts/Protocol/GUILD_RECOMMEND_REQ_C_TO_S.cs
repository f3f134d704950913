/*
 * Guild-recommend request. The constructor copies byDID and takes the guild name from
 * User.data.m_szAskGuildName, so that value must be set before the struct is built.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [ Serializable ]
    [ StructLayout( LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode ) ]
    public struct GUILD_RECOMMEND_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 16 ) ]
        public string szGuildName;

        public GUILD_RECOMMEND_REQ_C_TO_S( bool b )
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = User.data.m_szAskGuildName;
        }
    }
}
