/*
 * Wire layout of a guild battle room: two 16-character guild names, the war time, a rank and an
 * inline array of 35 user records. They are packed in declaration order with no padding.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [ Serializable ]
    [ StructLayout( LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode ) ]
    public struct GUILD_BATTLE_ROOM_DATA_S
    {
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 16 ) ]
        public string szMyGuildName;
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 16 ) ]
        public string szTargetGuildName;
        // 공성 시간
        public long nWarTime;

        public int nRank;
        [ MarshalAs( UnmanagedType.ByValArray, SizeConst = 35 ) ]
        public GUILD_BATTLE_ROOM_USER_DATA_S[ ] aUserData;

        public GUILD_BATTLE_ROOM_DATA_S( bool b )
        {
            szMyGuildName = string.Empty;
            szTargetGuildName = string.Empty;
            nWarTime = 0;
            nRank = 0;
            // Exactly 35 elements, matching SizeConst on aUserData; GUILD_BATTLE_ROOM_DATA relies
            // on this when it copies every slot.
            aUserData = new GUILD_BATTLE_ROOM_USER_DATA_S[ 35 ];
            for ( int i = 0; i < 35; ++i )
            {
                aUserData[ i ] = new GUILD_BATTLE_ROOM_USER_DATA_S( true );
            }
        }
    }
}
