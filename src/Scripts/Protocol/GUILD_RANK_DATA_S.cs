/*
 * Wire layout of a guild ranking entry: four-byte ints and two-byte ushorts around a 16-character
 * UTF-16 name. They are laid out in declaration order with Pack = 1, so no padding is inserted.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [ Serializable ]
    [ StructLayout( LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode ) ]
    public struct GUILD_RANK_DATA_S
    {
        public int nRanking;
        public int nOldRanking;
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 16 ) ]
        public string szGuildName;
        public int nLv;
        public int nPoint;
        public ushort wWin;
        public ushort wLose;

        public int nLastRank;
        public int nLastOldRank;

        /// <summary>
        /// Blank entry with an empty name and all ranks and counts at zero.
        /// </summary>
        public GUILD_RANK_DATA_S( bool b )
        {
            nRanking = 0;
            nOldRanking = 0;
            szGuildName = string.Empty;
            nLv = 0;
            nPoint = 0;
            wWin = 0;
            wLose = 0;

            nLastRank = 0;
            nLastOldRank = 0;
        }
    }
}
