// Stand-in for the game's chat server (not the real server): puts a logged-in player into the chat channel.
using NETWORK.Protocol;

namespace GameServer
{
	public class ChatServer
	{
		readonly GameServerHost m_Host;

		public ChatServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.CHATTING, CHAT_MSG.CHAT_CONNECT_REQ, OnConnect);
		}

		void OnConnect(Session s, byte[] body)
		{
			CHAT_CONNECT_REQ_C_TO_S req = Packet.Parse<CHAT_CONNECT_REQ_C_TO_S>(body);
			CONNECT_RES_S_TO_C res = Packet.New<CONNECT_RES_S_TO_C>();
			s.Account = m_Host.State.FindSession(req.c.nSessionKey);
			if (s.Account == null)
				res.byResult = (byte)NET_RESULT.RES_FAILED;
			else
			{
				res.byResult = (byte)NET_RESULT.RES_SUCCESS;
				res.wChannel = s.Account.Channel;
			}
			s.Send(MSGT.CHATTING, CHAT_MSG.CHAT_CONNECT_RES, res);
		}
	}
}
