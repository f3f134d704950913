// Stand-in for the game server's battle arena (not the real server): my rank and class (a promotion when the rank
// falls in a better class), the record alarm, the opponents it matches
// (their parties and equipment), tries and cooldown and their resets (gems), the list refresh (gold), the rankings,
// the records and the rewards, answered from the account's Arena state and the data file's ArenaRivals.
using System;
using System.Collections.Generic;
using NETWORK.Protocol;

namespace GameServer
{
	public class ArenaServer
	{
		public const int MATCH_CNT = BattleArena.MAX_TARGETCNT;	// opponents per list
		public const int PARTY_CNT = BattleArena.MAX_PARTYCNT;				// parties per player
		public const int TRIES = Def.BATTLE_ARENA_REMAIN_CNT;				// tries a day
		public const int RESET_GEMS = Def.BATTLE_ARENA_INIT_COST_GEM;			// a reset of the tries or the cooldown
		public const int REFRESH_GOLD = 1000;		// a new list of opponents
		public const int COOLTIME = Def.BATTLE_ARENA_COOL_TIME;			// seconds after a battle
		public const ushort ARENA_STAGE = 100;		// the arena's stage (StageBa00)

		readonly GameServerHost m_Host;

		public ArenaServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_USER_RANK_REQ, OnUserRank);
			line.On(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_FIND_MATCH_UNIT_REQ, OnFindMatchUnit);
			line.On(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_FIND_MATCH_ITEM_REQ, OnFindMatchItem);
			line.On(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_UPDATE_COUNT_REQ, OnUpdateCount);
			line.On(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_RANK_LIST_REQ, OnRankList);
			line.On(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_BATTLE_SEASON_RANK_REQ, OnSeasonRankList);
			line.On(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_BATTLE_RECORD_REQ, OnRecordList);
			line.On(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_USER_INFO_REQ, OnUserInfo);
			line.On(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_USER_ITEM_INFO_REQ, OnUserItemInfo);
			line.On(MSGT.BATTLEARENA, BATTLEARENA_MSG.RECEIVE_BATTLE_ARENA_REWARD_REQ, OnReceiveReward);
			line.On(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_BATTLE_SEASON_GIFT_REQ, OnSeasonGift);
		}

		static long Now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		List<ArenaRival> Rivals { get { return m_Host.State.ArenaRivals; } }

		// The opponents the account is matched with now: the MATCH_CNT rivals from Arena.MatchFrom on, in turn.
		List<ArenaRival> Matched(Account a)
		{
			List<ArenaRival> list = new List<ArenaRival>();
			for (int i = 0; i < MATCH_CNT && i < Rivals.Count; ++i)
				list.Add(Rivals[(a.Arena.MatchFrom + i) % Rivals.Count]);
			return list;
		}

		ArenaRival Find(string name)
		{
			return Rivals.Find(r => r.Name == name);
		}

		// A rival's leader: the first unit of its first party, or null.
		internal static Unit Leader(ArenaRival r)
		{
			return r.Parties.Count > 0 && r.Parties[0].Count > 0 ? r.Parties[0][0] : null;
		}

		static UNIT_DATA_S UnitData(Unit u, UNIT_DATA_S d)
		{
			d.Serial = u.Serial;
			d.wIdx = u.Idx;
			d.byLevel = u.Level;
			d.byUpgrade = u.Upgrade;
			d.byEnchant = u.Enchant;
			return d;
		}

		// A rival's party p (its units in slots 0..5, the first its leader).
		static void Party(ArenaRival r, int p, UNIT_DATA_S[] dst)
		{
			if (p >= r.Parties.Count)
				return;
			for (int i = 0; i < r.Parties[p].Count && i < dst.Length; ++i)
				dst[i] = UnitData(r.Parties[p][i], dst[i]);
		}

		// The equipment of party p's units, item indexes per unit (ArenaRival.Equip).
		static void Equip(ArenaRival r, int p, UNIT_ITEM_DATA_S[] dst)
		{
			if (p >= r.Parties.Count)
				return;
			for (int i = 0; i < r.Parties[p].Count && i < dst.Length; ++i)
			{
				List<long> equip = r.Parties[p][i].Equip;
				for (int j = 0; j < equip.Count && j < dst[i].aItem.Length; ++j)
				{
					dst[i].aItem[j].Serial = equip[j];
					dst[i].aItem[j].wIdx = (ushort)equip[j];
					dst[i].aItem[j].nCount = 1;
				}
			}
		}

		// The arena state the server pushes at login (after USERINFO_RES).
		public static BATTLE_ARENA_INFO_RES_S_TO_C Info(Account a)
		{
			BATTLE_ARENA_INFO_RES_S_TO_C res = Packet.New<BATTLE_ARENA_INFO_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_SUCCESS;
			res.ArenaData.byArenaClass = a.Arena.Class;
			res.ArenaData.nRanking = a.Arena.Rank;
			res.ArenaData.nMaxRanking = a.Arena.MaxRank;
			res.ArenaData.nOldRanking = a.Arena.OldRank > 0 ? a.Arena.OldRank : a.Arena.Rank;
			res.ArenaData.nTodayBattlecnt = a.Arena.TodayCnt;
			res.ArenaData.nSeasonOldRanking = a.Arena.SeasonRank;
			res.ArenaData.bySeasonRewardState = (byte)(a.Arena.SeasonRank > 0 && !a.Arena.SeasonGiftTaken ? 1 : 0);
			return res;
		}

		ARENA_UPDATE_COUNT_RES_S_TO_C Count(Account a, byte byType, int nResult)
		{
			ARENA_UPDATE_COUNT_RES_S_TO_C res = Packet.New<ARENA_UPDATE_COUNT_RES_S_TO_C>();
			res.nResult = nResult;
			res.byType = byType;
			res.lCurrServerTime = Now();
			res.lLastBattleArena = a.Arena.CoolTimeEnd;
			res.nArenaTodayCnt = a.Arena.TodayCnt;
			res.nGem = a.Gems;
			res.nInitCooltimeCnt = a.Arena.InitCooltimeCnt;
			res.nInitRemainCnt = a.Arena.InitRemainCnt;
			res.nRemainCnt = a.Arena.Remain;
			return res;
		}

		// The class a rank falls in (the BArena table's rows of world 0: Idx % 22, 22 for 0), or 0.
		static byte ClassOf(int nRank)
		{
			TblRow row = TblFile.Load("BArena").Find(r => r.Int("World") == 0 && r.Int("StartRank") <= nRank && nRank <= r.Int("EndRank"));
			return (byte)(row == null ? 0 : (row.Int("Idx") % 22 == 0 ? 22 : row.Int("Idx") % 22));
		}

		// byRefresh = 1: a new list of opponents for REFRESH_GOLD. A rank in a better class than the account's is a
		// promotion: the new class (USER_UPDATE_CLASS_UP) and ARENA_CLASS_UP_RES go first; so does the time of the
		// latest record (the record alarm).
		void OnUserRank(Session s, byte[] body)
		{
			ARENA_USER_RANK_REQ_C_TO_S req = Packet.Parse<ARENA_USER_RANK_REQ_C_TO_S>(body);
			Account a = s.Account;
			byte byClass = ClassOf(a.Arena.Rank);
			if (byClass != 0 && byClass < a.Arena.Class)
			{
				a.Arena.Class = byClass;
				USER_UPDATE_CLASS_UP_S_TO_C up = Packet.New<USER_UPDATE_CLASS_UP_S_TO_C>();
				up.nResult = (int)NET_RESULT.RES_SUCCESS;
				up.byArenaClass = byClass;
				s.Send(MSGT.USER, USER_MSG.USER_UPDATE_CLASS_UP_RES, up);
				ARENA_CLASS_UP_RES_S_TO_C classUp = Packet.New<ARENA_CLASS_UP_RES_S_TO_C>();
				classUp.nResult = (int)NET_RESULT.RES_SUCCESS;
				s.Send(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_CLASS_UP_RES, classUp);
			}
			if (a.Arena.Records.Count > 0)
			{
				ARENA_BATTLE_RECORD_ALRAM_RES_S_TO_C alarm = Packet.New<ARENA_BATTLE_RECORD_ALRAM_RES_S_TO_C>();
				alarm.nResult = (int)NET_RESULT.RES_SUCCESS;
				foreach (ArenaRecord rec in a.Arena.Records)
					alarm.tLastTime = Math.Max(alarm.tLastTime, rec.Time);
				s.Send(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_BATTLE_RECORD_ALRAM_RES, alarm);
			}
			ARENA_USER_RANK_RES_S_TO_C res = Packet.New<ARENA_USER_RANK_RES_S_TO_C>();
			if (req.byRefresh == 1 && a.Gold >= REFRESH_GOLD)
			{
				a.Gold -= REFRESH_GOLD;
				a.Arena.MatchFrom = (a.Arena.MatchFrom + MATCH_CNT) % Math.Max(1, Rivals.Count);
				StoreServer.SendMoney(s);
			}
			res.nResult = (int)NET_RESULT.RES_SUCCESS;
			res.nRank = a.Arena.Rank;
			res.nMaxRank = a.Arena.MaxRank;
			res.byClass = a.Arena.Class;
			s.Send(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_USER_RANK_RES, res);
		}

		// One answer per opponent, byState 0..4; the client asks for their equipment on the last.
		void OnFindMatchUnit(Session s, byte[] body)
		{
			List<ArenaRival> list = Matched(s.Account);
			for (int i = 0; i < MATCH_CNT; ++i)
			{
				ARENA_FIND_MATCH_UNIT_RES_S_TO_C res = Packet.New<ARENA_FIND_MATCH_UNIT_RES_S_TO_C>();
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				res.byState = (byte)i;
				if (i < list.Count)
				{
					ArenaRival r = list[i];
					res.nRank = r.Rank;
					res.szName = r.Name;
					res.wUserLv = r.Level;
					Party(r, 0, res.aParty_0_Unit);
					Party(r, 1, res.aParty_1_Unit);
					Party(r, 2, res.aParty_2_Unit);
					Party(r, 3, res.aParty_3_Unit);
					Party(r, 4, res.aParty_4_Unit);
				}
				s.Send(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_FIND_MATCH_UNIT_RES, res);
			}
		}

		void OnFindMatchItem(Session s, byte[] body)
		{
			ARENA_FIND_MATCH_ITEM_REQ_C_TO_S req = Packet.Parse<ARENA_FIND_MATCH_ITEM_REQ_C_TO_S>(body);
			List<ArenaRival> list = Matched(s.Account);
			ARENA_FIND_MATCH_ITEM_RES_S_TO_C res = Packet.New<ARENA_FIND_MATCH_ITEM_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_SUCCESS;
			res.byEnemyIdx = req.byEnemyIdx;
			res.byPartyIdx = req.byPartyIdx;
			if (req.byEnemyIdx < list.Count)
			{
				res.szName = list[req.byEnemyIdx].Name;
				Equip(list[req.byEnemyIdx], req.byPartyIdx, res.aEquip);
			}
			s.Send(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_FIND_MATCH_ITEM_RES, res);
		}

		// byType 0: reset the cooldown, 1: reset the tries (RESET_GEMS each); 2: the state now, before a battle.
		// A battle starts when the client enters the arena stage: EnterBattle spends a try.
		void OnUpdateCount(Session s, byte[] body)
		{
			ARENA_UPDATE_COUNT_REQ_C_TO_S req = Packet.Parse<ARENA_UPDATE_COUNT_REQ_C_TO_S>(body);
			Account a = s.Account;
			int nResult = (int)NET_RESULT.RES_SUCCESS;
			if (req.byType == 0 || req.byType == 1)
			{
				if (a.Gems < RESET_GEMS)
					nResult = (int)NET_RESULT.RES_NEED_MORE_GEM;
				else
				{
					a.Gems -= RESET_GEMS;
					if (req.byType == 0)
					{
						a.Arena.CoolTimeEnd = 0;
						++a.Arena.InitCooltimeCnt;
					}
					else
					{
						a.Arena.Remain = TRIES;
						++a.Arena.InitRemainCnt;
					}
				}
			}
			else
				nResult = (int)NET_RESULT.RES_UPDATE_BATTLE_ARENA_INFO;
			s.Send(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_UPDATE_COUNT_RES, Count(a, req.byType, nResult));
		}

		// A battle in the arena stage: one try less and the cooldown runs.
		public static void EnterBattle(Account a)
		{
			a.Arena.Remain = Math.Max(0, a.Arena.Remain - 1);
			++a.Arena.TodayCnt;
			a.Arena.CoolTimeEnd = Now() + COOLTIME;
		}

		// The rivals and the account, in rank order.
		void OnRankList(Session s, byte[] body)
		{
			Account a = s.Account;
			List<BATTLE_ARENA_RANK_LIST_DATA> rows = new List<BATTLE_ARENA_RANK_LIST_DATA>();
			foreach (ArenaRival r in Rivals)
			{
				BATTLE_ARENA_RANK_LIST_DATA d = Packet.New<BATTLE_ARENA_RANK_LIST_DATA>();
				d.nRank = r.Rank;
				d.szUserName = r.Name;
				d.nLv = r.Level;
				if (Leader(r) != null)
				{
					d.nUnitIdx = Leader(r).Idx;
					d.nUnitLv = Leader(r).Level;
				}
				rows.Add(d);
			}
			BATTLE_ARENA_RANK_LIST_DATA me = Packet.New<BATTLE_ARENA_RANK_LIST_DATA>();
			me.nRank = a.Arena.Rank;
			me.szUserName = a.Name;
			me.nLv = a.Level;
			Unit leader = a.Units.Find(u => u.Serial == a.LeaderUnit);
			if (leader != null)
			{
				me.nUnitIdx = leader.Idx;
				me.nUnitLv = leader.Level;
			}
			rows.Add(me);
			rows.Sort((x, y) => x.nRank.CompareTo(y.nRank));

			ARENA_RANK_LIST_RES_S_TO_C res = Packet.New<ARENA_RANK_LIST_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_SUCCESS;
			for (int i = 0; i < rows.Count && i < res.aRankData.Length; ++i)
				res.aRankData[i] = rows[i];
			s.Send(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_RANK_LIST_RES, res);
		}

		// The rivals who won a season (ArenaRival.Season), by season.
		void OnSeasonRankList(Session s, byte[] body)
		{
			List<ArenaRival> winners = Rivals.FindAll(r => r.Season > 0);
			winners.Sort((x, y) => x.Season.CompareTo(y.Season));
			ARENA_BATTLE_SEASON_RANK_RES_S_TO_C res = Packet.New<ARENA_BATTLE_SEASON_RANK_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_SUCCESS;
			for (int i = 0; i < winners.Count && i < res.aSeasonRankData.Length; ++i)
			{
				ArenaRival r = winners[i];
				res.aSeasonRankData[i].nSeason = r.Season;
				res.aSeasonRankData[i].szUserName = r.Name;
				res.aSeasonRankData[i].nLv = r.Level;
				if (Leader(r) != null)
				{
					res.aSeasonRankData[i].nUnitIdx = Leader(r).Idx;
					res.aSeasonRankData[i].nUnitLv = Leader(r).Level;
				}
			}
			s.Send(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_BATTLE_SEASON_RANK_RES, res);
		}

		void OnRecordList(Session s, byte[] body)
		{
			Account a = s.Account;
			ARENA_BATTLE_RECORD_RES_S_TO_C res = Packet.New<ARENA_BATTLE_RECORD_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_SUCCESS;
			for (int i = 0; i < a.Arena.Records.Count && i < res.aRecordData.Length; ++i)
			{
				ArenaRecord rec = a.Arena.Records[i];
				ArenaRival r = Find(rec.Target);
				res.aRecordData[i].nRank = rec.Rank;
				res.aRecordData[i].tBattleTime = rec.Time;
				res.aRecordData[i].szTargetName = rec.Target;
				res.aRecordData[i].szUserName = a.Name;
				res.aRecordData[i].byResut = rec.Win;
				if (r != null)
				{
					res.aRecordData[i].wLv = r.Level;
					if (Leader(r) != null)
					{
						res.aRecordData[i].wUnitIdx = Leader(r).Idx;
						res.aRecordData[i].wUnitLv = Leader(r).Level;
					}
				}
			}
			s.Send(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_BATTLE_RECORD_RES, res);
		}

		void OnUserInfo(Session s, byte[] body)
		{
			ARENA_USER_INFO_REQ_C_TO_S req = Packet.Parse<ARENA_USER_INFO_REQ_C_TO_S>(body);
			ArenaRival r = Find(req.szUserName);
			ARENA_USER_INFO_RES_S_TO_C res = Packet.New<ARENA_USER_INFO_RES_S_TO_C>();
			res.nResult = (int)(r == null ? NET_RESULT.RES_FAILED : NET_RESULT.RES_SUCCESS);
			if (r != null)
			{
				res.szUserName = r.Name;
				res.nRank = r.Rank;
				res.byLevel = (byte)r.Level;
				res.szComment = r.Comment;
				res.szGuildName = r.Guild;
				Party(r, 0, res.aParty_0_Unit);
				Party(r, 1, res.aParty_1_Unit);
				Party(r, 2, res.aParty_2_Unit);
				Party(r, 3, res.aParty_3_Unit);
				Party(r, 4, res.aParty_4_Unit);
				if (Leader(r) != null)
					res.LeaderUnitData = UnitData(Leader(r), res.LeaderUnitData);
			}
			s.Send(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_USER_INFO_RES, res);
		}

		void OnUserItemInfo(Session s, byte[] body)
		{
			ARENA_USER_ITEM_INFO_REQ_C_TO_S req = Packet.Parse<ARENA_USER_ITEM_INFO_REQ_C_TO_S>(body);
			ArenaRival r = Find(req.szUserName);
			ARENA_USER_ITEM_INFO_RES_S_TO_C res = Packet.New<ARENA_USER_ITEM_INFO_RES_S_TO_C>();
			res.nResult = (int)(r == null ? NET_RESULT.RES_FAILED : NET_RESULT.RES_SUCCESS);
			res.byPartyIdx = req.byPartyIdx;
			res.szUserName = req.szUserName;
			if (r != null)
				Equip(r, req.byPartyIdx, res.aUnitItemData);
			s.Send(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_USER_ITEM_INFO_RES, res);
		}

		ArenaReward RewardFor(int nRank)
		{
			return m_Host.State.ArenaRewards.Find(w => w.StartRank <= nRank && nRank <= w.EndRank);
		}

		// The last season's gift, once: the gems of the BArenaGift table's row that the client's box shows for the rank
		// the season ended with (BattleArena reads it at the rank less one: row 0 is the champion's).
		void OnSeasonGift(Session s, byte[] body)
		{
			Account a = s.Account;
			ARENA_BATTLE_SEASON_GIFT_RES_S_TO_C res = Packet.New<ARENA_BATTLE_SEASON_GIFT_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_FAILED;
			int nRow = a.Arena.SeasonRank - 1;
			TblRow gift = TblFile.Load("BArenaGift").Find(r => r.Int("StartRank") <= nRow && nRow <= r.Int("EndRank"));
			if (a.Arena.SeasonRank > 0 && !a.Arena.SeasonGiftTaken && gift != null)
			{
				a.Arena.SeasonGiftTaken = true;
				a.Gems += gift.Int("Value");
				StoreServer.SendMoney(s);
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
			}
			s.Send(MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_BATTLE_SEASON_GIFT_RES, res);
		}

		// The daily reward for the rank, once a day: the gems of the data file's ArenaReward row for the rank, answered
		// as StoreServer.AddMoney answers money (the count gained), the new balance following.
		void OnReceiveReward(Session s, byte[] body)
		{
			Account a = s.Account;
			RECEIVE_BATTLE_ARENA_REWARD_RES_S_TO_C res = Packet.New<RECEIVE_BATTLE_ARENA_REWARD_RES_S_TO_C>();
			if (a.Arena.RewardTaken)
				res.nResult = (int)NET_RESULT.RES_ALREADY_RECEIVED_REWARD;
			else
			{
				a.Arena.RewardTaken = true;
				ArenaReward reward = RewardFor(a.Arena.Rank);
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				if (reward != null)
				{
					StoreServer.AddMoney(a, eRewardType.Gem, reward.Gems);
					res.aGacha[0].byType = (byte)eRewardType.Gem;
					res.aGacha[0].nCnt = reward.Gems;
				}
			}
			s.Send(MSGT.BATTLEARENA, BATTLEARENA_MSG.RECEIVE_BATTLE_ARENA_REWARD_RES, res);
			StoreServer.SendMoney(s);
		}
	}
}

