// Stand-in for the game server's answers to the lobby's other menus (not the real server): the Hall of Heroes' hero
// summon gives the hero picked while the hero stone has summons left and no cooldown runs, starts the cooldown, puts a
// reward (gold by the stone's level) in the summon rewards, and answers the stone's state; its summon resets charge the
// gems their confirm boxes name (count 10: the summons left back to Def.HERO_SUMMON_COUNT_MAX, cooldown 10: ended,
// level 100: back to 1) and answer the gems left and the stone's state, or RES_NEED_MORE_GEM; its summon reward list
// answers the rewards waiting, the take of one grants its gold; a battle record's info answers who opened it, its
// reward grants its gold once; the VIP reward answers success to a VIP.
using NETWORK.Protocol;

namespace GameServer
{
	public class LobbyMenuServer
	{
		const long SUMMON_COOLTIME = 600;			// seconds from a summon to the next
		const int SUMMON_REWARD_GOLD = 1000;		// a summon's reward: gold per hero stone level

		public LobbyMenuServer(GameServerHost host, Line line)
		{
			line.On(MSGT.BATTLE, BATTLE_MSG.RESET_SUMMON_COUNT_REQ, (s, body) =>
			{
				RESET_SUMMON_COUNT_RES_S_TO_C res = Packet.New<RESET_SUMMON_COUNT_RES_S_TO_C>();
				res.nResult = Pay(s.Account, Def.HERO_SUMMON_RESET_COUNT_COST, out res.nGem);
				if (res.nResult == (int)NET_RESULT.RES_SUCCESS)
					s.Account.HeroStoneRemaining = Def.HERO_SUMMON_COUNT_MAX;
				s.Send(MSGT.BATTLE, BATTLE_MSG.RESET_SUMMON_COUNT_RES, res);
				SendStone(s);
			});
			line.On(MSGT.BATTLE, BATTLE_MSG.RESET_SUMMON_COOLDOWN_REQ, (s, body) =>
			{
				RESET_SUMMON_COOL_DOWN_RES_S_TO_C res = Packet.New<RESET_SUMMON_COOL_DOWN_RES_S_TO_C>();
				res.nResult = Pay(s.Account, Def.HERO_SUMMON_RESET_COOLTIME_COST, out res.nGem);
				if (res.nResult == (int)NET_RESULT.RES_SUCCESS)
					s.Account.HeroStoneCoolTime = 0;
				s.Send(MSGT.BATTLE, BATTLE_MSG.RESET_SUMMON_COOLDOWN_RES, res);
				SendStone(s);
			});
			line.On(MSGT.BATTLE, BATTLE_MSG.RESET_SUMMON_LEVEL_REQ, (s, body) =>
			{
				RESET_SUMMON_LEVEL_RES_S_TO_C res = Packet.New<RESET_SUMMON_LEVEL_RES_S_TO_C>();
				res.nResult = Pay(s.Account, Def.HERO_SUMMON_RESET_LEVEL_COST, out res.nGem);
				if (res.nResult == (int)NET_RESULT.RES_SUCCESS)
				{
					s.Account.HeroStoneLevel = 1;
					s.Account.HeroStoneExp = 0;
				}
				s.Send(MSGT.BATTLE, BATTLE_MSG.RESET_SUMMON_LEVEL_RES, res);
				SendStone(s);
			});
			line.On(MSGT.BATTLE, BATTLE_MSG.SUMMON_HERO_REQ, (s, body) => SummonHero(host, s, Packet.Parse<BATTLE_ROOM_SIMPLE_REQ_C_TO_S>(body).nValue));
			line.On(MSGT.BATTLE, BATTLE_MSG.SHOW_SUMMON_REWARD_REQ, (s, body) =>
			{
				SHOW_SUMMON_REWARD_RES_S_TO_C res = Packet.New<SHOW_SUMMON_REWARD_RES_S_TO_C>();
				res.nResult = s.Account == null ? (int)NET_RESULT.RES_FAILED : (int)NET_RESULT.RES_SUCCESS;
				for (int i = 0; s.Account != null && i < s.Account.HeroRewards.Count && i < res.aGold.Length; ++i, ++res.byCount)
					res.aGold[i] = s.Account.HeroRewards[i];
				s.Send(MSGT.BATTLE, BATTLE_MSG.SHOW_SUMMON_REWARD_RES, res);
			});
			line.On(MSGT.BATTLE, BATTLE_MSG.RECEIVE_SUMMON_REWARD_REQ, (s, body) =>
			{
				Account a = s.Account;
				int nSlot = Packet.Parse<BATTLE_ROOM_SIMPLE_REQ_C_TO_S>(body).nValue;
				RECEIVE_SUMMON_REWARD_RES_S_TO_C res = Packet.New<RECEIVE_SUMMON_REWARD_RES_S_TO_C>();
				res.nResult = (int)NET_RESULT.RES_FAILED;
				if (a != null && nSlot >= 0 && nSlot < a.HeroRewards.Count)
				{
					a.Gold += a.HeroRewards[nSlot];
					a.HeroRewards.RemoveAt(nSlot);
					res.nResult = (int)NET_RESULT.RES_SUCCESS;
				}
				res.nMoney = a == null ? 0 : a.Gold;
				s.Send(MSGT.BATTLE, BATTLE_MSG.RECEIVE_SUMMON_REWARD_RES, res);
			});
			line.On(MSGT.BATTLE, BATTLE_MSG.BATTLE_ROOM_INFO_REQ, (s, body) =>
			{
				BattleRoom room = Room(s.Account, Packet.Parse<BATTLE_ROOM_INFO_REQ_C_TO_S>(body).nRoomSerial);
				BATTLE_ROOM_INFO_RES_S_TO_C res = Packet.New<BATTLE_ROOM_INFO_RES_S_TO_C>();
				res.nResult = room == null ? (int)NET_RESULT.RES_FAILED : (int)NET_RESULT.RES_SUCCESS;
				res.szMasterName = room == null ? string.Empty : room.Master;
				s.Send(MSGT.BATTLE, BATTLE_MSG.BATTLE_ROOM_INFO_RES, res);
			});
			line.On(MSGT.BATTLE, BATTLE_MSG.BATTLE_RECORD_REWARD_REQ, (s, body) =>
			{
				BattleRoom room = Room(s.Account, Packet.Parse<BATTLE_RECORD_REWARD_REQ_C_TO_S>(body).nRoomSerial);
				BATTLE_RECORD_REWARD_RES_S_TO_C res = Packet.New<BATTLE_RECORD_REWARD_RES_S_TO_C>();
				res.nResult = room == null ? (int)NET_RESULT.RES_FAILED : room.Rewarded ? (int)NET_RESULT.RES_ALREADY_RECEIVED_REWARD : (int)NET_RESULT.RES_SUCCESS;
				if (res.nResult == (int)NET_RESULT.RES_SUCCESS)
				{
					s.Account.Gold += room.Reward;
					room.Rewarded = true;
				}
				res.nMoney = s.Account == null ? 0 : s.Account.Gold;
				s.Send(MSGT.BATTLE, BATTLE_MSG.BATTLE_RECORD_REWARD_RES, res);
			});
			line.On(MSGT.USER, USER_MSG.VIP_REWARD_REQ, (s, body) =>
			{
				VIP_REWARD_RES_S_TO_C res = Packet.New<VIP_REWARD_RES_S_TO_C>();
				res.nResult = s.Account != null && s.Account.VipGrade > 0 ? (int)NET_RESULT.RES_SUCCESS : (int)NET_RESULT.RES_FAILED;
				s.Send(MSGT.USER, USER_MSG.VIP_REWARD_RES, res);
			});
		}

