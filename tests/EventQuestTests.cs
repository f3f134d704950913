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

		// The event-quest screen from the lobby: an event not yet complete (left slot 2) shows no reward button; the
		// finished special event (left slot 1, its alarm on) is claimed through its reward button: the reward is shown and
		// the server grants it, the alarm goes and the quest shows claimed, its reward button gone.
		[Fact]
		public void ClaimingAFinishedEventQuestGrantsItsReward()
		{
			int nItems;
			lock (m_Game.Server.Lock)
				nItems = m_Game.Server.State.Accounts[0].Items.Count;
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/EventQuest");
			Assert.Contains("Alarm", Slot(m_Game.WaitFor(s => s.Contains("SlotList"), 10), 1));

			m_Game.Click(UI + "SlotList/2");
			Assert.DoesNotContain("BtnReward", m_Game.WaitFor(s => s.Contains("In progress"), 10));
			m_Game.Click(UI + "SlotList/1");
			m_Game.WaitFor(s => s.Contains("BtnReward"), 10);
			m_Game.Click(UI + "QuestSlot/BtnReward");
			string screen = m_Game.WaitFor(s => s.Contains("Wooden Sword X 1"), 10);
			Assert.DoesNotContain("Alarm", Slot(screen, 1));
			lock (m_Game.Server.Lock)
			{
				Assert.Equal(nItems + 1, m_Game.Server.State.Accounts[0].Items.Count);
				Assert.Equal((byte)eQuestState.Clear, m_Game.Server.State.Accounts[0].Quests.Find(q => q.Type == 20).State);
			}
			m_Game.Click(MSG_OK);
			Assert.DoesNotContain("BtnReward", m_Game.WaitFor(s => !s.Contains("Wooden Sword X 1") && s.Contains("Claimed"), 10));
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
