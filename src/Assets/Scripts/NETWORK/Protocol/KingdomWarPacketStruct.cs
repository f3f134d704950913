using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct KINGDOM_WAR_AREA_INFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public KINGDOM_WAR_AREA_INFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct KINGDOM_WAR_AREA_INFO_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public KINGDOM_WAR_AREA_DATA_S[] aAreaData;
        public KINGDOM_WAR_AREA_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aAreaData = new KINGDOM_WAR_AREA_DATA_S[ 7 ];
            for ( int i = 0; i < aAreaData.Length; ++i ) { aAreaData[ i ] = new KINGDOM_WAR_AREA_DATA_S( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct KINGDOM_WAR_INFO_RES_S_TO_C
    {
        public int nResult;
        public KINGDOM_WAR_DATA_S KingdomWarData;
        public KINGDOM_WAR_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            KingdomWarData = new KINGDOM_WAR_DATA_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct KINGDOM_WAR_RANK_INFO_RES_S_TO_C
    {
        public int nResult;
        public ushort wCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public RANK_DATA[] aRank;
        public KINGDOM_WAR_RANK_INFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            wCount = 0;
            aRank = new RANK_DATA[ 50 ];
            for ( int i = 0; i < aRank.Length; ++i ) { aRank[ i ] = new RANK_DATA( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RECEIVE_KINGDOM_WAR_REWARD_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public RECEIVE_KINGDOM_WAR_REWARD_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RECEIVE_KINGDOM_WAR_REWARD_RES_S_TO_C
    {
        public int nResult;
        public RECEIVE_KINGDOM_WAR_REWARD_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
}
