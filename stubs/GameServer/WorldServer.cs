// Stand-in for the game server's world map side (not the real server): EXPLORER_INFO_REQ (the friends who can join a
// stage's exploration, for an unlocked stage only), the kingdom war's area info and reward, and the raid reward
// (three items once a day, refused 00:00-00:30 KST as the client refuses it).
using System;
using System.Collections.Generic;
using NETWORK.Protocol;

namespace GameServer
{
	public class WorldServer
	{
		const int KINGDOM_WAR_AREA_CNT = Def.KINGDOM_WAR_AREA_MAX;
		static readonly ushort[] RAID_REWARD = { 20, 21, 4 };		// the raid reward's items (Item table Idx)

		readonly GameServerHost m_Host;

		public WorldServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.FRIEND, FRIEND_MSG.EXPLORER_INFO_REQ, OnExplorerInfo);
			line.On(MSGT.KINGDOM_WAR, KINGDOM_WAR_MSG.KINGDOM_WAR_AREA_INFO_REQ, OnKingdomWarAreaInfo);
			line.On(MSGT.KINGDOM_WAR, KINGDOM_WAR_MSG.RECEIVE_KINGDOM_WAR_REWARD_REQ, OnKingdomWarReward);
			line.On(MSGT.RAID, RAID_MSG.RECEIVE_RAID_REWARD_REQ, OnRaidReward);
		}

		void OnExplorerInfo(Session s, byte[] body)
		{
			EXPLORER_INFO_REQ_C_TO_S req = Packet.Parse<EXPLORER_INFO_REQ_C_TO_S>(body);
			EXPLORER_INFO_RES_S_TO_C res = Packet.New<EXPLORER_INFO_RES_S_TO_C>();
			Account a = s.Account;
			bool bOpen = a != null && (req.wStageIdx == 0 || a.Stages.Exists(st => st.Idx == req.wStageIdx));
			res.nResult = bOpen ? (int)NET_RESULT.RES_SUCCESS : (int)NET_RESULT.RES_FAILED;
			for (int i = 0; bOpen && i < a.Friends.Count && i < res.aFriendData.Length; ++i)
				res.aFriendData[res.wCnt++] = GameLineServer.FriendData(a.Friends[i], res.aFriendData[i]);
			s.Send(MSGT.FRIEND, FRIEND_MSG.EXPLORER_INFO_RES, res);
		}

		void OnKingdomWarAreaInfo(Session s, byte[] body)
		{
			KINGDOM_WAR_AREA_INFO_RES_S_TO_C res = Packet.New<KINGDOM_WAR_AREA_INFO_RES_S_TO_C>();
			res.nResult = s.Account == null ? (int)NET_RESULT.RES_FAILED : (int)NET_RESULT.RES_SUCCESS;
			for (int i = 0; s.Account != null && i < KINGDOM_WAR_AREA_CNT && i < s.Account.KingdomWarAreas.Count; ++i)
			{
				KingdomWarArea area = s.Account.KingdomWarAreas[i];
				res.aAreaData[i].byState = area.State;
				res.aAreaData[i].nCarnavanScore = area.CarnavanScore;
				res.aAreaData[i].nSerdinScore = area.SerdinScore;
			}
			s.Send(MSGT.KINGDOM_WAR, KINGDOM_WAR_MSG.KINGDOM_WAR_AREA_INFO_RES, res);
		}

		void OnKingdomWarReward(Session s, byte[] body)
		{
			RECEIVE_KINGDOM_WAR_REWARD_RES_S_TO_C res = Packet.New<RECEIVE_KINGDOM_WAR_REWARD_RES_S_TO_C>();
			if (s.Account == null)
				res.nResult = (int)NET_RESULT.RES_FAILED;
			else if (s.Account.KingdomWarRewarded)
				res.nResult = (int)NET_RESULT.RES_ALREADY_RECEIVED_REWARD;
			else
			{
				s.Account.KingdomWarRewarded = true;
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
			}
			s.Send(MSGT.KINGDOM_WAR, KINGDOM_WAR_MSG.RECEIVE_KINGDOM_WAR_REWARD_RES, res);
		}

		void OnRaidReward(Session s, byte[] body)
		{
			RECEIVE_RAID_REWARD_RES_S_TO_C res = Packet.New<RECEIVE_RAID_REWARD_RES_S_TO_C>();
			Account a = s.Account;
			long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			DateTime kst = DateTimeOffset.FromUnixTimeSeconds(now).UtcDateTime.AddHours(9);
			if (a == null || (kst.Hour == 0 && kst.Minute < 30))
				res.nResult = (int)NET_RESULT.RES_FAILED;
			else if (a.RaidRewardDay == now / 86400)
				res.nResult = (int)NET_RESULT.RES_ALREADY_RECEIVED_REWARD;
			else
			{
				a.RaidRewardDay = now / 86400;
				for (int i = 0; i < RAID_REWARD.Length; ++i)
				{
					Item it = new Item { Serial = m_Host.State.NewSerial(), Idx = RAID_REWARD[i], Date = now };
					a.Items.Add(it);
					res.aGacha[i].byType = (byte)eRewardType.Item;
					res.aGacha[i].wIdx = it.Idx;
					res.aGacha[i].Serial = it.Serial;
					res.aGacha[i].nCnt = it.Count;
					res.aGacha[i].tDate = now;
				}
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
			}
			s.Send(MSGT.RAID, RAID_MSG.RECEIVE_RAID_REWARD_RES, res);
		}
	}
}
