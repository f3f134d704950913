// Stand-in for the game server's hero management (not the real server): EDIT_PARTY_REQ keeps the party's unit serials
// and leader in the account (Account.Parties, sent back by PartyServer.Info at the next login); SELL_UNIT_REQ removes
// the units for gold by the screen's price rule ((UpgradeCost + UpgradeCost * level * 0.1) * 0.3 each, the Unit
// table's UpgradeCost); EXTRACT_UNIT_REQ removes the units for 5 GP each and gives one essence per unit by its
// attribute (Fire, Water, Wind essences; the plain essence for the others), answered with GP_UPDATE_RES. A unit of the
// normal or arena party, or the leader unit, can't be sold or extracted.
using System;
using System.Collections.Generic;
using NETWORK.Protocol;

namespace GameServer
{
	public class PartyEditServer
	{
		public const int EXTRACT_GP = 5;

		readonly GameServerHost m_Host;

		public PartyEditServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.USER, USER_MSG.EDIT_PARTY_REQ, OnEditParty);
			line.On(MSGT.USER, USER_MSG.SELL_UNIT_REQ, OnSellUnit);
			line.On(MSGT.USER, USER_MSG.EXTRACT_UNIT_REQ, OnExtractUnit);
		}

		void OnEditParty(Session s, byte[] body)
		{
			EDIT_PARTY_REQ_C_TO_S req = Packet.Parse<EDIT_PARTY_REQ_C_TO_S>(body);
			EDIT_PARTY_RES_S_TO_C res = Packet.New<EDIT_PARTY_RES_S_TO_C>();
			Account a = s.Account;
			res.nResult = a == null || req.byParty >= (int)eParty.CNT || req.byPartyIdx >= (int)eArea.CNT ? (int)NET_RESULT.RES_FAILED : (int)NET_RESULT.RES_SUCCESS;
			if (res.nResult == (int)NET_RESULT.RES_SUCCESS)
			{
				PartySlot slot = a.Parties.Find(p => p.Party == req.byParty && p.Area == req.byPartyIdx);
				if (slot == null)
				{
					slot = new PartySlot { Party = req.byParty, Area = req.byPartyIdx };
					a.Parties.Add(slot);
				}
				slot.Units.Clear();
				slot.Units.AddRange(req.aUnitSerial);
				slot.Leader = req.nLeaderSerial;
			}
			s.Send(MSGT.USER, USER_MSG.EDIT_PARTY_RES, res);
		}

		// The request's units (from the account's units or pets), or null when one is unknown, in a party or the leader.
		static List<Unit> Picked(Account a, byte byCnt, long[] aSerial)
		{
			if (a == null || byCnt == 0 || byCnt > aSerial.Length)
				return null;
			List<Unit> units = new List<Unit>();
			for (int i = 0; i < byCnt; ++i)
			{
				long serial = aSerial[i];
				Unit u = a.Units.Find(x => x.Serial == serial) ?? a.Pets.Find(x => x.Serial == serial);
				if (u == null || units.Contains(u) || serial == a.LeaderUnit
					|| a.Parties.Exists(p => (p.Party == (int)eParty.Normal || p.Party == (int)eParty.BattleArena) && p.Units.Contains(serial)))
					return null;
				units.Add(u);
			}
			return units;
		}

		static void Remove(Account a, List<Unit> units)
		{
			foreach (Unit u in units)
				if (a.Units.Remove(u) == false)
					a.Pets.Remove(u);
		}

		static TblRow UnitRow(Unit u)
		{
			return TblFile.Load("Unit").Find(r => r.Int("Idx") == u.Idx);
		}

		void OnSellUnit(Session s, byte[] body)
		{
			SELL_UNIT_REQ_C_TO_S req = Packet.Parse<SELL_UNIT_REQ_C_TO_S>(body);
			SELL_UNIT_RES_S_TO_C res = Packet.New<SELL_UNIT_RES_S_TO_C>();
			Account a = s.Account;
			List<Unit> units = Picked(a, req.byCnt, req.aSerial);
			res.nResult = units == null ? (int)NET_RESULT.RES_FAILED : (int)NET_RESULT.RES_SUCCESS;
			if (units != null)
			{
				foreach (Unit u in units)
				{
					float fSell = UnitRow(u).Int("UpgradeCost");
					a.Gold += (int)((fSell + fSell * u.Level * 0.1f) * 0.3f);
				}
				Remove(a, units);
			}
			res.nMoney = a == null ? 0 : a.Gold;
			s.Send(MSGT.USER, USER_MSG.SELL_UNIT_RES, res);
		}

		void OnExtractUnit(Session s, byte[] body)
		{
			EXTRACT_UNIT_REQ_C_TO_S req = Packet.Parse<EXTRACT_UNIT_REQ_C_TO_S>(body);
			EXTRACT_UNIT_RES_S_TO_C res = Packet.New<EXTRACT_UNIT_RES_S_TO_C>();
			Account a = s.Account;
			List<Unit> units = Picked(a, req.byCnt, req.aSerial);
			res.nResult = units == null || a.Gp < units.Count * EXTRACT_GP ? (int)NET_RESULT.RES_FAILED : (int)NET_RESULT.RES_SUCCESS;
			if (res.nResult == (int)NET_RESULT.RES_SUCCESS)
			{
				List<Item> given = new List<Item>();
				foreach (Unit u in units)
				{
					ushort wIdx = Essence(UnitRow(u).Str("Attribute"));
					Item essence = a.Essences.Find(x => x.Idx == wIdx);
					if (essence == null)
						a.Essences.Add(essence = new Item { Serial = m_Host.State.NewSerial(), Idx = wIdx, Count = 0, Date = DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
					essence.Count += 1;
					if (given.Contains(essence) == false)
						given.Add(essence);
				}
				a.Gp -= units.Count * EXTRACT_GP;
				Remove(a, units);
				res.wCount = (ushort)given.Count;
				for (int i = 0; i < given.Count; ++i)
					res.aEssence[i] = GameLineServer.ItemData(given[i], res.aEssence[i]);
			}
			s.Send(MSGT.USER, USER_MSG.EXTRACT_UNIT_RES, res);
			if (res.nResult == (int)NET_RESULT.RES_SUCCESS)
			{
				GP_UPDATE_RES_S_TO_C gp = Packet.New<GP_UPDATE_RES_S_TO_C>();
				gp.nResult = (int)NET_RESULT.RES_SUCCESS;
				gp.nGp = a.Gp;
				s.Send(MSGT.USER, USER_MSG.GP_UPDATE_RES, gp);
			}
		}

		// Item table's essences: IEssence01 Fire, IEssence02 Water, IEssence03 Wind, IEssence00 the others.
		static ushort Essence(string strAttribute)
		{
			switch (strAttribute)
			{
				case "Fire": return 11;
				case "Water": return 12;
				case "Wind": return 13;
			}
			return 10;
		}
	}
}
