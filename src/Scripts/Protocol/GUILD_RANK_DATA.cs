/*
 * Managed copy of one guild ranking entry: current and previous rank, name, level, points,
 * win/loss counts and the last-rank pair. All are copied one to one from GUILD_RANK_DATA_S.
 */
namespace NETWORK.Protocol
{
    public struct GUILD_RANK_DATA
    {
        public int nRanking;
        public int nOldRanking;
        public string szGuildName;
        public int nLv;
        public int nPoint;
        public ushort wWin;
        public ushort wLose;

        public int nLastRank;
        public int nLastOldRank;

        public GUILD_RANK_DATA( bool bAlloc )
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
        /// <summary>
        /// Copies each field as is; no ranks are computed here, so nRanking and nOldRanking are
        /// exactly the values that were received.
        /// </summary>
        public GUILD_RANK_DATA( GUILD_RANK_DATA_S d )
        {
            nRanking = d.nRanking;
            nOldRanking = d.nOldRanking;
            szGuildName = d.szGuildName;
            nLv = d.nLv;
            nPoint = d.nPoint;
            wWin = d.wWin;
            wLose = d.wLose;

            nLastRank = d.nLastRank;
            nLastOldRank = d.nLastOldRank;
        }
    }
}
