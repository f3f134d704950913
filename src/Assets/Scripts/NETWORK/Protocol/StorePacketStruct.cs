using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHECK_SUBSCRIBE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public CHECK_SUBSCRIBE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CHECK_SUBSCRIBE_RES_S_TO_C
    {
        public int nResult;
        public byte byFifthProduct;
        public byte byFirstProduct;
        public byte byFourthProduct;
        public byte bySecendProduct;
        public byte byThirdProduct;
        public CHECK_SUBSCRIBE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byFifthProduct = 0;
            byFirstProduct = 0;
            byFourthProduct = 0;
            bySecendProduct = 0;
            byThirdProduct = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct PAY_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byEndIdx;
        public byte bySendIdx;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1001)]
        public string szReceipt;
        public PAY_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byEndIdx = 0;
            bySendIdx = 0;
            szReceipt = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct PAY_RES_S_TO_C
    {
        public int nResult;
        public PAY_RES_S_TO_C(bool b)
        {
            nResult = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RECEIPT_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byEndIdx;
        public byte bySendIdx;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1001)]
        public string szReceipt;
        public RECEIPT_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byEndIdx = 0;
            bySendIdx = 0;
            szReceipt = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct RECEIPT_RES_S_TO_C
    {
        public int nResult;
        public byte byRecvIdx;
        public RECEIPT_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byRecvIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct REFRESH_STORE_BUY_RES_S_TO_C
    {
        public int nResult;
        public byte byTabIdx;
        public byte byItemIdx;
        public REWARD reward;
        public int nMoney;
        public int nGem;
        public int nGuildCoin;
        public REFRESH_STORE_BUY_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byTabIdx = 0;
            byItemIdx = 0;
            reward = new REWARD( true );
            nMoney = 0;
            nGem = 0;
            nGuildCoin = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct REFRESH_STORE_GACHA_RES_S_TO_C
    {
        public int nResult;
        public byte byTabIdx;
        public long tTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public int[] aStoreIdx;
        public REFRESH_STORE_GACHA_RES_S_TO_C(bool b)
        {
            nResult = 0;
            byTabIdx = 0;
            tTime = 0;
            aStoreIdx = new int[ 6 ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct REFRESH_STORE_RENEWAL_RES_S_TO_C
    {
        public int nResult;
        public int nGem;
        public byte byTabIdx;
        public long tTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public int[] aStoreIdx;
        public REFRESH_STORE_RENEWAL_RES_S_TO_C(bool b)
        {
            nResult = 0;
            nGem = 0;
            byTabIdx = 0;
            tTime = 0;
            aStoreIdx = new int[ 6 ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct STORE_PAY_RELEASE_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szOrderId;
        public STORE_PAY_RELEASE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            szOrderId = string.Empty;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USE_STORE_GACHA_11_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public REWARD_S[] aGacha;
        public byte byCostType;
        public int nCostValue;
        public int nMileage;
        public USE_STORE_GACHA_11_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aGacha = new REWARD_S[ 11 ];
            for ( int i = 0; i < aGacha.Length; ++i ) { aGacha[ i ] = new REWARD_S( true ); }
            byCostType = 0;
            nCostValue = 0;
            nMileage = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USE_STORE_GACHA_RES_S_TO_C
    {
        public int nResult;
        public REWARD_S Gacha;
        public byte byCostType;
        public int nCostValue;
        public int nMileage;
        public long tLastStoreFreeCard;
        public long tLastStoreFreeItem;
        public long tLastStoreFreeUnit;
        public USE_STORE_GACHA_RES_S_TO_C(bool b)
        {
            nResult = 0;
            Gacha = new REWARD_S( true );
            byCostType = 0;
            nCostValue = 0;
            nMileage = 0;
            tLastStoreFreeCard = 0;
            tLastStoreFreeItem = 0;
            tLastStoreFreeUnit = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USE_STORE_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public int nRefreshStoreItemIdx;
        public int nRefreshStoreTabIdx;
        public int nTimeType;
        public ushort wStoreIdx;
        public USE_STORE_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            nRefreshStoreItemIdx = 0;
            nRefreshStoreTabIdx = 0;
            nTimeType = 0;
            wStoreIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct USE_STORE_RES_S_TO_C
    {
        public int nResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)eEventCode.CNT)]
        public long[] aPeriodTime;
        public int nGachaType;
        public REWARD_S reward;
        public USE_STORE_RES_S_TO_C(bool b)
        {
            nResult = 0;
            aPeriodTime = new long[ (int)eEventCode.CNT ];
            nGachaType = 0;
            reward = new REWARD_S( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct REFRESH_STORE_GACHA_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byTabIdx;
        public REFRESH_STORE_GACHA_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byTabIdx = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct REFRESH_STORE_RENEWAL_REQ_C_TO_S
    {
        public CLIENT_PACKET c;
        public byte byDID;
        public byte byTabIdx;
        public REFRESH_STORE_RENEWAL_REQ_C_TO_S(bool b)
        {
            c = new CLIENT_PACKET( true );
            byDID = User.data.byDID;
            byTabIdx = 0;
        }
    }
}
