using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class QuestRewardTests
	{
		const string UI = "UICamera/UIClipping/Quest/";
		readonly GameSession m_Game;

		public QuestRewardTests(GameSession game) { m_Game = game; }

		// The lobby's quest screen: the reached story quest's reward button gets the server's reward (an item), the row
		// shows it claimed and the quest's next step appears in progress.
		[Fact]
		public void TakingAStoryQuestRewardGrantsItAndShowsTheNextStep()
		{
			int nItems;
			lock (m_Game.Server.Lock)
				nItems = m_Game.Server.State.Accounts[0].Items.Count;
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Quest");
			Assert.Contains("Count \"3/3\"", m_Game.WaitFor(s => s.Contains("Clear 3 stages"), 10));

			m_Game.Click(UI + "List/0/BtnReward");
			string screen = m_Game.WaitFor(s => s.Contains("Wooden Sword X 1"), 10);
			Assert.Contains("Clear \"Claimed\"", screen);
			Assert.Contains("Count \"3/5\"", screen);
			lock (m_Game.Server.Lock)
				Assert.Equal(nItems + 1, m_Game.Server.State.Accounts[0].Items.Count);
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
			m_Game.Click(UI + "BtnClose");
			m_Game.WaitFor(s => !s.Contains("Clear 3 stages"), 10);
		}
	}
}
