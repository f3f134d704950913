using System.Text.RegularExpressions;
using GameServer;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class EventQuestTests
	{
		const string UI = "UICamera/UIClipping/EventQuest/";
		const string MSG_OK = "UICamera/UITop/MsgBox/Box/BtnMiddle";
		readonly GameSession m_Game;

		public EventQuestTests(GameSession game) { m_Game = game; }

		// The event-quest screen from the lobby: the finished special event (left slot 1, its alarm on) is claimed through
		// its reward button: the reward is shown and the server grants it, the alarm goes; a second claim is refused by
		// the server and the screen says so, granting nothing.
		[Fact]
		public void ClaimingAFinishedEventQuestGrantsItsReward()
		{
			int nItems;
			lock (m_Game.Server.Lock)
				nItems = m_Game.Server.State.Accounts[0].Items.Count;
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/EventQuest");
			Assert.Contains("Alarm", Slot(m_Game.WaitFor(s => s.Contains("SlotList"), 10), 1));

			m_Game.Click(UI + "SlotList/1");
			m_Game.WaitFor(s => s.Contains("Reward ready"), 10);
			m_Game.Click(UI + "QuestSlot/BtnReward");
			string screen = m_Game.WaitFor(s => s.Contains("Wooden Sword X 1"), 10);
			Assert.DoesNotContain("Alarm", Slot(screen, 1));
			lock (m_Game.Server.Lock)
			{
				Assert.Equal(nItems + 1, m_Game.Server.State.Accounts[0].Items.Count);
				Assert.Equal((byte)eQuestState.Clear, m_Game.Server.State.Accounts[0].Quests.Find(q => q.Type == 20).State);
			}
			m_Game.Click(MSG_OK);
			m_Game.WaitFor(s => !s.Contains("Wooden Sword X 1"), 10);

			m_Game.Click(UI + "QuestSlot/BtnReward");
			m_Game.WaitFor(s => s.Contains("already received"), 10);
			lock (m_Game.Server.Lock)
				Assert.Equal(nItems + 1, m_Game.Server.State.Accounts[0].Items.Count);
			m_Game.Click(MSG_OK);
			m_Game.Click(UI + "BtnClose");
			m_Game.WaitFor(s => !s.Contains("SlotList"), 10);
		}

		// The lines of the left list's slot i.
		static string Slot(string screen, int i)
		{
			Match m = Regex.Match(screen, @"\n( *)SlotList\n(?:\1 .*\n)*?( +)" + i + @"\n((?:\2 .*\n)*)");
			Assert.True(m.Success, "no slot " + i + " in:\n" + screen);
			return m.Groups[3].Value;
		}
	}
}
