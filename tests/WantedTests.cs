using System.Linq;
using System.Text.RegularExpressions;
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
			m_Game.WaitFor(s => s.Contains("Battle(Clone)") && !s.Contains(" Loading\n"), 20);	// the stage loaded, as a user waits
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
				a.HeroStoneCoolTime = 0;
				strLeft = "m_ulSummon \"Lv." + a.HeroStoneLevel + " " + a.HeroStoneExp + " " + (a.HeroStoneRemaining - 1) + "\"";
			}
			Assert.Contains("9001", OpenHall());

			m_Game.Click(HALL + "Hero1");
			m_Game.Click(HALL + "BtnSummon");
			m_Game.WaitFor(s => s.Contains(strLeft), 10);
			lock (m_Game.Server.Lock)
			{
				Assert.Equal(4, a.Units[a.Units.Count - 1].Idx);
				Assert.Equal(nUnits + 1, a.Units.Count);
			}
			CloseHall();
		}

		string OpenHall()
		{
			if (!m_Game.Player.Click("UICamera/UIClipping/TrayUserInfo(Clone)/QuickMenu/HallOfHeroes"))
			{
				m_Game.Click("UICamera/UIClipping/TrayUserInfo(Clone)/BtnQuickMenu");
				m_Game.Click("UICamera/UIClipping/TrayUserInfo(Clone)/QuickMenu/HallOfHeroes");
			}
			return m_Game.WaitFor(s => s.Contains("HallOfHeroes(Clone)"), 10);
		}

		// Back to the lobby by the button given (the hall's close by default); the tray's quick menu closed again.
		void CloseHall(string strButton = HALL + "BtnClose")
		{
			m_Game.Click(strButton);
			if (m_Game.WaitFor(s => !s.Contains("HallOfHeroes(Clone)") && !s.Contains("m_goMenu_EnterBattle") && s.Contains("LobbyEx"), 10).Contains(" QuickMenu\n"))
			{
				m_Game.Click("UICamera/UIClipping/TrayUserInfo(Clone)/BtnQuickMenu");
				m_Game.Player.Wait(0.5f);		// a button takes no second tap within 0.3 s
			}
		}

		int Received(byte msg)
		{
			lock (m_Game.Server.Game.Received)
				return m_Game.Server.Game.Received.Count(r => r == (MSGT.BATTLE, msg));
		}

		int Tray(string strWhat) { return int.Parse(Regex.Match(m_Game.Screen(), strWhat + " \"(\\d+)\"").Groups[1].Value); }

		// A record picked shows its stage and who opened it, as the server answers; joining opens the party screen for
		// its battle.
		[Fact]
		public void ARecordShowsWhoOpenedItAndJoinsItsBattle()
		{
			OpenHall();
			m_Game.Click(HALL + "Records/0");
			m_Game.WaitFor(s => s.Contains("Info \"StageHh00 Brenna\""), 10);
			m_Game.Click(HALL + "RecordInfo/BtnJoin");
			m_Game.WaitFor(s => s.Contains("m_goMenu_EnterBattle"), 10);
			CloseHall("UICamera/UIClipping/PartyEx/Buttons/ToLobby");
		}

		// A record's reward gives its gold once (the second take changes nothing); take-all opens the "in development" box.
		[Fact]
		public void ARecordsRewardGivesItsGoldOnce()
		{
			GameServer.BattleRoom room = m_Game.Server.State.Accounts[0].BattleRooms[0];
			lock (m_Game.Server.Lock)
				room.Rewarded = false;
			OpenHall();
			int nGold = Tray("Gold");
			m_Game.Click(HALL + "Records/0/Reward");
			m_Game.WaitFor(s => Tray("Gold") == nGold + room.Reward, 10);
			int nReq = Received(BATTLE_MSG.BATTLE_RECORD_REWARD_REQ);
			m_Game.Player.Wait(0.5f);
			m_Game.Click(HALL + "Records/0/Reward");
			m_Game.WaitFor(s => Received(BATTLE_MSG.BATTLE_RECORD_REWARD_REQ) == nReq + 1, 10);
			m_Game.Player.Wait(0.5f);
			Assert.Equal(nGold + room.Reward, Tray("Gold"));
			m_Game.Click(HALL + "BtnRewardAll");
			m_Game.WaitFor(s => s.Contains("[BUG]"), 10);
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
			m_Game.WaitFor(s => !s.Contains("[BUG]"), 10);
			CloseHall();
		}

		// A summon in the cooldown is refused; the summon info's resets, each confirmed in its box: the count back to full,
		// the cooldown ended, the level back to 1, for 10, 10 and 100 gems; back to the records.
		[Fact]
		public void TheSummonResetsChangeTheHeroStone()
		{
			GameServer.Account a = m_Game.Server.State.Accounts[0];
			int nUnits;
			lock (m_Game.Server.Lock)
			{
				a.HeroStoneRemaining = 1;
				a.HeroStoneLevel = 3;
				a.HeroStoneCoolTime = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600;
				nUnits = a.Units.Count;
			}
			OpenHall();
			m_Game.Click(HALL + "Hero0");
			m_Game.Click(HALL + "BtnSummon");			// refused in the cooldown: the stone's state comes back as it was
			m_Game.Click(HALL + "BtnSummonInfo");
			m_Game.WaitFor(s => Regex.IsMatch(s, "Info \"1/5 3[56]\\d\\ds\""), 10);
			lock (m_Game.Server.Lock)
				Assert.Equal(nUnits, a.Units.Count);
			int nGem = Tray("Gem");
			foreach (string strReset in new[] { "ResetCount", "ResetCooldown", "ResetLevel" })
			{
				m_Game.Click(HALL + "SummonInfo/" + strReset);
				m_Game.WaitFor(s => s.Contains("BtnLeft"), 10);
				m_Game.Click("UICamera/UITop/MsgBox/Box/BtnLeft");
				m_Game.WaitFor(s => !s.Contains("BtnLeft"), 10);
			}
			m_Game.WaitFor(s => s.Contains("Info \"5/5 0s\"") && s.Contains("m_ulSummon \"Lv.1 0 5\""), 10);
			Assert.Equal(nGem - 120, Tray("Gem"));
			m_Game.Click(HALL + "SummonInfo/BtnClose");
			m_Game.WaitFor(s => !s.Contains(" SummonInfo\n"), 10);
			CloseHall();
		}

		// The summon rewards waiting, as the server lists them (refresh lists them again); a reward taken gives its gold.
		[Fact]
		public void ASummonRewardTakenGivesItsGold()
		{
			GameServer.Account a = m_Game.Server.State.Accounts[0];
			lock (m_Game.Server.Lock)
				a.HeroRewards = new System.Collections.Generic.List<int> { 1000, 3000 };
			OpenHall();
			int nGold = Tray("Gold");
			m_Game.Click(HALL + "BtnReward");
			m_Game.WaitFor(s => s.Contains("Reward1 \"3000 Gold\"") && !s.Contains("Reward2"), 10);
			lock (m_Game.Server.Lock)
				a.HeroRewards.Add(2000);
			m_Game.Click(HALL + "HeroReward/BtnRefresh");
			m_Game.WaitFor(s => s.Contains("Reward2 \"2000 Gold\""), 10);
			m_Game.Click(HALL + "HeroReward/Reward1");
			m_Game.WaitFor(s => Tray("Gold") == nGold + 3000 && !s.Contains("HeroReward"), 10);
			lock (m_Game.Server.Lock)
				Assert.Equal(new[] { 1000, 2000 }, a.HeroRewards);
			CloseHall();
		}
	}
}
