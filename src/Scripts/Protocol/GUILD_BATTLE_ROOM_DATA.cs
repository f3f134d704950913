/*
 * Managed counterparts of the marshaled battle-room structs. Each class is built either with empty
 * defaults or by copying a GUILD_BATTLE_ROOM_*_S value field by field, and the room always owns
 * exactly 35 user entries.
 */
namespace NETWORK.Protocol
{
    public class GUILD_BATTLE_ROOM_USER_DATA
    {
        public string szUser;
        public byte byFlag;
        public long tBattleTime;

        public GUILD_BATTLE_ROOM_USER_DATA ( bool bAlloc )
        {
            szUser = string.Empty;
            byFlag = 0;
            tBattleTime = 0;
        }

        public GUILD_BATTLE_ROOM_USER_DATA ( GUILD_BATTLE_ROOM_USER_DATA_S d )
        {
            szUser = d.szUser;
            byFlag = d.byFlag;
            tBattleTime = d.tBattleTime;
        }
    }

    /// <summary>
    /// The bool constructor allocates a separate object for each of the 35 slots, so no entry of
    /// aUserData is null after either constructor.
    /// </summary>
    public class GUILD_BATTLE_ROOM_DATA
    {
        public string szMyGuildName;
        public string szTargetGuildName;
        // 공성 시간
        public long nWarTime;

        public int nRank;
        public GUILD_BATTLE_ROOM_USER_DATA[] aUserData;

        public GUILD_BATTLE_ROOM_DATA( bool bAlloc )
        {
            szMyGuildName = string.Empty;
            szTargetGuildName = string.Empty;
            nWarTime = 0;
            nRank = 0;
            aUserData = new GUILD_BATTLE_ROOM_USER_DATA[ 35 ];
            for ( int i = 0; i < 35; ++i )
            {
                aUserData[ i ] = new GUILD_BATTLE_ROOM_USER_DATA( true );
            }
        }

        public GUILD_BATTLE_ROOM_DATA( GUILD_BATTLE_ROOM_DATA_S d )
        {
            szMyGuildName = d.szMyGuildName;
            szTargetGuildName = d.szTargetGuildName;
            nWarTime = d.nWarTime;
            nRank = d.nRank;
            // Indexes d.aUserData from 0 to 34, so the source array must hold at least 35
            // elements. A source made with default instead of its bool constructor has a null
            // array here.
            aUserData = new GUILD_BATTLE_ROOM_USER_DATA[ 35 ];
            for ( int i = 0; i < 35; ++i )
            {
                aUserData[ i ] = new GUILD_BATTLE_ROOM_USER_DATA( d.aUserData[ i ] );
            }
        }
    }
}
