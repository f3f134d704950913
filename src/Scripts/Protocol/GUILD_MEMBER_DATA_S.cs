/*
 * Wire layout of one guild member, repeated 35 times inside GUILD_INFO_RES_S_TO_C. Fields follow
 * each other in declaration order without padding, the leader unit is embedded inline, and names
 * use 14-character UTF-16 buffers.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORK.Protocol
{
    [ Serializable ]
    [ StructLayout( LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode ) ]
    public struct GUILD_MEMBER_DATA_S
    {
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 14 ) ]
        public string szName;
        public byte byLv;
        public byte byState;		// 접속 0 unconnect 1 connect 캐릭터 state
        public int nGrade;
        /// <summary>
        /// An inline struct, so changing UNIT_DATA_S changes this record's size and every later
        /// member offset in the response array.
        /// </summary>
        public UNIT_DATA_S leaderUnitData;
        public long nLastLogin;
        public int nGuildPoint;
        public byte byAttend;	// 매주 초기화 되는 길드원 출석일수
        public byte byAttendReward;	// 출석수에 따른 보상 받음 ( 1주일에 한번 )
        public byte byContribute;	// 해당 주에 받은 기부 횟수
        public byte byRaidCnt;		// 레이드 도전횟수
        public byte byWarCnt;		// 공성전 입장횟수
        public int nRaidPoint;		// 레이드 현재 점수
        public int nTopRaidPoint;	// 레이드 최고 점수
        public int nWarPoint;

        // 길드 버프 보상금 
        public byte byRaidReward;
        public byte byWarReward;

        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 14 ) ]
        public string szWarEnemy1;
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst = 14 ) ]
        public string szWarEnemy2;
        public int nArenaRank;

        /// <summary>
        /// Sets strings to empty instead of null and builds the embedded unit through UNIT_DATA_S's
        /// bool constructor. This gives each of the 35 response slots a complete blank value.
        /// </summary>
        public GUILD_MEMBER_DATA_S( bool b )
        {
            szName = string.Empty;
            byLv = 0;
            byState = 0;
            nGrade = 0;
            leaderUnitData = new UNIT_DATA_S( true );
            nLastLogin = 0;
            nGuildPoint = 0;
            byAttend = 0;
            byAttendReward = 0;
            byContribute = 0;
            byRaidCnt = 0;
            byWarCnt = 0;

            nRaidPoint = 0;
            nTopRaidPoint = 0;
            nWarPoint = 0;

            byRaidReward = 0;
            byWarReward = 0;

            szWarEnemy1 = string.Empty;
            szWarEnemy2 = string.Empty;

            nArenaRank = 0;
        }
    }
}
