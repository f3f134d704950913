/*
 * Byte-exact guild record exchanged with the server and embedded in the info and recommend
 * responses. With Sequential layout and Pack = 1, each field sits right after the previous one.
 * Adding, removing, reordering or resizing a field therefore shifts every later offset, and the
 * other side must match.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [ Serializable ]
    [ StructLayout( LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode ) ]
    public struct GUILD_DATA_S
    {
        public long nSeq;

        /// <summary>
        /// Under CharSet.Unicode each ByValTStr buffer takes two bytes per character, so this
        /// 16-character name occupies 32 bytes whatever the string's actual length.
        /// </summary>
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 16 ) ]
        public string szName;

        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 31 ) ]
        public string szIntroduce;

        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 31 ) ]
        public string szNotice;

        public byte byType;			// 0 = 일반, 1 = 전쟁부족
        public int nLv;
        public long nExp;
        public long nPoint;
        public int nMemberCnt;
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 14 ) ]
        public string szMaster;
        public byte byMasterLv;
        /// <summary>
        /// Stored inline, so the whole unit struct sits between byMasterLv and nRaidPoint.
        /// </summary>
        public UNIT_DATA_S leaderUnitData;

        public int nRaidPoint;
        public int nRaidOldPoint;
        public int nWarPoint;
        public ushort wWin;
        public ushort wLose;
        public ushort wBeforeAttend;
        public ushort wNowAttend;
        public byte bySkillPoint;         // 스킬 포인트
        /// <summary>
        /// Exactly 15 bytes on the wire; GUILD_DATA copies all 15.
        /// </summary>
        [ MarshalAs( UnmanagedType.ByValArray, SizeConst = 15 ) ]
        public byte[] aSkill;	// 스킬
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 16 ) ]
        public string szWarName;
        public byte byWarState;
        public long tWarAskTime;
        public long tWarRankTime;

        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 46 ) ]
        public string szBoardNotice;

        /// <summary>
        /// Fills every field, with empty strings rather than null and aSkill already at its 15
        /// bytes.
        /// </summary>
        public GUILD_DATA_S( bool b )
        {
            nSeq = 0;
            szName = string.Empty;
            szIntroduce = string.Empty;
            szNotice = string.Empty;
            byType = 0;
            nLv = 0;
            nExp = 0;
            nPoint = 0;
            nMemberCnt = 0;
            szMaster = string.Empty;
            byMasterLv = 0;
            leaderUnitData = new UNIT_DATA_S( true );

            nRaidPoint = 0;
            nRaidOldPoint = 0;
            nWarPoint = 0;
            wWin = 0;
            wLose = 0;
            wBeforeAttend = 0;
            wNowAttend = 0;
            bySkillPoint = 0;
            aSkill = new byte[ 15 ];
            for( int i = 0; i < 15; ++i )
            {
                aSkill[ i ] = 0;
            }
            szWarName = string.Empty;
            byWarState = 0;
            tWarAskTime = 0;
            tWarRankTime = 0;
            szBoardNotice = string.Empty;
        }
    }
}
