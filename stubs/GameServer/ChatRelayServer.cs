// Stand-in for the game's chat server (not the real server): relays a message to every client in the sender's channel
// (sender included) or guild channel, changes channel, joins and leaves the guild channel, takes the keep-alive; on the
// game line it keeps the guild channel's history.
using System;
using NETWORK.Protocol;

namespace GameServer
{
	public class ChatRelayServer
	{
		const int GUILD_CHAT_HISTORY = Def.GUILD_CHATTING_CNT;				// GUILD_CHAT_INFO_RES aGuildChatData

		readonly GameServerHost m_Host;
		readonly Line m_Chat;

		public ChatRelayServer(GameServerHost host, Line chat, Line game)
		{
			m_Host = host;
			m_Chat = chat;
			chat.On(MSGT.CHATTING, CHAT_MSG.CHAT_MSG_REQ, OnMsg);
			chat.On(MSGT.CHATTING, CHAT_MSG.CHAT_CHANGE_CHANNEL_REQ, OnChangeChannel);
			chat.On(MSGT.CHATTING, CHAT_MSG.GUILD_CONNECT_REQ, OnGuildConnect);
			chat.On(MSGT.CHATTING, CHAT_MSG.GUILD_DISCONNECT_REQ, OnGuildDisconnect);
			chat.On(MSGT.CHATTING, CHAT_MSG.CHAT_LIVE_REQ, (s, body) => { });
			game.On(MSGT.GUILD, GUILD_MSG.MSG_GUILD_REQ, OnGuildMsg);
			game.On(MSGT.GUILD, GUILD_MSG.GUILD_CHAT_INFO_REQ, OnGuildChatInfo);
		}

		Guild GuildOf(Account a)
		{
			return a == null || a.Guild.Length == 0 ? null : m_Host.State.Guilds.Find(g => g.Name == a.Guild);
		}

		void OnMsg(Session s, byte[] body)
		{
			MSG_REQ_C_TO_S req = Packet.Parse<MSG_REQ_C_TO_S>(body);
			if (s.Account == null)
				return;
			NOTICE_MSG_S_TO_C notice = Packet.New<NOTICE_MSG_S_TO_C>();
			notice.byType = req.byType;
			notice.szSendId = s.Account.Name;
			notice.szMsg = req.szMsg;
			notice.wIdx = req.wIdx;
			notice.tTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			bool bGuild = req.byType == (byte)eChatting.Guild;
			foreach (Session to in m_Chat.Sessions)
			{
				if (to.Account == null)
					continue;
				Guild g = GuildOf(to.Account);
				if (bGuild ? (g != null && g.Seq == req.nGuildChannel) : to.Account.Channel == s.Account.Channel)
					to.Send(MSGT.CHATTING, CHAT_MSG.CHAT_NOTICE_MSG_RES, notice);
			}
		}

		void OnChangeChannel(Session s, byte[] body)
		{
			CHANGE_CHANNEL_REQ_C_TO_S req = Packet.Parse<CHANGE_CHANNEL_REQ_C_TO_S>(body);
			CHANGE_CHANNEL_RES_S_TO_C res = Packet.New<CHANGE_CHANNEL_RES_S_TO_C>();
			if (s.Account == null)
				res.byResult = (byte)NET_RESULT.RES_FAILED;
			else
			{
				s.Account.Channel = req.wNewChannel;
				res.byResult = (byte)NET_RESULT.RES_SUCCESS;
				res.wNewChannel = req.wNewChannel;
			}
			s.Send(MSGT.CHATTING, CHAT_MSG.CHAT_CHANGE_CHANNEL_RES, res);
		}

		// The guild channel is the guild's Seq (the client's User.data.m_nGuildChannel).
		void OnGuildConnect(Session s, byte[] body)
		{
			CHAT_GUILD_CONNECT_RES_S_TO_C res = Packet.New<CHAT_GUILD_CONNECT_RES_S_TO_C>();
			res.byResult = (byte)(GuildOf(s.Account) != null ? NET_RESULT.RES_SUCCESS : NET_RESULT.RES_FAILED);
			s.Send(MSGT.CHATTING, CHAT_MSG.GUILD_CONNECT_RES, res);
		}

		void OnGuildDisconnect(Session s, byte[] body)
		{
			CHAT_GUILD_DISCONNECT_RES_S_TO_C res = Packet.New<CHAT_GUILD_DISCONNECT_RES_S_TO_C>();
			res.byResult = (byte)NET_RESULT.RES_SUCCESS;
			s.Send(MSGT.CHATTING, CHAT_MSG.GUILD_DISCONNECT_RES, res);
		}

		// Game line: the guild line the client sends beside the chat line's, kept as history.
		void OnGuildMsg(Session s, byte[] body)
		{
			MSG_GUILD_REQ_C_TO_S req = Packet.Parse<MSG_GUILD_REQ_C_TO_S>(body);
			Guild g = GuildOf(s.Account);
			if (g == null)
				return;
			g.Chats.Add(new GuildChat { Name = s.Account.Name, Message = req.szMsg, Time = DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
			if (g.Chats.Count > GUILD_CHAT_HISTORY)
				g.Chats.RemoveAt(0);
		}

		void OnGuildChatInfo(Session s, byte[] body)
		{
			if (s.Account == null)
				s.Account = m_Host.State.FindSession(Packet.Parse<CLIENT_PACKET>(body).nSessionKey);
			GUILD_CHAT_INFO_RES_S_TO_C res = Packet.New<GUILD_CHAT_INFO_RES_S_TO_C>();
			Guild g = GuildOf(s.Account);
			res.nResult = (int)(g != null ? NET_RESULT.RES_SUCCESS : NET_RESULT.RES_FAILED);
			for (int i = 0; g != null && i < g.Chats.Count && i < res.aGuildChatData.Length; ++i)
			{
				res.aGuildChatData[i].szName = g.Chats[i].Name;
				res.aGuildChatData[i].szMsg = g.Chats[i].Message;
				res.aGuildChatData[i].tLogTime = g.Chats[i].Time;
			}
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_CHAT_INFO_RES, res);
		}
	}
}
