// Stand-in for the game server's essence exchange (not the real server): EXCHANGE_ESSENCE_REQ gives up three of one
// essence for two of another, in whole steps (ChangeEssence.wCnt = 3n for wChangedEssenceCount = 2n), from the
// account's essence inventory; the answer holds both essences as they are now.
using System;
using NETWORK.Protocol;

namespace GameServer
{
	public class EssenceServer
	{
		readonly GameServerHost m_Host;

		public EssenceServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.USER, USER_MSG.EXCHANGE_ESSENCE_REQ, OnExchangeEssence);
		}

		static bool IsEssence(int nIdx)
		{
			TblRow row = TblFile.Load("Item").Find(r => r.Int("Idx") == nIdx);
			return row != null && row.Str("ItemType") == "Essence";
		}

		void OnExchangeEssence(Session s, byte[] body)
		{
			EXCHANGE_ESSENCE_REQ_C_TO_S req = Packet.Parse<EXCHANGE_ESSENCE_REQ_C_TO_S>(body);
			EXCHANGE_ESSENCE_RES_S_TO_C res = Packet.New<EXCHANGE_ESSENCE_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_FAILED;
			Account a = s.Account;
			Item from = a?.Essences.Find(x => x.Idx == req.wChangeIdx);
			int nGive = req.ChangeEssence.wCnt;
			if (from != null && req.wChangedEssenceIdx != req.wChangeIdx && IsEssence(req.wChangedEssenceIdx)
				&& nGive > 0 && nGive % Def.CHANGE_ESSENCE_CNT == 0 && req.wChangedEssenceCount == nGive / Def.CHANGE_ESSENCE_CNT * Def.RESULT_ESSENCE_CNT && from.Count >= nGive)
			{
				Item to = a.Essences.Find(x => x.Idx == req.wChangedEssenceIdx);
				if (to == null)
					a.Essences.Add(to = new Item { Serial = m_Host.State.NewSerial(), Idx = req.wChangedEssenceIdx, Count = 0, Date = DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
				from.Count -= nGive;
				to.Count += req.wChangedEssenceCount;
				res.ChangeEssence = GameLineServer.ItemData(from, res.ChangeEssence);
				res.ChangedEssence = GameLineServer.ItemData(to, res.ChangedEssence);
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
			}
			s.Send(MSGT.USER, USER_MSG.EXCHANGE_ESSENCE_RES, res);
		}
	}
}
