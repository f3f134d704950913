// Stand-in for the game server's store (not the real server): goods bought with game money (USE_STORE_REQ: the Store
// table's price taken, the goods or gacha draws granted), real-money receipts (PAY_REQ and RECEIPT_REQ chunks; the
// goods granted on the whole receipt), the mileage gift and gifts to friends. Goods, prices and draws are the game's
// own tables (Store, Gacha, RandBox, Package, Mileage, Item, Unit), read as the client reads them.
using System;
using System.Collections.Generic;
using System.Text.Json;
using NETWORK.Protocol;

namespace GameServer
{
	public class StoreServer
	{
		const int MILEAGE_PER_DRAW = 10;

		readonly GameServerHost m_Host;
		readonly Random m_Random = new Random();
		readonly Dictionary<int, CStoreData> m_mapGoods = new Dictionary<int, CStoreData>();
		readonly Dictionary<string, List<TblRow>> m_mapGacha = TblFile.LoadByCode("Gacha");
		readonly Dictionary<string, List<TblRow>> m_mapRandBox = TblFile.LoadByCode("RandBox");
		readonly Dictionary<string, List<TblRow>> m_mapPackage = TblFile.LoadByCode("Package");	// a package's contents
		readonly List<CMileageData> m_lstMileage = new List<CMileageData>();
		readonly Dictionary<string, int> m_mapItemIdx = new Dictionary<string, int>();
		readonly Dictionary<string, int> m_mapUnitIdx = new Dictionary<string, int>();
		readonly HashSet<string> m_setPet = new HashSet<string>();		// Unit table rows of Type Pet
		readonly Dictionary<Session, string> m_mapReceipt = new Dictionary<Session, string>();	// receipt chunks so far

		public StoreServer(GameServerHost host, Line line)
		{
			m_Host = host;
			foreach (TblRow row in TblFile.Load("Store"))
				m_mapGoods[row.Int("Idx")] = new CStoreData(row);
			foreach (TblRow row in TblFile.Load("Mileage"))
				m_lstMileage.Add(new CMileageData(row));
			foreach (TblRow row in TblFile.Load("Item"))
				m_mapItemIdx[row.Str("Code")] = row.Int("Idx");
			foreach (TblRow row in TblFile.Load("Unit"))
			{
				m_mapUnitIdx[row.Str("Code")] = row.Int("Idx");
				if (row.Str("Type") == "Pet")
					m_setPet.Add(row.Str("Code"));
			}

			line.On(MSGT.STORE, STORE_MSG.USE_STORE_REQ, OnUseStore);
			line.On(MSGT.STORE, STORE_MSG.PAY_REQ, OnReceipt);
			line.On(MSGT.STORE, STORE_MSG.RECEIPT_REQ, OnReceipt);
			line.On(MSGT.USER, USER_MSG.MILEAGE_GIFT_REQ, OnMileageGift);
			line.On(MSGT.GIFT, GIFT_MSG.SEND_GIFT_REQ, OnSendGift);
		}

		static long Now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		// The balance a kind of money reads from and writes to.
		static ref int Money(Account a, eMoneyType money)
		{
			switch (money)
			{
			case eMoneyType.Gold:		return ref a.Gold;
			case eMoneyType.GP:			return ref a.Gp;
			case eMoneyType.HeroCoin:	return ref a.HCoin;
			case eMoneyType.GuildCoin:	return ref a.GuildCoin;
			default:					return ref a.Gems;
			}
		}

		// Takes the price; false (nothing taken) when the balance is short.
		static bool Pay(Account a, CStoreData goods)
		{
			ref int balance = ref Money(a, goods.emoney);
			if (balance < (int)goods.fCost)
				return false;
			balance -= (int)goods.fCost;
			return true;
		}

