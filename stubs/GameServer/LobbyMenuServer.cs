// Stand-in for the game server's answers to the lobby's other menus (not the real server): the Hall of Heroes' hero
// summon gives the hero picked while the hero stone has summons left, and answers the stone's state; its summon
// resets charge the gems their confirm boxes name (count 10, cooldown 10, level 100) and answer the gems left, or
// RES_NEED_MORE_GEM; its summon reward list and reward take answer success; the VIP reward answers success to a VIP.
using NETWORK.Protocol;

namespace GameServer
{
	public class LobbyMenuServer
	{
		public LobbyMenuServer(GameServerHost host, Line line)
		{
			line.On(MSGT.BATTLE, BATTLE_MSG.RESET_SUMMON_COUNT_REQ, (s, body) =>
			{
				RESET_SUMMON_COUNT_RES_S_TO_C res = Packet.New<RESET_SUMMON_COUNT_RES_S_TO_C>();
				res.nResult = Pay(s.Account, 10, out res.nGem);
				s.Send(MSGT.BATTLE, BATTLE_MSG.RESET_SUMMON_COUNT_RES, res);
			});
			line.On(MSGT.BATTLE, BATTLE_MSG.RESET_SUMMON_COOLDOWN_REQ, (s, body) =>
			{
				RESET_SUMMON_COOL_DOWN_RES_S_TO_C res = Packet.New<RESET_SUMMON_COOL_DOWN_RES_S_TO_C>();
				res.nResult = Pay(s.Account, 10, out res.nGem);
				s.Send(MSGT.BATTLE, BATTLE_MSG.RESET_SUMMON_COOLDOWN_RES, res);
			});
			line.On(MSGT.BATTLE, BATTLE_MSG.RESET_SUMMON_LEVEL_REQ, (s, body) =>
			{
				RESET_SUMMON_LEVEL_RES_S_TO_C res = Packet.New<RESET_SUMMON_LEVEL_RES_S_TO_C>();
				res.nResult = Pay(s.Account, 100, out res.nGem);
				s.Send(MSGT.BATTLE, BATTLE_MSG.RESET_SUMMON_LEVEL_RES, res);
			});
			line.On(MSGT.BATTLE, BATTLE_MSG.SUMMON_HERO_REQ, (s, body) => SummonHero(host, s, Packet.Parse<BATTLE_ROOM_SIMPLE_REQ_C_TO_S>(body).nValue));
			line.On(MSGT.BATTLE, BATTLE_MSG.SHOW_SUMMON_REWARD_REQ, (s, body) =>
				s.Send(MSGT.BATTLE, BATTLE_MSG.SHOW_SUMMON_REWARD_RES, Packet.New<SHOW_SUMMON_REWARD_RES_S_TO_C>()));
			line.On(MSGT.BATTLE, BATTLE_MSG.RECEIVE_SUMMON_REWARD_REQ, (s, body) =>
				s.Send(MSGT.BATTLE, BATTLE_MSG.RECEIVE_SUMMON_REWARD_RES, Packet.New<RECEIVE_SUMMON_REWARD_RES_S_TO_C>()));
			line.On(MSGT.USER, USER_MSG.VIP_REWARD_REQ, (s, body) =>
			{
				VIP_REWARD_RES_S_TO_C res = Packet.New<VIP_REWARD_RES_S_TO_C>();
				res.nResult = s.Account != null && s.Account.VipGrade > 0 ? (int)NET_RESULT.RES_SUCCESS : (int)NET_RESULT.RES_FAILED;
				s.Send(MSGT.USER, USER_MSG.VIP_REWARD_RES, res);
			});
		}

		// The hero picked (a Unit table Idx) joins the account while summons are left; the hero stone's state follows.
		static void SummonHero(GameServerHost host, Session s, int nIdx)
		{
			Account a = s.Account;
			SUMMON_HERO_RES_S_TO_C res = Packet.New<SUMMON_HERO_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_FAILED;
			if (a != null && nIdx > 0 && a.HeroStoneRemaining > 0)
			{
				Unit u = new Unit { Serial = host.State.NewSerial(), Idx = (ushort)nIdx, Date = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
				a.Units.Add(u);
				--a.HeroStoneRemaining;
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				res.Unit = GameLineServer.UnitData(u, res.Unit);
			}
			s.Send(MSGT.BATTLE, BATTLE_MSG.SUMMON_HERO_RES, res);
			if (a == null)
				return;
			USER_HERO_SUMMON_UPDATE_RES_S_TO_C up = Packet.New<USER_HERO_SUMMON_UPDATE_RES_S_TO_C>();
			up.nResult = (int)NET_RESULT.RES_SUCCESS;
			up.tCurServerTime = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			up.wHeroStoneLevel = a.HeroStoneLevel;
			up.wHeroStoneExp = a.HeroStoneExp;
			up.wHeroStoneRemainingvalue = a.HeroStoneRemaining;
			s.Send(MSGT.USER, USER_MSG.USER_HERO_SUMMON_UPDATE_RES, up);
		}

		// Takes the gems when the account has them; nGem: the gems after.
		internal static int Pay(Account a, int nCost, out int nGem)
		{
			nGem = a == null ? 0 : a.Gems;
			if (a == null || a.Gems < nCost)
				return (int)NET_RESULT.RES_NEED_MORE_GEM;
			nGem = a.Gems -= nCost;
			return (int)NET_RESULT.RES_SUCCESS;
		}
	}
}
