// Stand-in for the game server's endless dungeon (not the real server): a run starts when the client enters the
// dungeon's first floor and ends when it leaves that stage (its give-up); then the client gets the dungeon's info again.
// The dungeon's reward (EndRew00: gold and gems) is granted once; a second take is refused.
using NETWORK.Protocol;

namespace GameServer
{
	public class EndlessServer
	{
		public const ushort FIRST_FLOOR = 200;		// Edg000000 (the EndlessDungeon table)
		public const int REWARD_GOLD = 1000;		// the dungeon's reward
		public const int REWARD_GEMS = 20;

		public EndlessServer(GameServerHost host, Line line)
		{
			line.On(MSGT.ENDLESS_DUNGEON, ENDLESS_DUNGEON_MSG.RECEIVE_ENDLESS_DUNGEON_REWARD_REQ, OnReceiveReward);
		}

		public static void Enter(Account a)
		{
			a.EndlessRun = true;
		}

		public static void Leave(Session s)
		{
			s.Account.EndlessRun = false;
			ENDLESS_DUNGEON_INFO_RES_S_TO_C res = Packet.New<ENDLESS_DUNGEON_INFO_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_SUCCESS;
			s.Send(MSGT.ENDLESS_DUNGEON, ENDLESS_DUNGEON_MSG.ENDLESS_DUNGEON_INFO_RES, res);
		}

		// The answer carries the account's gold and gems after it.
		void OnReceiveReward(Session s, byte[] body)
		{
			Account a = s.Account;
			RECEIVE_ENDLESS_DUNGEON_REWARD_RES_S_TO_C res = Packet.New<RECEIVE_ENDLESS_DUNGEON_REWARD_RES_S_TO_C>();
			if (a.EndlessRewardTaken)
				res.nResult = (int)NET_RESULT.RES_ALREADY_RECEIVED_REWARD;
			else
			{
				a.EndlessRewardTaken = true;
				a.Gold += REWARD_GOLD;
				a.Gems += REWARD_GEMS;
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
			}
			res.nMoney = a.Gold;
			res.nGem = a.Gems;
			s.Send(MSGT.ENDLESS_DUNGEON, ENDLESS_DUNGEON_MSG.RECEIVE_ENDLESS_DUNGEON_REWARD_RES, res);
		}
	}
}
