// Stand-in for the game's login server (not the real server): logs a publisher account in, or registers a name for
// it, and announces the game and chat servers.
using NETWORK.Protocol;

namespace GameServer
{
	public class LoginServer
	{
		// The publisher SDK stand-in hands out "session:<account>" as the session token.
		const string TOKEN_PREFIX = "session:";

		readonly GameServerHost m_Host;

		public LoginServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.LOGIN, LOGIN_MSG.LOGIN_REQ, OnLogin);
			line.On(MSGT.LOGIN, LOGIN_MSG.REGIST_REQ, OnRegist);
			line.On(MSGT.LOGIN, LOGIN_MSG.GAME_VERSION_CHECK_REQ, OnGameVersionCheck);
		}

		static string FenvirioOf(string token)
		{
			return token.StartsWith(TOKEN_PREFIX) ? token.Substring(TOKEN_PREFIX.Length) : token;
		}

		void OnLogin(Session s, byte[] body)
		{
			LOGIN_REQ_C_TO_S req = Packet.Parse<LOGIN_REQ_C_TO_S>(body);
			s.Fenvirio = FenvirioOf(req.szSessionToken);

			LOGIN_RES_S_TO_C res = Packet.New<LOGIN_RES_S_TO_C>();
			Account a = m_Host.State.FindByFenvirio(s.Fenvirio);
			if (a == null)
			{
				// no account yet: the client offers to create one
				res.nResult = (int)NET_RESULT.RES_FAILED;
				s.Send(MSGT.LOGIN, LOGIN_MSG.LOGIN_RES, res);
				return;
			}
			LogInto(s, a);
		}

		// The account is logged in: its session, then the game and chat servers.
		void LogInto(Session s, Account a)
		{
			LOGIN_RES_S_TO_C res = Packet.New<LOGIN_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_SUCCESS;
			res.szName = a.Name;
			res.nSessionkey = m_Host.State.OpenSession(a);
			res.byDID = a.DID;
			res.nID_Fenvirio = a.IdFenvirio;
			res.wServerIdx = GameServerHost.GAME_SERVER_IDX;
			res.wChatServerIdx = GameServerHost.CHAT_SERVER_IDX;
			res.byKingdom = a.Kingdom;
			s.Send(MSGT.LOGIN, LOGIN_MSG.LOGIN_RES, res);

			SERVER_INFO_NOTICE_S_TO_C notice = Packet.New<SERVER_INFO_NOTICE_S_TO_C>();
			notice.wCount = 2;
			notice.aData[0].wIndex = GameServerHost.GAME_SERVER_IDX;
			notice.aData[0].szAddr = m_Host.Host;
			notice.aData[0].wPort = (ushort)m_Host.GamePort;
			notice.aData[1].wIndex = GameServerHost.CHAT_SERVER_IDX;
			notice.aData[1].szAddr = m_Host.Host;
			notice.aData[1].wChatPort = (ushort)m_Host.ChatPort;
			notice.byEnd = 1;
			s.Send(MSGT.LOGIN, LOGIN_MSG.SERVER_INFO_NOTICE, notice);
		}

		void OnRegist(Session s, byte[] body)
		{
			REGIST_REQ_C_TO_S req = Packet.Parse<REGIST_REQ_C_TO_S>(body);
			REGIST_RES_S_TO_C res = Packet.New<REGIST_RES_S_TO_C>();
			if (m_Host.State.FindByName(req.szName) != null)
				res.nResult = (int)NET_RESULT.RES_EXIST_NAME;
			else if (m_Host.State.FindByFenvirio(s.Fenvirio) != null)
				res.nResult = (int)NET_RESULT.RES_EXIST_ACCOUNT;
			else
			{
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				s.Send(MSGT.LOGIN, LOGIN_MSG.REGIST_RES, res);
				LogInto(s, m_Host.State.Register(s.Fenvirio, req.szName));		// the new account plays at once
				return;
			}
			s.Send(MSGT.LOGIN, LOGIN_MSG.REGIST_RES, res);
		}

		void OnGameVersionCheck(Session s, byte[] body)
		{
			GAME_VERSION_CHECK_RES_S_TO_C res = Packet.New<GAME_VERSION_CHECK_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_SUCCESS;
			s.Send(MSGT.LOGIN, LOGIN_MSG.GAME_VERSION_CHECK_RES, res);
		}
	}
}
