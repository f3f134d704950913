/*
 * Guild-info request. byDID is copied from User.data at construction, while the guild serial and
 * the 16-character name start empty and are set by the caller before sending.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [ Serializable ]
    [ StructLayout( LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode ) ]
    public struct GUILD_INFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public long nSeq;	// 유저 정보 리스트에 있는 길드 시리얼
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 16 ) ]
        public string szGuildName;

        public GUILD_INFO_REQ_C_TO_S( bool b )
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nSeq = 0;
            szGuildName = string.Empty;
        }
    }
}