namespace GameServer
{
	// The account's arena state.
	public class ArenaInfo
	{
		public int Rank;
		public int MaxRank;
		public int OldRank;							// my rank at the last daily settlement, or 0 (the rank now)
		public byte Class;							// eBA_Class
		public int Remain = ArenaServer.TRIES;		// tries left today
		public int TodayCnt;
		public int InitRemainCnt;					// resets of the tries today
		public int InitCooltimeCnt;					// and of the cooldown
		public long CoolTimeEnd;					// when the cooldown ends (server time), 0 when none runs
		public int MatchFrom;						// the first matched rival (index in ArenaRivals)
		public bool RewardTaken;					// the daily reward
		public int SeasonRank;						// my rank when the last season ended, or 0
		public bool SeasonGiftTaken;				// that season's gift
		public List<ArenaRecord> Records = new List<ArenaRecord>();
	}

	public class ArenaRecord
	{
		public string Target = string.Empty;
		public byte Win;							// 1 won, 0 lost
		public long Time;
		public int Rank;							// my rank after it
	}

	// Another player in the arena.
	public class ArenaRival
	{
		public string Name = string.Empty;
		public ushort Level = 1;
		public int Rank;
		public int Season;							// the season this player won, or 0
		public string Comment = string.Empty;
		public string Guild = string.Empty;
		public List<List<Unit>> Parties = new List<List<Unit>>();	// up to 5 parties of 6 (the first unit leads; Equip holds item indexes)
	}

	// The daily reward for a rank range.
	public class ArenaReward
	{
		public int StartRank;
		public int EndRank;
		public int Gems;
	}
}
