/*
 * Guild-state change request carrying byDID from User.data, a 16-character guild name and a byType
 * selector. The constructor leaves the name empty and byType at 0.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [ Serializable ]
    [ StructLayout( LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode ) ]
    public struct GUILD_STATE_CHANGE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 16 ) ]
        public string szGuildName;
        public byte byType;		// 0 = 가입상태 유저 1 = 소속된길드에서 가입요청중인 상태 

        public GUILD_STATE_CHANGE_REQ_C_TO_S( bool b )
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            szGuildName = string.Empty;
            byType = 0;
        }
    }
}
