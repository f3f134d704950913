using System.Linq;
using NETWORK.Protocol;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class ChatTests
	{
		public const string LOBBY_CHAT = "UICamera/UIClipping/LobbyEx(Clone)/Menu/Chat";
		public const string CHAT = "UICamera/UIClipping/Chatting";

		readonly GameSession m_Game;

		public ChatTests(GameSession game) { m_Game = game; }

		int Received(MSGT type, byte msg)
		{
			lock (m_Game.Server.Chat.Received)
				return m_Game.Server.Chat.Received.Count(r => r == (type, msg));
		}

		void CloseChat()
		{
			m_Game.Click(CHAT + "/Close");
			m_Game.WaitFor(s => !s.Contains(" Chatting\n"), 10);
			m_Game.Player.Wait(0.3f);		// a button takes no second tap within CpCmd.m_fProcCmdDelayTime (the lobby's chat)
		}

		// A message typed in the chat window goes out on the chat line and comes back listed with its sender.
		[Fact]
		public void MessageSentFromTheWindowComesBackThroughTheChatLineAndIsListed()
		{
			m_Game.Click(LOBBY_CHAT);
			m_Game.WaitFor(s => s.Contains(" Chatting\n"), 10);
			int nSent = Received(MSGT.CHATTING, CHAT_MSG.CHAT_MSG_REQ);

			m_Game.Player.Type(CHAT + "/Input", "hello from the chat test");
			m_Game.Click(CHAT + "/Send");

			m_Game.WaitFor(s => s.Contains("\"Aldric: hello from the chat test\""), 10);
			Assert.Equal(nSent + 1, Received(MSGT.CHATTING, CHAT_MSG.CHAT_MSG_REQ));
			CloseChat();
		}

		// A message typed on the guild tab goes to the guild channel: it is listed there, not on the normal tab.
		[Fact]
		public void MessageSentOnTheGuildTabIsListedThereOnly()
		{
			GuildTests.OpenInGuild(m_Game);
			GuildTests.Return(m_Game, GuildTests.Info);
			m_Game.Click(LOBBY_CHAT);
			m_Game.WaitFor(s => s.Contains(" TabGuild\n"), 10);		// once the guild channel is joined
			int nSent = GuildTests.Received(m_Game, GUILD_MSG.MSG_GUILD_REQ);
			string msg = "to the guild " + System.Guid.NewGuid().ToString("N").Substring(0, 6);

			m_Game.Click(CHAT + "/TabGuild");
			m_Game.Player.Type(CHAT + "/Input", msg);
			m_Game.Click(CHAT + "/Send");

			m_Game.WaitFor(s => s.Contains("\"Aldric: " + msg + "\""), 10);
			Assert.Equal(nSent + 1, GuildTests.Received(m_Game, GUILD_MSG.MSG_GUILD_REQ));
			m_Game.Click(CHAT + "/TabNormal");
			m_Game.WaitFor(s => !s.Contains(msg), 10);
			CloseChat();
		}

		// Leaving the guild leaves its chat channel: the chat has no guild tab.
		[Fact]
		public void WithoutAGuildTheChatHasNoGuildTab()
		{
			GuildTests.OpenWithoutGuild(m_Game);
			GuildTests.Return(m_Game, GuildTests.Find);
			m_Game.Click(LOBBY_CHAT);
			Assert.DoesNotContain(" TabGuild\n", m_Game.WaitFor(s => s.Contains(" TabNormal\n"), 10));
			CloseChat();
		}

		// Expanding the chat list shows it alone; collapsing brings back the chat and alarm lists.
		[Fact]
		public void ExpandedChatListCollapsesBackToBothLists()
		{
			m_Game.Click(LOBBY_CHAT);
			m_Game.WaitFor(s => s.Contains(" ListAlarm\n"), 10);
			m_Game.Click(CHAT + "/Multi/BtnTotalNormal");
			m_Game.WaitFor(s => s.Contains(" Total\n") && !s.Contains(" ListAlarm\n"), 10);
			m_Game.Click(CHAT + "/Total/BtnMulti");
			m_Game.WaitFor(s => !s.Contains(" Total\n") && s.Contains(" ListAlarm\n"), 10);
			CloseChat();
		}

		// A channel outside 1..1000 adds the system line and asks the server nothing.
		[Fact]
		public void ChannelOutOfRangeIsRefusedWithoutAsking()
		{
			m_Game.Click(LOBBY_CHAT);
			m_Game.WaitFor(s => s.Contains(" Chatting\n"), 10);
			int nAsked = Received(MSGT.CHATTING, CHAT_MSG.CHAT_CHANGE_CHANNEL_REQ);

			m_Game.Click(CHAT + "/Channel");
			m_Game.WaitFor(s => s.Contains(" MsgBox\n"), 10);
			m_Game.Player.Type("UICamera/UITop/MsgBox", "0");
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnLeft");

			m_Game.WaitFor(s => s.Contains("Enter a channel from 1 to 1000.") && !s.Contains(" MsgBox\n"), 10);
			m_Game.Player.Wait(1);
			Assert.Equal(nAsked, Received(MSGT.CHATTING, CHAT_MSG.CHAT_CHANGE_CHANNEL_REQ));
			CloseChat();
		}
	}
}