		// Money of a reward kind onto the account; false (nothing added) when the kind is not money. The client reads a
		// money reward with wIdx 0, so that User.AddReward leaves the balance to USER_DATA_UPDATE_RES (SendMoney, after
		// the answer), and nCnt the amount gained, which the reward screens show.
		internal static bool AddMoney(Account a, eRewardType type, int count)
		{
			switch (type)
			{
			case eRewardType.Gold:		a.Gold += count;		break;
			case eRewardType.Gem:		a.Gems += count;		break;
			case eRewardType.HeroCoin:	a.HCoin += count;		break;
			case eRewardType.GP:		a.Gp += count;			break;
			case eRewardType.GCoin:		a.GuildCoin += count;	break;
			case eRewardType.SP:		a.Sp += count;			break;
			case eRewardType.AP:		a.Ap += count;			break;
			default:					return false;
			}
			return true;
		}

		// Money, or one unit, pet, item or card into the account's state, as the REWARD_S the client adds.
		REWARD_S Grant(Account a, eRewardType type, string code, int count)
		{
			REWARD_S r = Packet.New<REWARD_S>();
			r.byType = (byte)type;
			r.nCnt = count;
			if (AddMoney(a, type, count))
				return r;
			r.tDate = Now();
			r.Serial = m_Host.State.NewSerial();
			int idx;
			if (type == eRewardType.Unit && m_mapUnitIdx.TryGetValue(code, out idx))
				(m_setPet.Contains(code) ? a.Pets : a.Units).Add(new Unit { Serial = r.Serial, Idx = (ushort)idx, Date = r.tDate });
			else if (m_mapItemIdx.TryGetValue(code, out idx))
				(type == eRewardType.Card ? a.Cards : a.Items).Add(new Item { Serial = r.Serial, Idx = (ushort)idx, Count = count, Date = r.tDate });
			else
				return r;
			r.wIdx = (ushort)idx;
			return r;
		}

		// A draw from the goods' gacha: a random box by rate, then a reward of it by rate.
		REWARD_S Draw(Account a, CStoreData goods)
		{
			TblRow box = Pick(m_mapGacha[goods.GachaCode]);
			TblRow reward = Pick(m_mapRandBox[box.Str("RandBox")]);
			return Grant(a, reward.Enum<eRewardType>("RewardType"), reward.Str("RewardCode"), reward.Int("Cnt"));
		}

		TblRow Pick(List<TblRow> rows)
		{
			int total = 0;
			foreach (TblRow r in rows) total += r.Int("Rate");
			int n = m_Random.Next(Math.Max(1, total));
			foreach (TblRow r in rows)
			{
				n -= r.Int("Rate");
				if (n < 0) return r;
			}
			return rows[rows.Count - 1];
		}

		// The goods themselves (not a gacha) into the account: money, an item, or a package's contents (the Package
		// table's rows of the goods' GachaCode: RewardType, RewardCode, Cnt).
		REWARD_S GrantGoods(Account a, CStoreData goods)
		{
			REWARD_S r = Packet.New<REWARD_S>();
			r.byType = (byte)goods.itemType;
			List<TblRow> contents;
			switch (goods.itemType)
			{
			case eRewardType.Gold:
			case eRewardType.Gem:
			case eRewardType.Item:	r = Grant(a, goods.itemType, goods.GachaCode, (int)goods.fValue);	break;
			case eRewardType.Package:
				if (m_mapPackage.TryGetValue(goods.GachaCode, out contents))
					foreach (TblRow row in contents)
						Grant(a, row.Enum<eRewardType>("RewardType"), row.Str("RewardCode"), row.Int("Cnt"));
				break;
			}
			return r;
		}

		// The account's money now (USER_DATA_UPDATE_RES); the guild's answers send it too.
		internal static void SendMoney(Session s)
		{
			Account a = s.Account;
			USER_DATA_UPDATE_RES_S_TO_C res = Packet.New<USER_DATA_UPDATE_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_SUCCESS;
			res.nAp = a.Ap;
			res.nSp = a.Sp;
			res.nGp = a.Gp;
			res.nGem = a.Gems;
			res.nMoney = a.Gold;
			res.nHCoin = a.HCoin;
			res.nGuildCoin = a.GuildCoin;
			s.Send(MSGT.USER, USER_MSG.USER_DATA_UPDATE_RES, res);
		}

