using System.Linq;
using NETWORK.Protocol;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class WorldMapTests
	{
		const string MAP = "UICamera/UIClipping/WorldMap(Clone)/";
		readonly GameSession m_Game;

		public WorldMapTests(GameSession game) { m_Game = game; }

		int ExplorerRequests()
		{
			lock (m_Game.Server.Game.Received)
				return m_Game.Server.Game.Received.Count(r => r == (MSGT.FRIEND, FRIEND_MSG.EXPLORER_INFO_REQ));
		}

		// The world → the area: each stage shows, locked unless the server reported it (STAGEINFO); a locked stage's
		// explore sends nothing.
		[Fact]
		public void TheAreaShowsTheStagesTheServerReportsUnlocked()
		{
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/World");
			m_Game.WaitFor(s => s.Contains("Area0 \"Area00000\""), 10);
			m_Game.Click(MAP + "World/Area0");
			string screen = m_Game.WaitFor(s => s.Contains("AreaName \"Area00000\""), 10);

			string[] lines = screen.Split('\n');
			int nLocked = 0;
			for (int i = 0; i < 10; ++i)
			{
				int nRow = System.Array.FindIndex(lines, l => l.Trim() == "Stage" + i + " \"Stage" + (1000 + i) + "\"");
				Assert.True(nRow >= 0, "no stage row " + i + "\n" + screen);
				bool bLocked = lines[nRow + 1].Trim().StartsWith("Lock");
				bool bReported;
				lock (m_Game.Server.Lock)
					bReported = m_Game.Server.State.Accounts[0].Stages.Exists(st => st.Idx == i + 1);
				Assert.Equal(!bReported, bLocked);
				nLocked += bLocked ? 1 : 0;
			}
			Assert.True(nLocked > 0);

			int nSent = ExplorerRequests();
			m_Game.Click(MAP + "Area/Stage5");
			m_Game.WaitFor(s => s.Contains("Name \"Stage1005"), 10);
			m_Game.Click(MAP + "Area/StageInfo/Explore");
			m_Game.Player.Wait(1);
			Assert.Equal(nSent, ExplorerRequests());

			m_Game.Click(MAP + "Close");
			m_Game.WaitFor(s => !s.Contains("WorldMap(Clone)") && s.Contains("LobbyEx(Clone)"), 10);
		}

		// The world's raid info → its reward: outside 00:00-00:30 KST the server grants the raid reward's items (the reward
		// screen shows); inside it the game refuses with its message and sends nothing.
		[Fact]
		public void RaidRewardIsTakenOutsideItsWindow()
		{
			GameServer.Account a = m_Game.Server.State.Accounts[0];
			int nItems;
			lock (m_Game.Server.Lock)
			{
				a.RaidRewardDay = 0;
				nItems = a.Items.Count;
			}
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/World");
			m_Game.WaitFor(s => s.Contains("Raid"), 10);
			m_Game.Click(MAP + "World/Raid");
			m_Game.WaitFor(s => s.Contains("BattleInfo(Clone)"), 10);
			System.DateTime kst = System.DateTime.UtcNow.AddHours(9);
			m_Game.Click("UICamera/UIClipping/BattleInfo(Clone)/Reward");

			if (kst.Hour == 0 && kst.Minute < 30)
			{
				m_Game.WaitFor(s => s.Contains("Rankings are being settled"), 10);
				m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
				lock (m_Game.Server.Lock)
					Assert.Equal(nItems, a.Items.Count);
			}
			else
			{
				m_Game.WaitFor(s => s.Contains("Reward_Quest(Clone)"), 10);
				lock (m_Game.Server.Lock)
					Assert.Equal(nItems + 3, a.Items.Count);
				m_Game.Click("UICamera/UIClipping/Reward_Quest(Clone)/BtnOk");
			}
			m_Game.Click("UICamera/UIClipping/BattleInfo(Clone)/Close");
			m_Game.WaitFor(s => !s.Contains("BattleInfo(Clone)") && s.Contains("WorldMap(Clone)"), 10);
			m_Game.Click(MAP + "Close");
			m_Game.WaitFor(s => !s.Contains("WorldMap(Clone)") && s.Contains("LobbyEx(Clone)"), 10);
		}
	}
}
