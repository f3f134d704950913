using System;
using System.Linq;
using System.Net.Sockets;
using GameServer;
using NETWORK;
using NETWORK.Protocol;
using NETWORK.Util;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class FriendTests
	{
		readonly GameSession m_Game;

		public FriendTests(GameSession game) { m_Game = game; }

		// Another player, logged in on the server stand-in, on the chat line of the player's channel: a frame as the
		// game's own client writes it.
		static TcpClient OtherPlayerSays(GameServerHost server, string name, string text)
		{
			ulong key;
			lock (server.Lock)
			{
				Account a = server.State.FindByName(name) ?? server.State.Register(name.ToLowerInvariant(), name);
				a.Channel = server.State.Accounts[0].Channel;
				key = server.State.OpenSession(a);
			}
			TcpClient client = new TcpClient("127.0.0.1", server.ChatPort);
			CHAT_CONNECT_REQ_C_TO_S connect = Packet.New<CHAT_CONNECT_REQ_C_TO_S>();
			connect.c.nSessionKey = key;
			Send(client.Client, CHAT_MSG.CHAT_CONNECT_REQ, connect);
			MSG_REQ_C_TO_S msg = Packet.New<MSG_REQ_C_TO_S>();
			msg.c.nSessionKey = key;
			msg.szMsg = text;
			Send(client.Client, CHAT_MSG.CHAT_MSG_REQ, msg);
			return client;
		}

		static void Send(Socket socket, byte id, object body)
		{
			byte[] data = null;
			int size = NetUtil.ObjectToByte(ref data, body);
			NetSecurity.Encrypt(PACKET_VERSION.PV_LOCAL_KEY, 0, data, data, size);
			_MSG_HEADER_EX head = new _MSG_HEADER_EX();
			head.H.m_byType = (byte)MSGT.CHATTING;
			head.H.m_byMsg = id;
			head.H.m_wSize = (ushort)(size + head.GetSize());
			byte[] headBytes = null;
			NetUtil.ObjectToByte(ref headBytes, head);
			socket.Send(headBytes, head.GetSize(), SocketFlags.None);
			socket.Send(data, size, SocketFlags.None);
		}

		// The row of the chat window's list that shows the text.
		static string RowShowing(string screen, string text)
		{
			string row = null;
			foreach (string line in screen.Split('\n').SkipWhile(l => !l.EndsWith(" ListNormal")))
			{
				string name = line.Trim();
				if (name.All(char.IsDigit) && name.Length > 0)
					row = name;
				else if (line.Contains(text))
					return row;
			}
			return null;
		}

		// "Add friend" on another player's chat line sends the request; the server's answer is shown.
		[Fact]
		public void InviteFromTheChatPopupReachesTheServerAndItsAnswerIsShown()
		{
			using (OtherPlayerSays(m_Game.Server, "Corwin", "anyone for a raid?"))
			{
				m_Game.Click(ChatTests.LOBBY_CHAT);
				string screen = m_Game.WaitFor(s => s.Contains("\"Corwin: anyone for a raid?\""), 10);
				m_Game.Click(ChatTests.CHAT + "/Multi/ListNormal/" + RowShowing(screen, "Corwin: anyone for a raid?"));
				m_Game.WaitFor(s => s.Contains("MenuAdd"), 10);
				int nInvites;
				lock (m_Game.Server.Game.Received)
					nInvites = m_Game.Server.Game.Received.Count(r => r == (MSGT.FRIEND, FRIEND_MSG.INVITE_FRIEND_REQ));

				m_Game.Click(ChatTests.CHAT + "/UserMenu/MenuAdd");

				m_Game.WaitFor(s => s.Contains("Friend request sent to Corwin."), 10);
				lock (m_Game.Server.Game.Received)
					Assert.Equal(nInvites + 1, m_Game.Server.Game.Received.Count(r => r == (MSGT.FRIEND, FRIEND_MSG.INVITE_FRIEND_REQ)));
				m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
				m_Game.Click(ChatTests.CHAT + "/UserMenu/MenuClose");
				m_Game.Click(ChatTests.CHAT + "/Close");
				m_Game.WaitFor(s => !s.Contains(" Chatting\n") && !s.Contains(" MsgBox\n"), 10);
			}
		}

		// A request to the player accepted in the friends window moves to the friend list, on the screen and on the
		// server; the back key closes the window back to the lobby.
		[Fact]
		public void RequestAcceptedInTheFriendsWindowMovesToTheFriendList()
		{
			const string WINDOW = "UICamera/UIClipping/Friend";
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Friend");
			string screen = m_Game.WaitFor(s => s.Contains("\"Halvard  Lv.13\""), 10);
			Assert.True(screen.IndexOf("Halvard") > screen.IndexOf("Label \"Requests\""));

			m_Game.Click(WINDOW + "/Accept/List/0/Accept");

			m_Game.WaitFor(s => s.IndexOf("Halvard") > s.IndexOf("Label \"Friends\"") && s.IndexOf("Halvard") < s.IndexOf("Label \"Requests\"")
				&& s.IndexOf("Halvard") == s.LastIndexOf("Halvard"), 10);
			lock (m_Game.Server.Lock)
				Assert.Equal((byte)FRIEND_DATA.FRIEND_FLAG.NORMAL, m_Game.Server.State.FindByName("Aldric").Friends.Find(f => f.Name == "Halvard").Flag);
			m_Game.Player.Key(UnityEngine.KeyCode.Escape);
			m_Game.WaitFor(s => !s.Contains("\n    Friend\n") && !s.Contains(" MsgBox\n"), 10);
		}
	}
}