		// Free draws (nTimeType 1 on goods with a free timer 1-3): the next free time per timer.
		static ref long FreeTime(Account a, int timer)
		{
			switch (timer)
			{
			case 1:		return ref a.StoreFreeUnit;
			case 2:		return ref a.StoreFreeItem;
			default:	return ref a.StoreFreeCard;
			}
		}

		void OnUseStore(Session s, byte[] body)
		{
			Account a = s.Account;
			USE_STORE_REQ_C_TO_S req = Packet.Parse<USE_STORE_REQ_C_TO_S>(body);
			CStoreData goods;
			if (a == null || !m_mapGoods.TryGetValue(req.wStoreIdx, out goods) || goods.emoney == eMoneyType.Cash
				|| a.LvUpPacks.Contains(goods.Code))
				return;

			bool free = req.nTimeType == 1 && goods.nTimeType >= 1 && goods.nTimeType <= 3 && FreeTime(a, goods.nTimeType) <= Now();
			if (free)
				FreeTime(a, goods.nTimeType) = Now() + goods.tCoolTime;
			else if (!Pay(a, goods))
				return;

			if (goods.itemType == eRewardType.Gacha)
			{
				a.Mileage += MILEAGE_PER_DRAW;
				USE_STORE_GACHA_RES_S_TO_C res = Packet.New<USE_STORE_GACHA_RES_S_TO_C>();
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				res.Gacha = Draw(a, goods);
				res.byCostType = (byte)goods.emoney;
				res.nCostValue = Money(a, goods.emoney);
				res.nMileage = a.Mileage;
				res.tLastStoreFreeUnit = a.StoreFreeUnit;
				res.tLastStoreFreeItem = a.StoreFreeItem;
				res.tLastStoreFreeCard = a.StoreFreeCard;
				s.Send(MSGT.STORE, STORE_MSG.USE_STORE_GACHA_RES, res);
			}
			else if (goods.itemType == eRewardType.Gacha_11)
			{
				a.Mileage += MILEAGE_PER_DRAW * 11;
				USE_STORE_GACHA_11_RES_S_TO_C res = Packet.New<USE_STORE_GACHA_11_RES_S_TO_C>();
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				for (int i = 0; i < res.aGacha.Length; ++i)
					res.aGacha[i] = Draw(a, goods);
				res.byCostType = (byte)goods.emoney;
				res.nCostValue = Money(a, goods.emoney);
				res.nMileage = a.Mileage;
				s.Send(MSGT.STORE, STORE_MSG.USE_STORE_GACHA_11_RES, res);
			}
			else
				SendGoods(s, goods);
			SendMoney(s);
		}

		// The goods granted (USE_STORE_RES): the level-up packages answer with their own result, and are sold once.
		void SendGoods(Session s, CStoreData goods)
		{
			USE_STORE_RES_S_TO_C res = Packet.New<USE_STORE_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_SUCCESS;
			if (goods.Code == "LvStore00" || goods.Code == "LvStore01")
			{
				res.nResult = (int)(goods.Code == "LvStore00" ? NET_RESULT.RES_STORE_LV_UP_PACK_0 : NET_RESULT.RES_STORE_LV_UP_PACK_1);
				s.Account.LvUpPacks.Add(goods.Code);
			}
			res.reward = GrantGoods(s.Account, goods);
			s.Send(MSGT.STORE, STORE_MSG.USE_STORE_RES, res);
		}

