// Stand-in for the game server's wanted board and count resets (not the real server): the board lists the account's
// wanted targets (their stages); entering a target's stage counts a wanted entry (StageServer); the wanted count reset
// charges Def.WANTED_RESET_COST gems and clears the count; the real-time raid's count reset charges
// Def.REAL_RAID_INIT_COST_GEM gems and gives back Def.REAL_RAID_REMAIN_CNT entries. Short of gems: RES_NEED_MORE_GEM.
using NETWORK.Protocol;

namespace GameServer
{
	public class WantedServer
	{
		public WantedServer(GameServerHost host, Line line)
		{
			line.On(MSGT.WANTED, WANTED_MSG.WANTED_INFO_REQ, (s, body) => s.Send(MSGT.WANTED, WANTED_MSG.WANTED_INFO_RES, Info(s.Account)));
			line.On(MSGT.WANTED, WANTED_MSG.WANTED_CNT_RESET_REQ, (s, body) =>
			{
				WANTED_COUNT_RESET_RES_S_TO_C res = Packet.New<WANTED_COUNT_RESET_RES_S_TO_C>();
				res.nResult = LobbyMenuServer.Pay(s.Account, Def.WANTED_RESET_COST, out res.nGem);
				if (res.nResult == (int)NET_RESULT.RES_SUCCESS)
					s.Account.WantedCnt = 0;
				s.Send(MSGT.WANTED, WANTED_MSG.WANTED_CNT_RESET_RES, res);
			});
			line.On(MSGT.RAID, RAID_MSG.RAID_INDUN_UPDATE_COUNT_REQ, (s, body) =>
			{
				INDUN_UPDATE_COUNT_RES_S_TO_C res = Packet.New<INDUN_UPDATE_COUNT_RES_S_TO_C>();
				res.nResult = LobbyMenuServer.Pay(s.Account, Def.REAL_RAID_INIT_COST_GEM, out res.nGem);
				if (res.nResult == (int)NET_RESULT.RES_SUCCESS)
					s.Account.RealRaidCnt = Def.REAL_RAID_REMAIN_CNT;
				res.byRealRaidCnt = s.Account == null ? (byte)0 : s.Account.RealRaidCnt;
				s.Send(MSGT.RAID, RAID_MSG.RAID_INDUN_UPDATE_COUNT_RES, res);
			});
		}

		static WANTEDINFO_RES_S_TO_C Info(Account a)
		{
			WANTEDINFO_RES_S_TO_C res = Packet.New<WANTEDINFO_RES_S_TO_C>();
			res.nResult = (int)(a == null ? NET_RESULT.RES_FAILED : NET_RESULT.RES_SUCCESS);
			for (int i = 0; a != null && i < a.Wanted.Count && i < res.aWanted.Length; ++i, ++res.wCount)
				res.aWanted[i].wStageIdx = a.Wanted[i];
			return res;
		}

		// A wanted target's stage entered: one wanted entry more.
		public static void Enter(Account a, ushort wStageIdx)
		{
			if (a.Wanted.Contains(wStageIdx))
				++a.WantedCnt;
		}
	}
}
