// Stand-in for the game server's friend and visit requests (not the real server): records a friend request on both
// accounts (refusing a name nobody has or a friend already listed), accepts, rejects and deletes on both lists, finds a
// player by name, sends hero coin to a friend once a day and shows another player's profile (an account's or an arena
// player's).
using System;
using NETWORK.Protocol;

namespace GameServer
{
	public class FriendServer
	{
		const int HCOIN_TO_FRIEND = 10;		// hero coin that a send gives to each side

		readonly GameServerHost m_Host;

		public FriendServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.FRIEND, FRIEND_MSG.INVITE_FRIEND_REQ, OnInviteFriend);
			line.On(MSGT.USER, USER_MSG.VISIT_USER_REQ, OnVisitUser);
			line.On(MSGT.FRIEND, FRIEND_MSG.FIND_FRIEND_REQ, OnFindFriend);
			line.On(MSGT.FRIEND, FRIEND_MSG.ACCEPT_FRIEND_REQ, OnAcceptFriend);
			line.On(MSGT.FRIEND, FRIEND_MSG.REJECT_FRIEND_REQ, OnRejectFriend);
			line.On(MSGT.FRIEND, FRIEND_MSG.DELETE_FRIEND_REQ, OnDeleteFriend);
			line.On(MSGT.FRIEND, FRIEND_MSG.HCOIN_TO_FRIEND_REQ, OnHCoinToFriend);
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
			ArenaRival rival = m_Host.State.ArenaRivals.Find(r => r.Name == req.szUserName);	// a player of the arena
			if (to == null && rival == null)
				res.nResult = (int)NET_RESULT.RES_FAILED;
			else
			{
				Unit leader = to != null ? Leader(to) : ArenaServer.Leader(rival) ?? new Unit();
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				res.szName = to != null ? to.Name : rival.Name;
				res.byLevel = to != null ? to.Level : (byte)rival.Level;
				if (to == null)
					res.szComment = rival.Comment;
				res.leaderUnitData.wIdx = leader.Idx;
				res.leaderUnitData.byLevel = leader.Level;
			}
			s.Send(MSGT.USER, USER_MSG.VISIT_USER_RES, res);
		}

		static int Result(bool bSuccess)
		{
			return bSuccess ? (int)NET_RESULT.RES_SUCCESS : (int)NET_RESULT.RES_FAILED;
		}

		// The player's entry for name with that flag, or null.
		static Friend Entry(Account a, string name, FRIEND_DATA.FRIEND_FLAG flag)
		{
			return a == null ? null : a.Friends.Find(f => f.Name == name && f.Flag == (byte)flag);
		}

		// A player by name, with that player's leader.
		void OnFindFriend(Session s, byte[] body)
		{
			FIND_FRIEND_REQ_C_TO_S req = Packet.Parse<FIND_FRIEND_REQ_C_TO_S>(body);
			FIND_FRIEND_RES_S_TO_C res = Packet.New<FIND_FRIEND_RES_S_TO_C>();
			Account to = m_Host.State.FindByName(req.szFriendName);
			res.nResult = Result(to != null);
			if (to != null)
				res.FriendData = GameLineServer.FriendData(new Friend { Name = to.Name, LeaderIdx = Leader(to).Idx, LeaderLevel = Leader(to).Level }, res.FriendData);
			s.Send(MSGT.FRIEND, FRIEND_MSG.FIND_FRIEND_RES, res);
		}

		// A request the player got (ACCEPT_WAIT) becomes a friend on both lists.
		void OnAcceptFriend(Session s, byte[] body)
		{
			ACCEPT_FRIEND_REQ_C_TO_S req = Packet.Parse<ACCEPT_FRIEND_REQ_C_TO_S>(body);
			ACCEPT_FRIEND_RES_S_TO_C res = Packet.New<ACCEPT_FRIEND_RES_S_TO_C>();
			Friend f = Entry(s.Account, req.szFriendName, FRIEND_DATA.FRIEND_FLAG.ACCEPT_WAIT);
			res.nResult = Result(f != null);
			if (f != null)
			{
				f.Flag = (byte)FRIEND_DATA.FRIEND_FLAG.NORMAL;
				Friend back = Entry(m_Host.State.FindByName(f.Name), s.Account.Name, FRIEND_DATA.FRIEND_FLAG.REQUEST_WAIT);
				if (back != null)
					back.Flag = (byte)FRIEND_DATA.FRIEND_FLAG.NORMAL;
				res.FriendData = GameLineServer.FriendData(f, res.FriendData);
			}
			s.Send(MSGT.FRIEND, FRIEND_MSG.ACCEPT_FRIEND_RES, res);
		}

		// Takes name off the player's list and the player off name's: a friend (delete) or a request either way (reject).
		bool Drop(Account a, string name, bool bFriend)
		{
			if (a == null || a.Friends.RemoveAll(f => f.Name == name && (f.Flag == (byte)FRIEND_DATA.FRIEND_FLAG.NORMAL) == bFriend) == 0)
				return false;
			Account to = m_Host.State.FindByName(name);
			if (to != null)
				to.Friends.RemoveAll(f => f.Name == a.Name);
			return true;
		}

		void OnRejectFriend(Session s, byte[] body)
		{
			REJECT_FRIEND_REQ_C_TO_S req = Packet.Parse<REJECT_FRIEND_REQ_C_TO_S>(body);
			REJECT_FRIEND_RES_S_TO_C res = Packet.New<REJECT_FRIEND_RES_S_TO_C>();
			res.nResult = Result(Drop(s.Account, req.szFriendName, false));
			res.szFriendName = req.szFriendName;
			s.Send(MSGT.FRIEND, FRIEND_MSG.REJECT_FRIEND_RES, res);
		}

		void OnDeleteFriend(Session s, byte[] body)
		{
			DELETE_FRIEND_REQ_C_TO_S req = Packet.Parse<DELETE_FRIEND_REQ_C_TO_S>(body);
			DELETE_FRIEND_RES_S_TO_C res = Packet.New<DELETE_FRIEND_RES_S_TO_C>();
			res.nResult = Result(Drop(s.Account, req.szFriendName, true));
			res.szFriendName = req.szFriendName;
			s.Send(MSGT.FRIEND, FRIEND_MSG.DELETE_FRIEND_RES, res);
		}

		// Hero coin to a friend, once a Unix day per friend: each side gets HCOIN_TO_FRIEND; the answer holds the sender's.
		void OnHCoinToFriend(Session s, byte[] body)
		{
			HCOIN_TO_FRIEND_REQ_C_TO_S req = Packet.Parse<HCOIN_TO_FRIEND_REQ_C_TO_S>(body);
			HCOIN_TO_FRIEND_RES_S_TO_C res = Packet.New<HCOIN_TO_FRIEND_RES_S_TO_C>();
			long today = DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 86400;
			Friend f = Entry(s.Account, req.szFriendName, FRIEND_DATA.FRIEND_FLAG.NORMAL);
			res.nResult = Result(f != null && f.HCoinDay != today);
			if (res.nResult == (int)NET_RESULT.RES_SUCCESS)
			{
				f.HCoinDay = today;
				s.Account.HCoin += HCOIN_TO_FRIEND;
				Account to = m_Host.State.FindByName(f.Name);
				if (to != null)
					to.HCoin += HCOIN_TO_FRIEND;
			}
			res.nHCoin = s.Account == null ? 0 : s.Account.HCoin;
			s.Send(MSGT.FRIEND, FRIEND_MSG.HCOIN_TO_FRIEND_RES, res);
		}
	}
}
