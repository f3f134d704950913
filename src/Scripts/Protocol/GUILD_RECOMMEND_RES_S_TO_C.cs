/*
 * Server reply with a result code, a count and a fixed block of 10 full GUILD_DATA_S records.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [ Serializable ]
    [ StructLayout( LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode ) ]
    public struct GUILD_RECOMMEND_RES_S_TO_C
    {
        public int nResult;		// 0 정상 1 길드원 리스트없음
        public int nCnt;
        [ MarshalAs( UnmanagedType.ByValArray, SizeConst = 10 ) ]
        public GUILD_DATA_S[ ] aGuildData;

        public GUILD_RECOMMEND_RES_S_TO_C( bool b )
        {
            nResult = 0;
            nCnt = 0;
            // Ten slots regardless of nCnt, each a complete blank guild from GUILD_DATA_S's bool
            // constructor.
            aGuildData = new GUILD_DATA_S[ 10 ];
            for ( int i = 0; i < 10; ++i )
            {
                aGuildData[ i ] = new GUILD_DATA_S( true );
            }
        }
    }
}
