// Stand-in for the game server's book purchase (not the real server): the client names a unit by its place in the
// book's unit list (the Unit table's Unit rows in table order, as the book lists them); BUY_UNIT_CAN_REQ answers whether
// it can be bought (a unit slot free, the gems for a draw), BUY_UNIT_REQ takes the gems and grants the unit. A draw
// from the book costs the store's single hero draw (Store table RbStore00).
using System;
using System.Collections.Generic;
using NETWORK.Protocol;

namespace GameServer
{
	public class BookServer
	{
		readonly GameServerHost m_Host;
		readonly List<ushort> m_lstUnit = new List<ushort>();		// the book's unit list: Unit table Idx
		readonly int m_nPrice;

		public BookServer(GameServerHost host, Line line)
		{
			m_Host = host;
			foreach (TblRow row in TblFile.Load("Unit"))
				if (row.Str("Type") == "Unit")
					m_lstUnit.Add((ushort)row.Int("Idx"));
			foreach (TblRow row in TblFile.Load("Store"))
				if (row.Str("Code") == "RbStore00")
					m_nPrice = row.Int("Cost");

			line.On(MSGT.USER, USER_MSG.BUY_UNIT_CAN_REQ, (s, body) =>
			{
				BUY_UNIT_CAN_RES_S_TO_C res = Packet.New<BUY_UNIT_CAN_RES_S_TO_C>();
				res.nResult = CanBuy(s.Account, Packet.Parse<BUY_UNIT_CAN_REQ_C_TO_S>(body).nIdx);
				s.Send(MSGT.USER, USER_MSG.BUY_UNIT_CAN_RES, res);
			});
			line.On(MSGT.USER, USER_MSG.BUY_UNIT_REQ, OnBuy);
		}

		int CanBuy(Account a, int nIdx)
		{
			bool can = a != null && nIdx >= 0 && nIdx < m_lstUnit.Count && a.Units.Count < a.UnitSlots && a.Gems >= m_nPrice;
			return (int)(can ? NET_RESULT.RES_SUCCESS : NET_RESULT.RES_FAILED);
		}

		void OnBuy(Session s, byte[] body)
		{
			Account a = s.Account;
			BUY_UNIT_REQ_C_TO_S req = Packet.Parse<BUY_UNIT_REQ_C_TO_S>(body);
			BUY_UNIT_RES_S_TO_C res = Packet.New<BUY_UNIT_RES_S_TO_C>();
			res.nResult = CanBuy(a, req.nIdx);
			if (res.nResult == (int)NET_RESULT.RES_SUCCESS)
			{
				a.Gems -= m_nPrice;
				Unit u = new Unit { Serial = m_Host.State.NewSerial(), Idx = m_lstUnit[req.nIdx], Date = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
				a.Units.Add(u);
				res.Unit = GameLineServer.UnitData(u, res.Unit);
			}
			res.nGem = a == null ? 0 : a.Gems;
			s.Send(MSGT.USER, USER_MSG.BUY_UNIT_RES, res);
		}
	}
}
