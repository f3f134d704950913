// Stand-in for the game server's friend and visit requests (not the real server): records a friend request on both
// accounts (refusing a name nobody has or a friend already listed) and shows another player's profile.
using NETWORK.Protocol;

namespace GameServer
{
	public class FriendServer
	{
		readonly GameServerHost m_Host;

		public FriendServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.FRIEND, FRIEND_MSG.INVITE_FRIEND_REQ, OnInviteFriend);
			line.On(MSGT.USER, USER_MSG.VISIT_USER_REQ, OnVisitUser);
		}

		static Unit Leader(Account a)
		{
			return a.Units.Find(u => u.Serial == a.LeaderUnit) ?? new Unit();
		}

		// The sender's list gets the request (REQUEST_WAIT), the invited one's the request to accept (ACCEPT_WAIT).
		void OnInviteFriend(Session s, byte[] body)
		{
			INVITE_FRIEND_REQ_C_TO_S req = Packet.Parse<INVITE_FRIEND_REQ_C_TO_S>(body);
			INVITE_FRIEND_RES_S_TO_C res = Packet.New<INVITE_FRIEND_RES_S_TO_C>();
			Account a = s.Account;
			Account to = m_Host.State.FindByName(req.szFriendName);
			if (a == null || to == null || to == a || a.Friends.Exists(f => f.Name == to.Name && f.Flag == (byte)FRIEND_DATA.FRIEND_FLAG.NORMAL))
				res.nResult = (int)NET_RESULT.RES_FAILED;
			else
			{
				Unit leader = Leader(to);
				Friend mine = new Friend { Name = to.Name, Flag = (byte)FRIEND_DATA.FRIEND_FLAG.REQUEST_WAIT, LeaderIdx = leader.Idx, LeaderLevel = leader.Level };
				a.Friends.RemoveAll(f => f.Name == to.Name);
				a.Friends.Add(mine);
				Unit myLeader = Leader(a);
				to.Friends.RemoveAll(f => f.Name == a.Name);
				to.Friends.Add(new Friend { Name = a.Name, Flag = (byte)FRIEND_DATA.FRIEND_FLAG.ACCEPT_WAIT, LeaderIdx = myLeader.Idx, LeaderLevel = myLeader.Level });
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				res.FriendData.szFriendName = mine.Name;
				res.FriendData.byFlag = mine.Flag;
				res.FriendData.leaderUnitData.wIdx = mine.LeaderIdx;
				res.FriendData.leaderUnitData.byLevel = mine.LeaderLevel;
			}
			s.Send(MSGT.FRIEND, FRIEND_MSG.INVITE_FRIEND_RES, res);
		}

		void OnVisitUser(Session s, byte[] body)
		{
			VISIT_USER_REQ_C_TO_S req = Packet.Parse<VISIT_USER_REQ_C_TO_S>(body);
			VISIT_USER_RES_S_TO_C res = Packet.New<VISIT_USER_RES_S_TO_C>();
			Account to = m_Host.State.FindByName(req.szUserName);
			if (to == null)
				res.nResult = (int)NET_RESULT.RES_FAILED;
			else
			{
				Unit leader = Leader(to);
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				res.szName = to.Name;
				res.byLevel = to.Level;
				res.leaderUnitData.wIdx = leader.Idx;
				res.leaderUnitData.byLevel = leader.Level;
			}
			s.Send(MSGT.USER, USER_MSG.VISIT_USER_RES, res);
		}
	}
}
