using NETWORK.Protocol;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class WantedTests
	{
		const string BOARD = "UICamera/UIClipping/Wanted/";
		const string HALL = "UICamera/UIClipping/HallOfHeroes(Clone)/";
		readonly GameSession m_Game;

		public WantedTests(GameSession game) { m_Game = game; }

		// The lobby's wanted board lists the server's targets' stages; a target's party start enters its stage (the
		// server counts the wanted entry); the battle's lobby button leads back.
		[Fact]
		public void TheBoardListsTheServersTargetsAndEntersOnesStage()
		{
			GameServer.Account a = m_Game.Server.State.Accounts[0];
			int nCnt;
			lock (m_Game.Server.Lock)
				nCnt = a.WantedCnt;
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Wanted");
			string screen = m_Game.WaitFor(s => s.Contains("StageWt00"), 10);
			Assert.Contains("1 \"StageWt01\"", screen);
			Assert.Contains("0 \"StageWt00\"", screen);

			m_Game.Click(BOARD + "List/1");
			m_Game.WaitFor(s => s.Contains("SelectFriendStart"), 10);
			m_Game.Click("UICamera/UIClipping/PartyEx/Buttons/SelectFriendStart");
			m_Game.WaitFor(s => s.Contains("Battle(Clone)"), 20);
			lock (m_Game.Server.Lock)
				Assert.Equal(nCnt + 1, a.WantedCnt);
			Assert.Equal(31, Stage.m_Stage.tbl.wIdx);

			m_Game.Click("UICamera/UIClipping/Battle(Clone)/BtnLobby");
			m_Game.WaitFor(s => s.Contains("LobbyEx") && !s.Contains("Battle(Clone)"), 20);
		}

		// The board's count reset: the server takes Def.WANTED_RESET_COST gems and clears the count; the tray shows the gems.
		[Fact]
		public void TheCountResetTakesItsGems()
		{
			GameServer.Account a = m_Game.Server.State.Accounts[0];
			int nGems;
			lock (m_Game.Server.Lock)
			{
				a.WantedCnt = 3;
				nGems = a.Gems;
			}
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Wanted");
			m_Game.WaitFor(s => s.Contains("StageWt00"), 10);
			m_Game.Click(BOARD + "BtnReset");
			m_Game.WaitFor(s => s.Contains("Gem \"" + (nGems - Def.WANTED_RESET_COST) + "\""), 10);
			lock (m_Game.Server.Lock)
				Assert.Equal(0, a.WantedCnt);
			m_Game.Click(BOARD + "BtnClose");
			m_Game.WaitFor(s => !s.Contains("StageWt00") && s.Contains("LobbyEx"), 10);
		}

		// The tray's Hall of Heroes shows the server's battle records; a hero's summon adds it to the account and the
		// hero stone's summons left drop as the server answers.
		[Fact]
		public void TheHallShowsTheRecordsAndSummonsAHero()
		{
			GameServer.Account a = m_Game.Server.State.Accounts[0];
			int nUnits;
			string strLeft;
			lock (m_Game.Server.Lock)
			{
				nUnits = a.Units.Count;
				strLeft = "m_ulSummon \"Lv." + a.HeroStoneLevel + " " + a.HeroStoneExp + " " + (a.HeroStoneRemaining - 1) + "\"";
			}
			if (!m_Game.Player.Click("UICamera/UIClipping/TrayUserInfo(Clone)/QuickMenu/HallOfHeroes"))
			{
				m_Game.Click("UICamera/UIClipping/TrayUserInfo(Clone)/BtnQuickMenu");
				m_Game.Click("UICamera/UIClipping/TrayUserInfo(Clone)/QuickMenu/HallOfHeroes");
			}
			Assert.Contains("9001", m_Game.WaitFor(s => s.Contains("HallOfHeroes(Clone)"), 10));

			m_Game.Click(HALL + "Hero1");
			m_Game.Click(HALL + "BtnSummon");
			m_Game.WaitFor(s => s.Contains(strLeft), 10);
			lock (m_Game.Server.Lock)
			{
				Assert.Equal(4, a.Units[a.Units.Count - 1].Idx);
				Assert.Equal(nUnits + 1, a.Units.Count);
			}
			m_Game.Click(HALL + "BtnClose");
			m_Game.WaitFor(s => !s.Contains("HallOfHeroes(Clone)") && s.Contains("LobbyEx"), 10);
		}
	}
}
