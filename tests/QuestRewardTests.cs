using System.Linq;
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

		// The quest screen's tabs list their quest type: the event tab the event quest in progress, the story tab the story.
		[Fact]
		public void QuestTabsListTheirQuestType()
		{
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Quest");
			m_Game.WaitFor(s => s.Contains(" stages\""), 10);

			m_Game.Click(UI + "Tabs/Event");
			string screen = m_Game.WaitFor(s => s.Contains("Event quest 6-2"), 10);
			Assert.Contains("Count \"12/30\"", screen);
			Assert.DoesNotContain(" stages\"", screen);

			m_Game.Click(UI + "Tabs/Story");
			m_Game.WaitFor(s => s.Contains(" stages\"") && !s.Contains("Event quest"), 10);
			m_Game.Click(UI + "BtnClose");
			m_Game.WaitFor(s => !s.Contains(" stages\""), 10);
		}
	}

	// A game of its own: the story quest's dialogue takes the reward the quest screen's test takes in the shared game.
	[CollectionDefinition("Story")]
	public class StoryCollection : ICollectionFixture<GameSession> { }

	[Collection("Story")]
	public class StoryQuestTests
	{
		const string STORY = "UICamera/UIClipping/LobbyEx(Clone)/Menu/StoryQuest";
		const string MENT = "UICamera/UIClipping/QuestMent/";
		readonly GameSession m_Game;

		public StoryQuestTests(GameSession game) { m_Game = game; }

		// The lobby's story quest opens its dialogue: the reached quest's reward is taken from the server there; the next
		// step's dialogue closes, then opened again starts the step and shows its goal until closed.
		[Fact]
		public void StoryDialogueTakesTheRewardThenStartsTheNextStep()
		{
			m_Game.Click(STORY);
			Assert.Contains("Ment \"Clear 3 stages\"", m_Game.WaitFor(s => s.Contains("BtnReward"), 10));
			m_Game.Click(MENT + "BtnReward");
			m_Game.WaitFor(s => s.Contains("Wooden Sword X 1") && !s.Contains("QuestMent"), 10);
			lock (m_Game.Server.Lock)
				Assert.Equal(1, m_Game.Server.State.Accounts[0].Quests.First(q => q.Type == 1).Step);
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");

			m_Game.Click(STORY);
			string screen = m_Game.WaitFor(s => s.Contains("BtnStart"), 10);
			Assert.Contains("Ment \"Clear 5 stages\"", screen);
			Assert.DoesNotContain("BtnReward", screen);
			m_Game.Click(MENT + "BtnClose");
			m_Game.WaitFor(s => !s.Contains("QuestMent"), 10);

			m_Game.Player.Wait(0.5f);		// a button takes a second tap after 0.3 s
			m_Game.Click(STORY);
			m_Game.WaitFor(s => s.Contains("BtnStart"), 10);
			m_Game.Click(MENT + "BtnStart");
			screen = m_Game.WaitFor(s => s.Contains("QuestReward") && !s.Contains("QuestMent"), 10);
			Assert.Contains("m_ulTarget \"5\"", screen);
			m_Game.Click("UICamera/UIClipping/QuestReward/BtnClose");
			m_Game.WaitFor(s => !s.Contains("QuestReward"), 10);
		}
	}
}
