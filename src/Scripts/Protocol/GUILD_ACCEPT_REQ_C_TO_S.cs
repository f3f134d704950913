/*
 * Fixed-layout request the client fills to accept a named player into a guild. Fields are
 * marshaled in declaration order with no padding, and strings go as fixed UTF-16 buffers.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [ Serializable ]
    [ StructLayout( LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode ) ]
    public struct GUILD_ACCEPT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public int nLv;
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 16 ) ]
        public string szGuildName;
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 14 ) ]
        public string szTargetName;
        public long Seq;	// 수락하고자 하는 길드원의 시리얼

        /// <summary>
        /// Reads byDID from User.data when the struct is built, so User.data must be loaded first.
        /// The caller sets nLv, the names and Seq afterwards.
        /// </summary>
        public GUILD_ACCEPT_REQ_C_TO_S( bool b )
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nLv = 0;
            szGuildName = string.Empty;
            szTargetName = string.Empty;
            Seq = 0;
        }
    }
}
