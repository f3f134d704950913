// Stand-in for the game server's gift box (not the real server): RECEIVE_GIFT_REQ takes one of the account's gifts out
// of the box and gives it (an item or unit into the inventory, gold or gems onto the account), answering the reward
// (money as StoreServer.AddMoney answers it, the new balance following).
using System;
using NETWORK.Protocol;

namespace GameServer
{
	public class GiftBoxServer
	{
		readonly GameServerHost m_Host;

		public GiftBoxServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.GIFT, GIFT_MSG.RECEIVE_GIFT_REQ, OnReceiveGift);
		}

		void OnReceiveGift(Session s, byte[] body)
		{
			long serial = Packet.Parse<RECEIVE_GIFT_REQ_C_TO_S>(body).nSerial;
			RECEIVE_GIFT_RES_S_TO_C res = Packet.New<RECEIVE_GIFT_RES_S_TO_C>();
			Account a = s.Account;
			Gift g = a == null ? null : a.Gifts.Find(x => x.Serial == serial);
			res.nResult = g == null ? (int)NET_RESULT.RES_FAILED : (int)NET_RESULT.RES_SUCCESS;
			res.nSerial = serial;
			if (g != null)
			{
				a.Gifts.Remove(g);
				long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
				res.reward.byType = (byte)g.RewardType;
				res.reward.wIdx = g.Index;		// a money gift's is 0, as StoreServer.AddMoney says
				res.reward.nCnt = g.Count;
				res.reward.tDate = now;
				switch ((eRewardType)g.RewardType)
				{
				case eRewardType.Gold: a.Gold += g.Count; break;
				case eRewardType.Gem: a.Gems += g.Count; break;
				case eRewardType.Unit:
					res.reward.Serial = m_Host.State.NewSerial();
					a.Units.Add(new Unit { Serial = res.reward.Serial, Idx = g.Index, Date = now });
					break;
				default:
					res.reward.Serial = m_Host.State.NewSerial();
					a.Items.Add(new Item { Serial = res.reward.Serial, Idx = g.Index, Count = g.Count, Date = now });
					break;
				}
			}
			s.Send(MSGT.GIFT, GIFT_MSG.RECEIVE_GIFT_RES, res);
			if (g != null)
				StoreServer.SendMoney(s);
		}
	}
}
