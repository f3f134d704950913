/*
 * Managed copy of a guild war log entry. One constructor sets empty defaults; the other copies
 * each field of a marshaled GUILD_LOG_DATA_S, with the fixed string buffers arriving as ordinary
 * strings.
 */
namespace NETWORK.Protocol
{
    public struct GUILD_LOG_DATA
    {
        public string szGuildName;
        public int nLv;
        public long nWarPoint;
        public byte byWinLose;		// 공성전 승패
        public string szAttackName;
        public string szDeffenseName;
        public byte byStealFlag;	// 도둑질을 이뤘는지

        public GUILD_LOG_DATA ( bool bAlloc )
        {
            szGuildName = string.Empty;
            nLv = 0;
            nWarPoint = 0;
            byWinLose = 0;
            szAttackName = string.Empty;
            szDeffenseName = string.Empty;
            byStealFlag = 0;
        }
        /// <summary>
        /// Strings are immutable, so sharing them with the source value needs no deep copy.
        /// </summary>
        public GUILD_LOG_DATA ( GUILD_LOG_DATA_S d )
        {
            szGuildName = d.szGuildName;
            nLv = d.nLv;
            nWarPoint = d.nWarPoint;
            byWinLose = d.byWinLose;
            szAttackName = d.szAttackName;
            szDeffenseName = d.szDeffenseName;
            byStealFlag = d.byStealFlag;
        }

    }
}
