// Stand-in for the game server's hourly connect reward (not the real server): CONNECTREWARD_TAKE_REQ grants an item
// once an hour, up to five times a day (the count starts again on a new day, UTC), keeping the take time and count.
using System;
using NETWORK.Protocol;

namespace GameServer
{
	public class ConnectRewardServer
	{
		public const int TAKE_TIME = Def.CONNECTREWARD_TAKE_TIME;				// seconds between two takes
		public const int MAX_CNT = Def.CONNECTREWARD_MAX_CNT;					// takes a day
		const int REWARD_IDX = 4;						// the item each take grants (Item table Idx; a code short enough for szRewardCode)
		const int REWARD_CNT = 1;

		readonly GameServerHost m_Host;

		public ConnectRewardServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.USER, USER_MSG.CONNECTREWARD_TAKE_REQ, OnTake);
		}

		void OnTake(Session s, byte[] body)
		{
			Account a = s.Account;
			CONNECTREWARD_TAKE_RES_S_TO_C res = Packet.New<CONNECTREWARD_TAKE_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_FAILED;
			if (a != null)
			{
				long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
				if (a.LastConnectReward / 86400 != now / 86400)
					a.ConnectRewardCnt = 0;
				if (a.ConnectRewardCnt >= MAX_CNT)
					res.nResult = (int)NET_RESULT.RES_CONNECTION_REWARD_FULLCOUNT;
				else if (now - a.LastConnectReward < TAKE_TIME)
					res.nResult = (int)NET_RESULT.RES_CONNECTION_REWARD_NOTTIME;
				else
				{
					a.LastConnectReward = now;
					a.ConnectRewardCnt++;
					a.Items.Add(new Item { Serial = m_Host.State.NewSerial(), Idx = REWARD_IDX, Count = REWARD_CNT, Date = now });
					res.nResult = (int)NET_RESULT.RES_CONNECTION_REWARD_SUCCESS;
				}
				res.nCoinnectRewardCnt = a.ConnectRewardCnt;
				res.tLastConnectRewardTime = a.LastConnectReward;
				res.szRewardCode = TblFile.Load("Item").Find(r => r.Int("Idx") == REWARD_IDX).Str("Code");
				res.nRewardCnt = REWARD_CNT;
			}
			s.Send(MSGT.USER, USER_MSG.CONNECTREWARD_TAKE_RES, res);
		}
	}
}
