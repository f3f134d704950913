// Stand-in for the game server's refresh store (not the real server): per tab (eRefreshStore) six goods drawn from the
// Store table's Refresh rows, drawn again once the RefreshStore table's CoolTime has passed (REFRESH_STORE_GACHA_REQ)
// or at once for its Cost in gems (REFRESH_STORE_RENEWAL_REQ); a good is bought once through the store's USE_STORE_REQ
// (its tab and slot), for its Store table price, and the item granted (REFRESH_STORE_BUY_RES).
using System;
using System.Collections.Generic;
using NETWORK.Protocol;

namespace GameServer
{
	public class RefreshStoreServer
	{
		const int SLOT_CNT = 6;		// REFRESH_STORE_TIME_DATA aStoreIdx

		readonly GameServerHost m_Host;
		readonly Random m_Random = new Random();
		readonly List<TblRow> m_lstTab = TblFile.Load("RefreshStore");		// per tab: Cost (renewal gems), CoolTime
		readonly Dictionary<int, CStoreData> m_mapGoods = new Dictionary<int, CStoreData>();
		readonly Dictionary<string, int> m_mapItemIdx = new Dictionary<string, int>();

		public RefreshStoreServer(GameServerHost host, Line line)
		{
			m_Host = host;
			foreach (TblRow row in TblFile.Load("Store"))
			{
				CStoreData goods = new CStoreData(row);
				if (goods.estore == eStore.Refresh)
					m_mapGoods[goods.nIdx] = goods;
			}
			foreach (TblRow row in TblFile.Load("Item"))
				m_mapItemIdx[row.Str("Code")] = row.Int("Idx");

			line.On(MSGT.STORE, STORE_MSG.REFRESH_STORE_GACHA_REQ, OnGacha);
			line.On(MSGT.STORE, STORE_MSG.REFRESH_STORE_RENEWAL_REQ, OnRenewal);

			// The refresh store's goods are bought through the store's USE_STORE_REQ: its own goods here, the rest on.
			Handler store = line.Handler(MSGT.STORE, STORE_MSG.USE_STORE_REQ);
			line.On(MSGT.STORE, STORE_MSG.USE_STORE_REQ, (s, body) =>
			{
				if (OnBuy(s, body) == false && store != null)
					store(s, body);
			});
		}

		static long Now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		// The account's goods of a tab (made on first use).
		static RefreshStore Tab(Account a, int nTab)
		{
			while (a.RefreshStores.Count <= nTab)
				a.RefreshStores.Add(new RefreshStore());
			return a.RefreshStores[nTab];
		}

		// Six goods drawn from the Refresh rows, none bought, until the tab's CoolTime has passed.
		void Draw(RefreshStore store, int nTab)
		{
			List<int> pool = new List<int>(m_mapGoods.Keys);
			store.Goods.Clear();
			store.Bought.Clear();
			for (int i = 0; i < SLOT_CNT && pool.Count > 0; ++i)
			{
				int n = m_Random.Next(pool.Count);
				store.Goods.Add(pool[n]);
				store.Bought.Add(0);
				pool.RemoveAt(n);
			}
			store.Time = Now() + m_lstTab[nTab].Long("CoolTime");
		}

		static void Copy(RefreshStore store, int[] aStoreIdx)
		{
			for (int i = 0; i < store.Goods.Count && i < aStoreIdx.Length; ++i)
				aStoreIdx[i] = store.Goods[i];
		}

		// The tab's goods; drawn anew when their time has passed.
		void OnGacha(Session s, byte[] body)
		{
			REFRESH_STORE_GACHA_REQ_C_TO_S req = Packet.Parse<REFRESH_STORE_GACHA_REQ_C_TO_S>(body);
			REFRESH_STORE_GACHA_RES_S_TO_C res = Packet.New<REFRESH_STORE_GACHA_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_FAILED;
			res.byTabIdx = req.byTabIdx;
			if (s.Account != null && req.byTabIdx < m_lstTab.Count)
			{
				RefreshStore store = Tab(s.Account, req.byTabIdx);
				if (store.Time <= Now())
					Draw(store, req.byTabIdx);
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				res.tTime = store.Time;
				Copy(store, res.aStoreIdx);
			}
			s.Send(MSGT.STORE, STORE_MSG.REFRESH_STORE_GACHA_RES, res);
		}

		// New goods at once for the tab's Cost in gems.
		void OnRenewal(Session s, byte[] body)
		{
			Account a = s.Account;
			REFRESH_STORE_RENEWAL_REQ_C_TO_S req = Packet.Parse<REFRESH_STORE_RENEWAL_REQ_C_TO_S>(body);
			REFRESH_STORE_RENEWAL_RES_S_TO_C res = Packet.New<REFRESH_STORE_RENEWAL_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_FAILED;
			res.byTabIdx = req.byTabIdx;
			if (a != null && req.byTabIdx < m_lstTab.Count && a.Gems >= m_lstTab[req.byTabIdx].Int("Cost"))
			{
				a.Gems -= m_lstTab[req.byTabIdx].Int("Cost");
				RefreshStore store = Tab(a, req.byTabIdx);
				Draw(store, req.byTabIdx);
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				res.tTime = store.Time;
				Copy(store, res.aStoreIdx);
			}
			res.nGem = a == null ? 0 : a.Gems;
			s.Send(MSGT.STORE, STORE_MSG.REFRESH_STORE_RENEWAL_RES, res);
		}

		// A Refresh good (false for the others): the good on sale in that tab and slot, not yet bought, paid for in its
		// money; the item granted and the slot marked bought.
		bool OnBuy(Session s, byte[] body)
		{
			Account a = s.Account;
			USE_STORE_REQ_C_TO_S req = Packet.Parse<USE_STORE_REQ_C_TO_S>(body);
			CStoreData goods;
			if (a == null || !m_mapGoods.TryGetValue(req.wStoreIdx, out goods))
				return false;

			REFRESH_STORE_BUY_RES_S_TO_C res = Packet.New<REFRESH_STORE_BUY_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_FAILED;
			res.byTabIdx = (byte)req.nRefreshStoreTabIdx;
			res.byItemIdx = (byte)req.nRefreshStoreItemIdx;
			RefreshStore store = req.nRefreshStoreTabIdx >= 0 && req.nRefreshStoreTabIdx < a.RefreshStores.Count ? a.RefreshStores[req.nRefreshStoreTabIdx] : null;
			int nSlot = req.nRefreshStoreItemIdx;
			ref int balance = ref (goods.emoney == eMoneyType.Gold ? ref a.Gold : ref a.Gems);
			if (store != null && nSlot >= 0 && nSlot < store.Goods.Count && store.Goods[nSlot] == goods.nIdx && store.Bought[nSlot] == 0
				&& balance >= (int)goods.fCost)
			{
				balance -= (int)goods.fCost;
				store.Bought[nSlot] = 1;
				Item item = new Item { Serial = m_Host.State.NewSerial(), Idx = (ushort)m_mapItemIdx[goods.GachaCode], Count = (int)goods.fValue, Date = Now() };
				a.Items.Add(item);
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				res.reward.byType = (byte)eRewardType.Item;
				res.reward.wIdx = item.Idx;
				res.reward.Serial = item.Serial;
				res.reward.nCnt = item.Count;
				res.reward.tDate = item.Date;
			}
			res.nMoney = a.Gold;
			res.nGem = a.Gems;
			res.nGuildCoin = a.GuildCoin;
			s.Send(MSGT.STORE, STORE_MSG.REFRESH_STORE_BUY_RES, res);
			return true;
		}
	}
}