		// The hero picked (a Unit table Idx) joins the account while summons are left and no cooldown runs; the cooldown
		// starts, a reward waits (up to Def.HERO_REWARD_MAX); the hero stone's state follows.
		static void SummonHero(GameServerHost host, Session s, int nIdx)
		{
			Account a = s.Account;
			long tNow = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			SUMMON_HERO_RES_S_TO_C res = Packet.New<SUMMON_HERO_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_FAILED;
			if (a != null && nIdx > 0 && a.HeroStoneRemaining > 0 && a.HeroStoneCoolTime <= tNow)
			{
				Unit u = new Unit { Serial = host.State.NewSerial(), Idx = (ushort)nIdx, Date = tNow };
				a.Units.Add(u);
				--a.HeroStoneRemaining;
				a.HeroStoneCoolTime = tNow + SUMMON_COOLTIME;
				if (a.HeroRewards.Count < Def.HERO_REWARD_MAX)
					a.HeroRewards.Add(SUMMON_REWARD_GOLD * a.HeroStoneLevel);
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				res.Unit = GameLineServer.UnitData(u, res.Unit);
			}
			s.Send(MSGT.BATTLE, BATTLE_MSG.SUMMON_HERO_RES, res);
			SendStone(s);
		}

		// The hero stone's state as it stands.
		static void SendStone(Session s)
		{
			Account a = s.Account;
			if (a == null)
				return;
			USER_HERO_SUMMON_UPDATE_RES_S_TO_C up = Packet.New<USER_HERO_SUMMON_UPDATE_RES_S_TO_C>();
			up.nResult = (int)NET_RESULT.RES_SUCCESS;
			up.tCurServerTime = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			up.tHeroStoneCoolTime = a.HeroStoneCoolTime;
			up.wHeroStoneLevel = a.HeroStoneLevel;
			up.wHeroStoneExp = a.HeroStoneExp;
			up.wHeroStoneRemainingvalue = a.HeroStoneRemaining;
			s.Send(MSGT.USER, USER_MSG.USER_HERO_SUMMON_UPDATE_RES, up);
		}

		static BattleRoom Room(Account a, long nSerial)
		{
			return a == null ? null : a.BattleRooms.Find(r => r.Serial == nSerial);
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
