/*
 * Managed, unmarshaled form of guild information. The bool constructor yields an empty guild, and
 * the GUILD_DATA_S constructor converts a received wire struct. It turns the nested unit struct
 * into UNIT_DATA and copies the skill bytes into a new array.
 */
namespace NETWORK.Protocol
{
    public struct GUILD_DATA
    {
        public long nSeq;
        public string szName;
        public string szIntroduce;
        public string szNotice;
        public byte byType;			// 0 = 일반, 1 = 전쟁부족
        public int nLv;
        public long nExp;
        public long nPoint;
        public int nMemberCnt;
        public string szMaster;
        public byte byMasterLv;
        public UNIT_DATA leaderUnitData;

        public int nRaidPoint;
        public int nRaidOldPoint;
        public int nWarPoint;
        public ushort wWin;
        public ushort wLose;
        public ushort wBeforeAttend;
        public ushort wNowAttend;

        public byte bySkillPoint;         // 스킬 포인트
        /// <summary>
        /// aSkill is a reference held inside a struct, so it is shared when a GUILD_DATA value is
        /// assigned or passed. Writing a skill through one copy changes it in every copy.
        /// </summary>
        public byte[] aSkill;	// 스킬

        public string szWarName;
        public byte byWarState;
        public long tWarAskTime;
        public long tWarRankTime;

        public string szBoardNotice;

        /// <summary>
        /// Gives every string an empty value and aSkill a zeroed 15-element array;
        /// default(GUILD_DATA) would leave all of these null instead.
        /// </summary>
        public GUILD_DATA ( bool b )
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
            leaderUnitData = new UNIT_DATA( true );

            nRaidPoint = 0;
            nRaidOldPoint = 0;
            nWarPoint = 0;
            wWin = 0;
            wLose = 0;
            wBeforeAttend = 0;
            wNowAttend = 0;
            bySkillPoint = 0;
            aSkill = new byte[ 15 ];
            for ( int i = 0; i < 15; ++i )
            {
                aSkill[i] = 0;
            }
            szWarName = string.Empty;
            byWarState = 0;
            tWarAskTime = 0;
            tWarRankTime = 0;
            szBoardNotice = string.Empty;
        }

        public GUILD_DATA ( GUILD_DATA_S data )
        {
            nSeq = data.nSeq;
            szName = data.szName;
            szIntroduce = data.szIntroduce;
            szNotice = data.szNotice;
            byType = data.byType;
            nLv = data.nLv;
            nExp = data.nExp;
            nPoint = data.nPoint;
            nMemberCnt = data.nMemberCnt;
            szMaster = data.szMaster;
            byMasterLv = data.byMasterLv;
            // Converted through UNIT_DATA's own constructor rather than kept as the wire struct.
            leaderUnitData = new UNIT_DATA( data.leaderUnitData );

            nRaidPoint = data.nRaidPoint;
            nRaidOldPoint = data.nRaidOldPoint;
            nWarPoint = data.nWarPoint;
            wWin = data.wWin;
            wLose = data.wLose;
            wBeforeAttend = data.wBeforeAttend;
            wNowAttend = data.wNowAttend;
            bySkillPoint = data.bySkillPoint;
            // A fresh array keeps this value independent of data.aSkill. The loop reads indices 0
            // to 14, so the source must hold at least 15 bytes.
            aSkill = new byte[ 15 ];
            for ( int i = 0; i < 15; ++i )
            {
                aSkill[i] = data.aSkill[i];
            }
            szWarName = data.szWarName;
            byWarState = data.byWarState;
            tWarAskTime = data.tWarAskTime;
            tWarRankTime = data.tWarRankTime;
            szBoardNotice = data.szBoardNotice;
        }
    }

}
