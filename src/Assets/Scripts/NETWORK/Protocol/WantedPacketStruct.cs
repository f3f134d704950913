using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct WANTEDINFO_RES_S_TO_C
    {
        public int nResult;
        public ushort wCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public WANTED_DATA_S[] aWanted;
        public WANTEDINFO_RES_S_TO_C(bool b)
        {
            nResult = 0;
            wCount = 0;
            aWanted = new WANTED_DATA_S[ 10 ];
            for ( int i = 0; i < aWanted.Length; ++i ) { aWanted[ i ] = new WANTED_DATA_S( true ); }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct WANTED_ARRESTED_RES_S_TO_C
    {
        public int nResult;
        public int nMoney;
        public WANTED_ARRESTED_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nMoney = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct WANTED_COUNT_RESET_RES_S_TO_C
    {
        public int nResult;
        public int nGem;
        public WANTED_COUNT_RESET_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGem = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct WANTED_CNT_RESET_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public WANTED_CNT_RESET_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct WANTED_INFO_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public WANTED_INFO_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
}
