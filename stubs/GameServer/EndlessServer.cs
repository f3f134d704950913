// Stand-in for the game server's endless dungeon (not the real server): a run starts when the client enters the
// dungeon's first floor and ends when it leaves that stage (its give-up); then the client gets the dungeon's info again.
using NETWORK.Protocol;

namespace GameServer
{
	public static class EndlessServer
	{
		public const ushort FIRST_FLOOR = 200;		// Edg000000 (the EndlessDungeon table)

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
	}
}
