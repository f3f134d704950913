/*
 * Guild-refusal request. byDID is taken from User.data at construction, and the caller fills the
 * 16-character guild name and the 14-character target name, the same buffer sizes the accept
 * request uses.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [ Serializable ]
    [ StructLayout( LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode ) ]
    public struct GUILD_REFUSAL_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 16 ) ]
        public string szGuildName;
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 14 ) ]
        public string szTargetName;

        public GUILD_REFUSAL_REQ_C_TO_S( bool b )
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
            szTargetName = string.Empty;
        }
    }
}
