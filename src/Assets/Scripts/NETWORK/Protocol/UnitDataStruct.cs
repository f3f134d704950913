using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct UNIT_DATA_S
    {
        public long Serial;
        public ushort wIdx;
        public byte byLevel;
        public long tDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public long[] Equip;
        public byte byUpgrade;
        public byte byEnchant;
        public int nExp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] aSkillLevel;
        public UNIT_DATA_S(bool b)
        {
            Serial = 0;
            wIdx = 0;
            byLevel = 0;
            tDate = 0;
            Equip = new long[ 4 ];
            byUpgrade = 0;
            byEnchant = 0;
            nExp = 0;
            aSkillLevel = new byte[ 7 ];
        }
    }
    public class UNIT_DATA
    {
        public long Serial;
        public ushort wIdx;
        public byte byLevel;
        public long tDate;
        public long[] Equip;
        public byte byUpgrade;
        public byte byEnchant;
        public int nExp;
        public byte[] aSkillLevel;
        public UNIT_DATA(bool b)
        {
            Serial = 0;
            wIdx = 0;
            byLevel = 0;
            tDate = 0;
            Equip = new long[ 4 ];
            byUpgrade = 0;
            byEnchant = 0;
            nExp = 0;
            aSkillLevel = new byte[ 7 ];
        }
        public UNIT_DATA(UNIT_DATA_S d)
        {
            Serial = d.Serial;
            wIdx = d.wIdx;
            byLevel = d.byLevel;
            tDate = d.tDate;
            Equip = new long[ 4 ];
            for ( int i = 0; i < Equip.Length; ++i ) { Equip[ i ] = d.Equip[ i ]; }
            byUpgrade = d.byUpgrade;
            byEnchant = d.byEnchant;
            nExp = d.nExp;
            aSkillLevel = new byte[ 7 ];
            for ( int i = 0; i < aSkillLevel.Length; ++i ) { aSkillLevel[ i ] = d.aSkillLevel[ i ]; }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct UNIT_ITEM_DATA_S
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public ITEM_DATA_S[] aItem;
        public UNIT_ITEM_DATA_S(bool b)
        {
            aItem = new ITEM_DATA_S[ 4 ];
            for ( int i = 0; i < aItem.Length; ++i ) { aItem[ i ] = new ITEM_DATA_S( true ); }
        }
    }
    public class UNIT_ITEM_DATA
    {
        public ITEM_DATA[] aItem;
        public UNIT_ITEM_DATA(bool b)
        {
            aItem = new ITEM_DATA[ 4 ];
            for ( int i = 0; i < aItem.Length; ++i ) { aItem[ i ] = new ITEM_DATA( true ); }
        }
        public UNIT_ITEM_DATA(UNIT_ITEM_DATA_S d)
        {
            aItem = new ITEM_DATA[ 4 ];
            for ( int i = 0; i < aItem.Length; ++i ) { aItem[ i ] = new ITEM_DATA( d.aItem[ i ] ); }
        }
    }
}
