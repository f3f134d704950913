using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ITEM_DATA_S
    {
        public long Serial;
        public ushort wIdx;
        public int nCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] bLock;
        public long tDate;
        public int nValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] aOptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public int[] aOptionValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public long[] CardSerial;
        public long nUnitSerial;
        public ITEM_DATA_S(bool b)
        {
            Serial = 0;
            wIdx = 0;
            nCount = 0;
            bLock = new byte[ 2 ];
            tDate = 0;
            nValue = 0;
            aOptionType = new byte[ 4 ];
            aOptionValue = new int[ 4 ];
            CardSerial = new long[ 2 ];
            nUnitSerial = 0;
        }
    }
    public class ITEM_DATA
    {
        public long Serial;
        public ushort wIdx;
        public int nCount;
        public byte[] bLock;
        public long tDate;
        public int nValue;
        public byte[] aOptionType;
        public int[] aOptionValue;
        public long[] CardSerial;
        public long nUnitSerial;
        public ITEM_DATA(bool b)
        {
            Serial = 0;
            wIdx = 0;
            nCount = 0;
            bLock = new byte[ 2 ];
            tDate = 0;
            nValue = 0;
            aOptionType = new byte[ 4 ];
            aOptionValue = new int[ 4 ];
            CardSerial = new long[ 2 ];
            nUnitSerial = 0;
        }
        public ITEM_DATA(ITEM_DATA_S d)
        {
            Serial = d.Serial;
            wIdx = d.wIdx;
            nCount = d.nCount;
            bLock = new byte[ 2 ];
            for ( int i = 0; i < bLock.Length; ++i ) { bLock[ i ] = d.bLock[ i ]; }
            tDate = d.tDate;
            nValue = d.nValue;
            aOptionType = new byte[ 4 ];
            for ( int i = 0; i < aOptionType.Length; ++i ) { aOptionType[ i ] = d.aOptionType[ i ]; }
            aOptionValue = new int[ 4 ];
            for ( int i = 0; i < aOptionValue.Length; ++i ) { aOptionValue[ i ] = d.aOptionValue[ i ]; }
            CardSerial = new long[ 2 ];
            for ( int i = 0; i < CardSerial.Length; ++i ) { CardSerial[ i ] = d.CardSerial[ i ]; }
            nUnitSerial = d.nUnitSerial;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ITEM_COUNT_DATA
    {
        public long Serial;
        public ushort wCnt;
        public ITEM_COUNT_DATA(bool b)
        {
            Serial = 0;
            wCnt = 0;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CARD_DATA_S
    {
        public long Serial;
        public ushort wIdx;
        public long tDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] aOptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public int[] aOptionValue;
        public CARD_DATA_S(bool b)
        {
            Serial = 0;
            wIdx = 0;
            tDate = 0;
            aOptionType = new byte[ 4 ];
            aOptionValue = new int[ 4 ];
        }
    }
    public class CARD_DATA
    {
        public long Serial;
        public ushort wIdx;
        public long tDate;
        public byte[] aOptionType;
        public int[] aOptionValue;
        public CARD_DATA(bool b)
        {
            Serial = 0;
            wIdx = 0;
            tDate = 0;
            aOptionType = new byte[ 4 ];
            aOptionValue = new int[ 4 ];
        }
        public CARD_DATA(CARD_DATA_S d)
        {
            Serial = d.Serial;
            wIdx = d.wIdx;
            tDate = d.tDate;
            aOptionType = new byte[ 4 ];
            for ( int i = 0; i < aOptionType.Length; ++i ) { aOptionType[ i ] = d.aOptionType[ i ]; }
            aOptionValue = new int[ 4 ];
            for ( int i = 0; i < aOptionValue.Length; ++i ) { aOptionValue[ i ] = d.aOptionValue[ i ]; }
        }
        public void Copy( CARD_DATA data )
        {
            Serial = data.Serial;
            wIdx = data.wIdx;
            tDate = data.tDate;
            for ( int i = 0; i < 4; ++i )
            {
                aOptionType[ i ] = data.aOptionType[ i ];
                aOptionValue[ i ] = data.aOptionValue[ i ];
            }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct REWARD_S
    {
        public byte byType;
        public ushort wIdx;
        public long Serial;
        public int nCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] byLock;
        public long tDate;
        public int nValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] aOptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public int[] aOptionValue;
        public REWARD_S(bool b)
        {
            byType = 0;
            wIdx = 0;
            Serial = 0;
            nCnt = 0;
            byLock = new byte[ 2 ];
            tDate = 0;
            nValue = 0;
            aOptionType = new byte[ 4 ];
            aOptionValue = new int[ 4 ];
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct REWARD
    {
        public byte byType;
        public ushort wIdx;
        public long Serial;
        public int nCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] byLock;
        public long tDate;
        public int nValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] aOptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public int[] aOptionValue;
        public REWARD(bool b)
        {
            byType = 0;
            wIdx = 0;
            Serial = 0;
            nCnt = 0;
            byLock = new byte[ 2 ];
            tDate = 0;
            nValue = 0;
            aOptionType = new byte[ 4 ];
            aOptionValue = new int[ 4 ];
        }
        public REWARD(REWARD_S d)
        {
            byType = d.byType;
            wIdx = d.wIdx;
            Serial = d.Serial;
            nCnt = d.nCnt;
            byLock = new byte[ 2 ];
            for ( int i = 0; i < byLock.Length; ++i ) { byLock[ i ] = d.byLock[ i ]; }
            tDate = d.tDate;
            nValue = d.nValue;
            aOptionType = new byte[ 4 ];
            for ( int i = 0; i < aOptionType.Length; ++i ) { aOptionType[ i ] = d.aOptionType[ i ]; }
            aOptionValue = new int[ 4 ];
            for ( int i = 0; i < aOptionValue.Length; ++i ) { aOptionValue[ i ] = d.aOptionValue[ i ]; }
        }
        public void Init()
        {
            this = new REWARD( true );
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SOUL_SCROLL_DATA_S
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public long[] aEquip;
        public SOUL_SCROLL_DATA_S(bool b)
        {
            aEquip = new long[ 5 ];
        }
    }
    public struct SOUL_SCROLL_DATA
    {
        public long[] aEquip;
        public SOUL_SCROLL_DATA(bool b)
        {
            aEquip = new long[ 5 ];
        }
        public SOUL_SCROLL_DATA(SOUL_SCROLL_DATA_S d)
        {
            aEquip = new long[ 5 ];
            for ( int i = 0; i < aEquip.Length; ++i ) { aEquip[ i ] = d.aEquip[ i ]; }
        }
        public void Copy( SOUL_SCROLL_DATA data )
        {
            for ( int i = 0; i < 5; ++i )
            {
                aEquip[ i ] = data.aEquip[ i ];
            }
        }
    }
    public struct SET_ITEM_TBL_INFO
    {
        public CSetItemData tbl;
        public int nSetCnt;
    }
}
