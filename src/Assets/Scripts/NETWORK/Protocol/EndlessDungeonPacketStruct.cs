using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ENDLESS_DUNGEON_INFO_RES_S_TO_C
    {
        public int nResult;
        public ENDLESS_DUNGEON_DATA_S EndlessDungeonData;
        public ENDLESS_DUNGEON_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            EndlessDungeonData = new ENDLESS_DUNGEON_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct FRIEND_ENDLESS_DUNGEON_RANK_INFO_RES_S_TO_C
    {
        public int nResult;
        public ushort wCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public ENDLESS_DUNGEON_RANK_DATA[] aRank;
        public FRIEND_ENDLESS_DUNGEON_RANK_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            wCount = 0;
            aRank = new ENDLESS_DUNGEON_RANK_DATA[ 50 ];
            for ( int i = 0; i < aRank.Length; ++i ) { aRank[ i ] = new ENDLESS_DUNGEON_RANK_DATA( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RECEIVE_ENDLESS_DUNGEON_REWARD_RES_S_TO_C
    {
        public int nResult;
        public int nMoney;
        public int nGem;
        public RECEIVE_ENDLESS_DUNGEON_REWARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nMoney = 0;
            nGem = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct TOTAL_ENDLESS_DUNGEON_RANK_INFO_RES_S_TO_C
    {
        public int nResult;
        public ushort wCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public ENDLESS_DUNGEON_RANK_DATA[] aRank;
        public TOTAL_ENDLESS_DUNGEON_RANK_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            wCount = 0;
            aRank = new ENDLESS_DUNGEON_RANK_DATA[ 50 ];
            for ( int i = 0; i < aRank.Length; ++i ) { aRank[ i ] = new ENDLESS_DUNGEON_RANK_DATA( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RECEIVE_ENDLESS_DUNGEON_REWARD_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public RECEIVE_ENDLESS_DUNGEON_REWARD_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
}