		// A receipt comes in chunks of 1000 characters: PAY_REQ the first (bySendIdx 0), RECEIPT_REQ the next ones,
		// each asked for by RECEIPT_RES; on the last (bySendIdx == byEndIdx) the whole receipt names the product paid.
		void OnReceipt(Session s, byte[] body)
		{
			PAY_REQ_C_TO_S req = Packet.Parse<PAY_REQ_C_TO_S>(body);
			string receipt;
			m_mapReceipt.TryGetValue(s, out receipt);
			receipt = (req.bySendIdx == 0 ? "" : receipt) + req.szReceipt;
			if (req.bySendIdx < req.byEndIdx)
			{
				m_mapReceipt[s] = receipt;
				RECEIPT_RES_S_TO_C res = Packet.New<RECEIPT_RES_S_TO_C>();
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				res.byRecvIdx = req.bySendIdx;
				s.Send(MSGT.STORE, STORE_MSG.RECEIPT_RES, res);
				return;
			}
			m_mapReceipt.Remove(s);

			string productId = JsonDocument.Parse(receipt).RootElement.GetProperty("productId").GetString();
			CStoreData goods = null;
			foreach (CStoreData g in m_mapGoods.Values)
				if (g.emoney == eMoneyType.Cash && MarketProductId(g.ProductID) == productId)
					goods = g;
			if (s.Account == null || goods == null)
				return;
			s.Account.Receipts.Add(receipt);
			SendGoods(s, goods);
			SendMoney(s);
		}

		// The market's product id of a Store table product (com.fenvirio.gca.N sells as com.lorvatia.gca.N, .1 as .0,
		// .23 as .41), as the market's receipts name it.
		static string MarketProductId(string productId)
		{
			switch (productId)
			{
			case "com.fenvirio.gca.1":	return "com.lorvatia.gca.0";
			case "com.fenvirio.gca.23":	return "com.lorvatia.gca.41";
			default:					return productId.Replace("com.fenvirio.", "com.lorvatia.");
			}
		}

		// The highest mileage step reached gives its gift, and the mileage starts again from 0.
		void OnMileageGift(Session s, byte[] body)
		{
			Account a = s.Account;
			CMileageData step = null;
			foreach (CMileageData m in m_lstMileage)
				if (a != null && m.nMileage <= a.Mileage && (step == null || m.nMileage > step.nMileage))
					step = m;
			MILEAGE_GIFT_RES_S_TO_C res = Packet.New<MILEAGE_GIFT_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_FAILED;
			if (step != null)
			{
				Grant(a, eRewardType.Item, step.gift.Code, step.gift.nCnt);
				a.Mileage = 0;
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
			}
			s.Send(MSGT.USER, USER_MSG.MILEAGE_GIFT_RES, res);
		}

		// A store good bought for a friend: the price taken; a friend who plays here finds it in the gift box.
		void OnSendGift(Session s, byte[] body)
		{
			Account a = s.Account;
			SEND_GIFT_REQ_C_TO_S req = Packet.Parse<SEND_GIFT_REQ_C_TO_S>(body);
			CStoreData goods;
			SEND_GIFT_RES_S_TO_C res = Packet.New<SEND_GIFT_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_FAILED;
			if (a != null && m_mapGoods.TryGetValue(req.wStoreIdx, out goods) && a.Friends.Exists(f => f.Name == req.szFriendName)
				&& goods.emoney != eMoneyType.Cash && Pay(a, goods))
			{
				Account friend = m_Host.State.FindByName(req.szFriendName);
				if (friend != null)
					friend.Gifts.Add(new Gift { Serial = m_Host.State.NewSerial(), Name = goods.Name[(int)eLanguage.EN], Sender = a.Name,
						Title = goods.Name[(int)eLanguage.EN], Count = (int)goods.fValue, RewardType = (int)goods.itemType, Date = Now(),
						Index = (ushort)(m_mapItemIdx.TryGetValue(goods.GachaCode, out int idx) ? idx : 0) });
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
			}
			if (a != null)
			{
				res.nGem = a.Gems;
				res.nMoney = a.Gold;
			}
			s.Send(MSGT.GIFT, GIFT_MSG.SEND_GIFT_RES, res);
		}
	}
}
