/*
 * Wire layout of one guild war log entry: a 16-character guild name, level, war points, the
 * win/loss flag, two 14-character names and the steal flag. They appear in this order with no
 * padding.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [ Serializable ]
    [ StructLayout( LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode ) ]
    public struct GUILD_LOG_DATA_S
    {
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 16 ) ]
        public string szGuildName;
        public int nLv;
        public long nWarPoint;
        public byte byWinLose;		// 공성전 승패
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 14 ) ]
        public string szAttackName;
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 14 ) ]
        public string szDeffenseName;
        public byte byStealFlag;	// 도둑질을 이뤘는지

        /// <summary>
        /// Produces a blank entry with empty strings rather than null and all numbers at zero.
        /// </summary>
        public GUILD_LOG_DATA_S( bool b )
        {
            szGuildName = string.Empty;
            nLv = 0;
            nWarPoint = 0;
            byWinLose = 0;
            szAttackName = string.Empty;
            szDeffenseName = string.Empty;
            byStealFlag = 0;
        }
    }
}
