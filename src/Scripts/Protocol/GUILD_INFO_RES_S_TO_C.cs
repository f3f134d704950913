/*
 * Server reply to a guild-info request carrying a result code, a count, a money value, one
 * GUILD_DATA_S and a fixed block of 35 member records.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [ Serializable ]
    [ StructLayout( LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode ) ]
    public struct GUILD_INFO_RES_S_TO_C
    {
        public int nResult;		// 0 정상 1 멤버없음
        public int nCnt;
        public int nMoney;
        public GUILD_DATA_S GuildData;
        [ MarshalAs( UnmanagedType.ByValArray, SizeConst = 35 ) ]
        public GUILD_MEMBER_DATA_S[ ] aGuildMemberData;

        public GUILD_INFO_RES_S_TO_C( bool b )
        {
            nResult = 0;
            nCnt = 0;
            nMoney = 0;
            GuildData = new GUILD_DATA_S( true );
            // Always 35 member slots regardless of nCnt, so any index taken from nCnt must be kept
            // below 35.
            aGuildMemberData = new GUILD_MEMBER_DATA_S[ 35 ];
            for ( int i = 0; i < 35; ++i )
            {
                aGuildMemberData[ i ] = new GUILD_MEMBER_DATA_S( true );
            }
        }
    }
}
