// Stand-in for the game server's gold tree (not the real server): GOLDTREE_TAKE_REQ pays the gold grown since the last
// take (full after 4 hours, as GoldTree.FULL_TIME) and keeps the take time.
using System;
using NETWORK.Protocol;

namespace GameServer
{
	public class GoldTreeServer
	{
		public const int GOLD_PER_HOUR = 500;

		public GoldTreeServer(GameServerHost host, Line line)
		{
			line.On(MSGT.USER, USER_MSG.GOLDTREE_TAKE_REQ, (s, body) =>
			{
				GOLDTREE_TAKE_RES_S_TO_C res = Packet.New<GOLDTREE_TAKE_RES_S_TO_C>();
				Account a = s.Account;
				long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
				res.nResult = a == null || now <= a.LastGoldTree ? (int)NET_RESULT.RES_FAILED : (int)NET_RESULT.RES_SUCCESS;
				if (res.nResult == (int)NET_RESULT.RES_SUCCESS)
				{
					a.Gold += (int)(Math.Min(now - a.LastGoldTree, GoldTree.FULL_TIME) * GOLD_PER_HOUR / 3600);
					a.LastGoldTree = now;
				}
				res.nMoney = a == null ? 0 : a.Gold;
				res.tLastGoldTree = a == null ? 0 : a.LastGoldTree;
				s.Send(MSGT.USER, USER_MSG.GOLDTREE_TAKE_RES, res);
			});
		}
	}
}
