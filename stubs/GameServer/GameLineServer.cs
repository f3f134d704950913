// Stand-in for the game's game server (not the real server): the chain of requests that loads a player's data up to
// the lobby (USERINFO ... NOTEINFO), the battle room list, the server time and the speed-hack check, answered from
// the logged-in account's state.
using System;
using System.Collections.Generic;
using NETWORK.Protocol;

namespace GameServer
{
	public class GameLineServer
	{
		delegate TDst Fill<TSrc, TDst>(TSrc src, TDst blank);

		readonly GameServerHost m_Host;

		public GameLineServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.USER, USER_MSG.USERINFO_REQ, OnUserInfo);
			line.On(MSGT.USER, USER_MSG.UNITINVEN_REQ, OnUnitInven);
			line.On(MSGT.USER, USER_MSG.PETINVEN_REQ, OnPetInven);
			line.On(MSGT.USER, USER_MSG.ITEMINVEN_REQ, OnItemInven);
			line.On(MSGT.USER, USER_MSG.CARDINVEN_REQ, OnCardInven);
			line.On(MSGT.USER, USER_MSG.ESSENCEINVEN_REQ, OnEssenceInven);
			line.On(MSGT.USER, USER_MSG.PIECEINVEN_REQ, OnPieceInven);
			line.On(MSGT.USER, USER_MSG.MEDALINVEN_REQ, OnMedalInven);
			line.On(MSGT.USER, USER_MSG.SOULSCROLL_REQ, OnSoulScroll);
			line.On(MSGT.USER, USER_MSG.SOULSTONEINVEN_REQ, OnSoulStoneInven);
			line.On(MSGT.USER, USER_MSG.STAGEINFO_REQ, OnStageInfo);
			line.On(MSGT.USER, USER_MSG.QUESTINFO_REQ, OnQuestInfo);
			line.On(MSGT.USER, USER_MSG.FRIENDINFO_REQ, OnFriendInfo);
			line.On(MSGT.USER, USER_MSG.GIFTINFO_REQ, OnGiftInfo);
			line.On(MSGT.USER, USER_MSG.REFRESH_STORE_INFO_REQ, OnRefreshStoreInfo);
			line.On(MSGT.USER, USER_MSG.PERIODGOODSINFO_REQ, OnPeriodGoodsInfo);
			line.On(MSGT.USER, USER_MSG.OPTIONINFO_REQ, OnOptionInfo);
			line.On(MSGT.USER, USER_MSG.NOTEINFO_REQ, OnNoteInfo);
			line.On(MSGT.USER, USER_MSG.BATTLE_ROOM_REQ, OnBattleRoom);
			line.On(MSGT.USER, USER_MSG.SERVER_TIME_REQ, OnServerTime);
			line.On(MSGT.USER, USER_MSG.SPEEDHACK_CHECK_REQ, OnSpeedHackCheck);
		}

		static long Now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		// One page (step) of a list into a fixed array: returns how many it holds; byEnd = 1 on the last page.
		static ushort Page<TSrc, TDst>(List<TSrc> list, TDst[] dst, int step, Fill<TSrc, TDst> fill, out byte byEnd)
		{
			int start = step * dst.Length;
			int n = Math.Max(0, Math.Min(dst.Length, list.Count - start));
			for (int i = 0; i < n; ++i)
				dst[i] = fill(list[start + i], dst[i]);
			byEnd = (byte)(start + dst.Length >= list.Count ? 1 : 0);
			return (ushort)n;
		}

		// Every request begins with CLIENT_PACKET c; the game line's first one (USERINFO_REQ) names the account.
		Account Who(Session s, byte[] body)
		{
			if (s.Account == null)
				s.Account = m_Host.State.FindSession(Packet.Parse<CLIENT_PACKET>(body).nSessionKey);
			return s.Account;
		}

		static int Result(Account a)
		{
			return a == null ? (int)NET_RESULT.RES_FAILED : (int)NET_RESULT.RES_SUCCESS;
		}

		static List<T> Of<T>(Account a, Func<Account, List<T>> list)
		{
			return a == null ? new List<T>() : list(a);
		}

		// --- the data as the client reads it ---

		static USER_DATA_S UserData(Account a, USER_DATA_S d)
		{
			d.chName = a.Name;
			d.byKingdom = a.Kingdom;
			d.byLevel = a.Level;
			d.nExp = a.Exp;
			d.nMoney = a.Gold;
			d.nGem = a.Gems;
			d.nAp = a.Ap;
			d.nSp = a.Sp;
			d.nGp = a.Gp;
			d.nMileage = a.Mileage;
			d.nGuildCoin = a.GuildCoin;
			d.nHCoin = a.HCoin;
			d.nVipGrade = a.VipGrade;
			d.byUnitSlotCnt = a.UnitSlots;
			d.byPetSlotCnt = a.PetSlots;
			d.byItemSlotCnt = a.ItemSlots;
			d.byCardSlotCnt = a.CardSlots;
			d.bySoulStoneSlotCnt = a.SoulStoneSlots;
			d.byAttendanceState = a.AttendanceState;
			d.byAttendanceCnt = a.AttendanceCnt;
			d.byNewAttendanceCnt = a.NewAttendanceCnt;
			d.byComeBackAttendanceCnt = a.ComeBackAttendanceCnt;
			d.byEventAttendanceCnt = a.EventAttendanceCnt;
			d.tLastConnectReward = a.LastConnectReward;
			d.tLastGoldTree = a.LastGoldTree;
			d.nConnectRewardCnt = a.ConnectRewardCnt;
			d.m_szGuildName = a.Guild;
			d.m_nLeaderUnitSerial = a.LeaderUnit;
			d.lTutorial_0 = a.Tutorial0;
			d.lTutorial_1 = a.Tutorial1;
			d.byBattleArena_Class = a.Arena.Class;
			d.byBattleArenaCnt = (byte)a.Arena.Remain;
			d.tLastStoreFreeUnit = a.StoreFreeUnit;
			d.tLastStoreFreeItem = a.StoreFreeItem;
			d.tLastStoreFreeCard = a.StoreFreeCard;
			d.byLvUpPack_0 = (byte)(a.LvUpPacks.Contains("LvStore00") ? 1 : 0);
			d.byLvUpPack_1 = (byte)(a.LvUpPacks.Contains("LvStore01") ? 1 : 0);
			d.byWantedCnt = a.WantedCnt;
			d.byRealRaidCnt = a.RealRaidCnt;
			d.wHeroStoneLevel = a.HeroStoneLevel;
			d.wHeroStoneExp = a.HeroStoneExp;
			d.wHeroStoneRemainingvalue = a.HeroStoneRemaining;
			d.tHeroStoneCoolTime = a.HeroStoneCoolTime;
			d.byHeroStoneRewardCount = (byte)a.HeroRewards.Count;
			return d;
		}

		static void Copy<T>(List<T> src, T[] dst)
		{
			for (int i = 0; i < src.Count && i < dst.Length; ++i)
				dst[i] = src[i];
		}

		internal static UNIT_DATA_S UnitData(Unit u, UNIT_DATA_S d)
		{
			d.Serial = u.Serial;
			d.wIdx = u.Idx;
			d.byLevel = u.Level;
			d.nExp = u.Exp;
			d.byUpgrade = u.Upgrade;
			d.byEnchant = u.Enchant;
			d.tDate = u.Date;
			Copy(u.Equip, d.Equip);
			Copy(u.SkillLevel, d.aSkillLevel);
			return d;
		}

		internal static ITEM_DATA_S ItemData(Item it, ITEM_DATA_S d)
		{
			d.Serial = it.Serial;
			d.wIdx = it.Idx;
			d.nCount = it.Count;
			d.nValue = it.Value;
			d.bLock[0] = (byte)(it.Lock ? 1 : 0);
			d.tDate = it.Date;
			d.nUnitSerial = it.UnitSerial;
			Copy(it.CardSerial, d.CardSerial);
			Copy(it.OptionType, d.aOptionType);
			Copy(it.OptionValue, d.aOptionValue);
			return d;
		}

		static CARD_DATA_S CardData(Item it, CARD_DATA_S d)
		{
			d.Serial = it.Serial;
			d.wIdx = it.Idx;
			d.tDate = it.Date;
			Copy(it.OptionType, d.aOptionType);
			Copy(it.OptionValue, d.aOptionValue);
			return d;
		}

		static SOUL_SCROLL_DATA_S SoulScrollData(SoulScroll sc, SOUL_SCROLL_DATA_S d)
		{
			Copy(sc.Equip, d.aEquip);
			return d;
		}

		static STAGE_DATA_S StageData(Stage st, STAGE_DATA_S d)
		{
			d.wIdx = st.Idx;
			d.byState = st.State;
			d.byLevel = st.Level;
			d.wCurProcCnt = st.ProcCnt;
			d.wExp = st.Exp;
			d.byBossClear = st.BossClear;
			return d;
		}

		internal static QUEST_DATA_S QuestData(Quest q, QUEST_DATA_S d)
		{
			d.byType = q.Type;
			d.byStep = q.Step;
			d.byState = q.State;
			d.nGoalCnt = q.GoalCnt;
			return d;
		}

		internal static FRIEND_DATA_S FriendData(Friend f, FRIEND_DATA_S d)
		{
			d.szFriendName = f.Name;
			d.byFlag = f.Flag;
			d.tExplore = f.Explore;
			d.leaderUnitData.wIdx = f.LeaderIdx;
			d.leaderUnitData.byLevel = f.LeaderLevel;
			return d;
		}

		static GIFT_DATA_S GiftData(Gift g, GIFT_DATA_S d)
		{
			d.nSerial = g.Serial;
			d.szName = g.Name;
			d.szSender = g.Sender;
			d.szTitle = g.Title;
			d.nCount = g.Count;
			d.wIndex = g.Index;
			d.nRewardType = g.RewardType;
			d.byGiftType = g.GiftType;
			d.tDate = g.Date;
			d.tTimeLift = g.TimeLeft;
			return d;
		}

		static NOTE_DATA_S NoteData(Note n, NOTE_DATA_S d)
		{
			d.byNoteType = n.Type;
			d.strSender = n.Sender;
			d.strMessage = n.Message;
			d.time = n.Time;
			return d;
		}

		// --- the chain ---

		void OnUserInfo(Session s, byte[] body)
		{
			USERINFO_REQ_C_TO_S req = Packet.Parse<USERINFO_REQ_C_TO_S>(body);
			s.Account = m_Host.State.FindSession(req.c.nSessionKey);
			USERINFO_RES_S_TO_C res = Packet.New<USERINFO_RES_S_TO_C>();
			res.nResult = Result(s.Account);
			if (s.Account != null)
			{
				AttendanceServer.Attend(m_Host.State, s.Account);
				res.u = UserData(s.Account, res.u);
				res.chNationCode = s.Account.Nation;
				res.tCurSeverTime = Now();
			}
			s.Send(MSGT.USER, USER_MSG.USERINFO_RES, res);
			if (s.Account != null)
			{
				s.Send(MSGT.USER, USER_MSG.PARTYINFO_RES, PartyServer.Info(s.Account));
				s.Send(MSGT.BATTLEARENA, BATTLEARENA_MSG.BATTLE_ARENA_INFO_RES, ArenaServer.Info(s.Account));
			}
		}

		void OnUnitInven(Session s, byte[] body)
		{
			UNITINVEN_REQ_C_TO_S req = Packet.Parse<UNITINVEN_REQ_C_TO_S>(body);
			Account a = Who(s, body);
			UNITINVEN_RES_S_TO_C res = Packet.New<UNITINVEN_RES_S_TO_C>();
			res.nResult = Result(a);
			res.byStep = req.byStep;
			res.wCount = Page(Of(a, x => x.Units), res.aUnit, req.byStep, UnitData, out res.byEnd);
			s.Send(MSGT.USER, USER_MSG.UNITINVEN_RES, res);
		}

		void OnPetInven(Session s, byte[] body)
		{
			PETINVEN_REQ_C_TO_S req = Packet.Parse<PETINVEN_REQ_C_TO_S>(body);
			Account a = Who(s, body);
			PETINVEN_RES_S_TO_C res = Packet.New<PETINVEN_RES_S_TO_C>();
			res.nResult = Result(a);
			res.byStep = req.byStep;
			res.wCount = Page(Of(a, x => x.Pets), res.aUnit, req.byStep, UnitData, out res.byEnd);
			s.Send(MSGT.USER, USER_MSG.PETINVEN_RES, res);
		}

		void OnItemInven(Session s, byte[] body)
		{
			ITEMINVEN_REQ_C_TO_S req = Packet.Parse<ITEMINVEN_REQ_C_TO_S>(body);
			Account a = Who(s, body);
			ITEMINVEN_RES_S_TO_C res = Packet.New<ITEMINVEN_RES_S_TO_C>();
			res.nResult = Result(a);
			res.byStep = req.byStep;
			res.wCount = Page(Of(a, x => x.Items), res.aItem, req.byStep, ItemData, out res.byEnd);
			s.Send(MSGT.USER, USER_MSG.ITEMINVEN_RES, res);
		}

		void OnCardInven(Session s, byte[] body)
		{
			CARDINVEN_REQ_C_TO_S req = Packet.Parse<CARDINVEN_REQ_C_TO_S>(body);
			Account a = Who(s, body);
			CARDINVEN_RES_S_TO_C res = Packet.New<CARDINVEN_RES_S_TO_C>();
			res.nResult = Result(a);
			res.byStep = req.byStep;
			res.wCount = Page(Of(a, x => x.Cards), res.aCard, req.byStep, CardData, out res.byEnd);
			s.Send(MSGT.USER, USER_MSG.CARDINVEN_RES, res);
		}

		void OnEssenceInven(Session s, byte[] body)
		{
			Account a = Who(s, body);
			ESSENCEINVEN_RES_S_TO_C res = Packet.New<ESSENCEINVEN_RES_S_TO_C>();
			res.nResult = Result(a);
			byte byEnd;
			res.wCnt = Page(Of(a, x => x.Essences), res.aEssence, 0, ItemData, out byEnd);
			s.Send(MSGT.USER, USER_MSG.ESSENCEINVEN_RES, res);
		}

		void OnPieceInven(Session s, byte[] body)
		{
			PIECEINVEN_REQ_C_TO_S req = Packet.Parse<PIECEINVEN_REQ_C_TO_S>(body);
			Account a = Who(s, body);
			PIECEINVEN_RES_S_TO_C res = Packet.New<PIECEINVEN_RES_S_TO_C>();
			res.nResult = Result(a);
			res.byStep = req.byStep;
			res.wCount = Page(Of(a, x => x.Pieces), res.aPiece, req.byStep, ItemData, out res.byEnd);
			s.Send(MSGT.USER, USER_MSG.PIECEINVEN_RES, res);
		}

		void OnMedalInven(Session s, byte[] body)
		{
			Account a = Who(s, body);
			MEDALINVEN_RES_S_TO_C res = Packet.New<MEDALINVEN_RES_S_TO_C>();
			res.nResult = Result(a);
			byte byEnd;
			res.wCnt = Page(Of(a, x => x.Medals), res.aMedal, 0, ItemData, out byEnd);
			s.Send(MSGT.USER, USER_MSG.MEDALINVEN_RES, res);
		}

		void OnSoulScroll(Session s, byte[] body)
		{
			Account a = Who(s, body);
			SOULSCROLL_RES_S_TO_C res = Packet.New<SOULSCROLL_RES_S_TO_C>();
			res.nResult = Result(a);
			byte byEnd;
			Page(Of(a, x => x.SoulScrolls), res.aSoulScroll, 0, SoulScrollData, out byEnd);
			s.Send(MSGT.USER, USER_MSG.SOULSCROLL_RES, res);
		}

		void OnSoulStoneInven(Session s, byte[] body)
		{
			SOULSTONEINVEN_REQ_C_TO_S req = Packet.Parse<SOULSTONEINVEN_REQ_C_TO_S>(body);
			Account a = Who(s, body);
			SOULSTONEINVEN_RES_S_TO_C res = Packet.New<SOULSTONEINVEN_RES_S_TO_C>();
			res.nResult = Result(a);
			res.byStep = req.byStep;
			res.wCount = Page(Of(a, x => x.SoulStones), res.aSoulStone, req.byStep, ItemData, out res.byEnd);
			s.Send(MSGT.USER, USER_MSG.SOULSTONEINVEN_RES, res);
		}

		// Every page at once; the client asks for the quests on the last (byPingpong = 1).
		void OnStageInfo(Session s, byte[] body)
		{
			Account a = Who(s, body);
			List<Stage> list = Of(a, x => x.Stages);
			for (int step = 0; ; ++step)
			{
				STAGEINFO_RES_S_TO_C res = Packet.New<STAGEINFO_RES_S_TO_C>();
				res.nResult = Result(a);
				res.wCount = Page(list, res.aStage, step, StageData, out res.byPingpong);
				s.Send(MSGT.USER, USER_MSG.STAGEINFO_RES, res);
				if (res.byPingpong == 1)
					break;
			}
		}

		// Each quest in its slot of aQuest.
		void OnQuestInfo(Session s, byte[] body)
		{
			Account a = Who(s, body);
			QUESTINFO_RES_S_TO_C res = Packet.New<QUESTINFO_RES_S_TO_C>();
			res.nResult = Result(a);
			foreach (Quest q in Of(a, x => x.Quests))
				res.aQuest[q.Slot] = QuestData(q, res.aQuest[q.Slot]);
			s.Send(MSGT.USER, USER_MSG.QUESTINFO_RES, res);
		}

		// The client does not page: every page is pushed, byEnd = 1 on the last.
		void OnFriendInfo(Session s, byte[] body)
		{
			Account a = Who(s, body);
			List<Friend> list = Of(a, x => x.Friends);
			for (int step = 0; ; ++step)
			{
				FRIENDINFO_RES_S_TO_C res = Packet.New<FRIENDINFO_RES_S_TO_C>();
				res.nResult = Result(a);
				res.wCnt = Page(list, res.aFriendData, step, FriendData, out res.byEnd);
				s.Send(MSGT.USER, USER_MSG.FRIENDINFO_RES, res);
				if (res.byEnd == 1)
					break;
			}
		}

		void OnGiftInfo(Session s, byte[] body)
		{
			Account a = Who(s, body);
			List<Gift> list = Of(a, x => x.Gifts);
			for (int step = 0; ; ++step)
			{
				GIFTINFO_RES_S_TO_C res = Packet.New<GIFTINFO_RES_S_TO_C>();
				res.nResult = Result(a);
				res.wCount = Page(list, res.aGift, step, GiftData, out res.byEnd);
				s.Send(MSGT.USER, USER_MSG.GIFTINFO_RES, res);
				if (res.byEnd == 1)
					break;
			}
		}

		void OnRefreshStoreInfo(Session s, byte[] body)
		{
			Account a = Who(s, body);
			REFRESH_STORE_INFO_RES_S_TO_C res = Packet.New<REFRESH_STORE_INFO_RES_S_TO_C>();
			res.nResult = Result(a);
			REFRESH_STORE_TIME_DATA[] info = res.refreshStore.refreshInfo;
			for (int i = 0; a != null && i < a.RefreshStores.Count && i < info.Length; ++i)
			{
				info[i].tTime = a.RefreshStores[i].Time;
				Copy(a.RefreshStores[i].Goods, info[i].aStoreIdx);
				Copy(a.RefreshStores[i].Bought, info[i].abyBuy);
			}
			s.Send(MSGT.USER, USER_MSG.REFRESH_STORE_INFO_RES, res);
		}

		void OnPeriodGoodsInfo(Session s, byte[] body)
		{
			Account a = Who(s, body);
			PERIODGOODSINFO_RES_S_TO_C res = Packet.New<PERIODGOODSINFO_RES_S_TO_C>();
			res.nResult = Result(a);
			if (a != null)
				Copy(a.PeriodTime, res.aPeriodTime);
			s.Send(MSGT.USER, USER_MSG.PERIODGOODSINFO_RES, res);
		}

		void OnOptionInfo(Session s, byte[] body)
		{
			Account a = Who(s, body);
			OPTIONINFO_RES_S_TO_C res = Packet.New<OPTIONINFO_RES_S_TO_C>();
			res.nResult = Result(a);
			if (a != null)
			{
				res.option.byAlarm_Battle = a.Option.Alarm_Battle;
				res.option.byAlarm_BattleRoom = a.Option.Alarm_BattleRoom;
				res.option.byAlarm_Event = a.Option.Alarm_Event;
				res.option.byAlarm_Gift = a.Option.Alarm_Gift;
				res.option.byAlarm_Note = a.Option.Alarm_Note;
				res.option.byAlarm_Raid = a.Option.Alarm_Raid;
				res.option.byAlarm_Wanted = a.Option.Alarm_Wanted;
			}
			s.Send(MSGT.USER, USER_MSG.OPTIONINFO_RES, res);
		}

		// The last of the chain: on byEnd = 1 the client has the whole account and goes to the lobby.
		void OnNoteInfo(Session s, byte[] body)
		{
			Account a = Who(s, body);
			List<Note> list = Of(a, x => x.Notes);
			for (int step = 0; ; ++step)
			{
				NOTEINFO_RES_S_TO_C res = Packet.New<NOTEINFO_RES_S_TO_C>();
				res.nResult = Result(a);
				res.wCount = Page(list, res.aNote, step, NoteData, out res.byEnd);
				s.Send(MSGT.USER, USER_MSG.NOTEINFO_RES, res);
				if (res.byEnd == 1)
					break;
			}
		}

		// The account's battle records (the Hall of Heroes), the whole of them.
		void OnBattleRoom(Session s, byte[] body)
		{
			Account a = Who(s, body);
			BATTLE_ROOM_RES_S_TO_C res = Packet.New<BATTLE_ROOM_RES_S_TO_C>();
			res.nResult = Result(a);
			List<BattleRoom> list = Of(a, x => x.BattleRooms);
			for (int i = 0; i < list.Count && i < res.aBattleRecord.Length; ++i, ++res.wCount)
			{
				res.aBattleRecord[i].RoomSerial = list[i].Serial;
				res.aBattleRecord[i].wStageIdx = list[i].StageIdx;
			}
			res.byEnd = 1;
			s.Send(MSGT.USER, USER_MSG.BATTLE_ROOM_RES, res);
		}

		void OnServerTime(Session s, byte[] body)
		{
			SERVER_TIME_RES_S_TO_C res = Packet.New<SERVER_TIME_RES_S_TO_C>();
			res.nResult = Result(Who(s, body));
			res.tCurServerTime = Now();
			res.byEvent = m_Host.State.Event;
			s.Send(MSGT.USER, USER_MSG.SERVER_TIME_RES, res);
		}

		// The client expects no answer; the line's Received log keeps it.
		void OnSpeedHackCheck(Session s, byte[] body)
		{
		}
	}
}
