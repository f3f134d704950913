using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class GuildActivityTests
	{
		readonly GameSession m_Game;

		public GuildActivityTests(GameSession game) { m_Game = game; }

		static int Point(string screen) { return int.Parse(Regex.Match(screen, "m_ulPoint \"(\\d+)\"").Groups[1].Value); }

		// The first label of that name: "12" or "LV.12".
		static int Number(string screen, string label) { return int.Parse(Regex.Match(screen, "\\b" + label + " \"(?:LV\\.)?(\\d+)\"").Groups[1].Value); }

		// A contribution through the guild screen raises the player's guild points as the screen shows.
		[Fact]
		public void AContributionRaisesTheGuildPoints()
		{
			GuildTests.OpenInGuild(m_Game);
			int point = Point(m_Game.WaitFor(s => s.Contains("m_ulPoint \""), 10));
			m_Game.Click(GuildTests.Info + "/BtnContribute");
			m_Game.WaitFor(s => Point(s) == point + 10, 10);
			GuildTests.Return(m_Game, GuildTests.Info);
		}

		// A second attendance in a day is refused with its message.
		[Fact]
		public void ASecondAttendanceInADayIsRefused()
		{
			GuildTests.OpenInGuild(m_Game);
			m_Game.Click(GuildTests.Info + "/BtnAttend");
			m_Game.WaitFor(s => s.Contains("Attendance checked.") || s.Contains("You already attended today."), 10);
			m_Game.Click(GuildTests.MsgBox + "/BtnMiddle");
			m_Game.Click(GuildTests.Info + "/BtnAttend");
			m_Game.WaitFor(s => s.Contains("You already attended today."), 10);
			m_Game.Click(GuildTests.MsgBox + "/BtnMiddle");
			GuildTests.Return(m_Game, GuildTests.Info);
		}
	
		// Raising a guild skill on the skill screen lifts its level and spends its cost from the guild's points (a
		// contribution and a level-up first bring the points and the skill point).
		[Fact]
		public void RaisingAGuildSkillSpendsItsCost()
		{
			const string Skill = "UICamera/UIClipping/GuildSkill";
			GuildTests.OpenInGuild(m_Game);
			int point = Point(m_Game.WaitFor(s => s.Contains("m_ulPoint \""), 10));
			m_Game.Click(GuildTests.Info + "/BtnContribute");
			m_Game.WaitFor(s => Point(s) == point + 10, 10);
			m_Game.Click(GuildTests.Info + "/BtnLvUp");
			m_Game.Click(GuildTests.Info + "/BtnSkill");
			string screen = m_Game.WaitFor(s => s.Contains("GuildSkill") && Number(s, "SkillPoint") > 0, 10);
			int lv = Number(screen, "Lv"), cost = Number(screen, "Cost"), guildPoint = Number(screen, "Point");
			m_Game.Click(Skill + "/List/0/BtnUp");
			m_Game.WaitFor(s => Number(s, "Lv") == lv + 1 && Number(s, "Point") == guildPoint - cost, 10);
			m_Game.Click(Skill + "/BtnReturn");
			GuildTests.Return(m_Game, GuildTests.Info);
		}

		// A contribution the player can't pay is refused with its message and takes nothing.
		[Fact]
		public void AContributionThePlayerCantPayIsRefused()
		{
			GuildTests.OpenInGuild(m_Game);
			GameServer.Account a = m_Game.Server.State.FindByName("Aldric");
			int gems;
			lock (m_Game.Server.Lock)
			{
				gems = a.Gems;
				a.Gems = Def.GUILD_CONTRIBUTE_COST3 - 1;
			}
			m_Game.Click(GuildTests.Info + "/BtnContributeGem");
			m_Game.WaitFor(s => s.Contains("Not enough to contribute."), 10);
			lock (m_Game.Server.Lock)
			{
				Assert.Equal(Def.GUILD_CONTRIBUTE_COST3 - 1, a.Gems);
				a.Gems = gems;
			}
			m_Game.Click(GuildTests.MsgBox + "/BtnMiddle");
			GuildTests.Return(m_Game, GuildTests.Info);
		}

		// A purchase in the guild store lowers the guild coin the store shows by the good's price (a contribution first
		// brings the coin and the guild points it asks).
		[Fact]
		public void AGuildStorePurchaseLowersTheCoinShown()
		{
			GuildTests.OpenInGuild(m_Game);
			m_Game.Click(GuildTests.Info + "/BtnContribute");
			m_Game.Player.Wait(1);
			m_Game.Click(GuildTests.Info + "/BtnStore");
			int coin = Number(m_Game.WaitFor(s => s.Contains("m_ulMoney \""), 10), "m_ulMoney"), cost;
			lock (m_Game.Server.Lock)
				cost = m_Game.Server.State.GuildGoods[0].Cost;
			m_Game.Click("UICamera/UIClipping/GuildStore/List/0");
			m_Game.Click(GuildTests.MsgBox + "/BtnLeft");
			m_Game.WaitFor(s => Number(s, "m_ulMoney") == coin - cost && s.Contains("Bought at the guild store."), 10);
			m_Game.Click(GuildTests.MsgBox + "/BtnLeft");
			m_Game.Click("UICamera/UIClipping/GuildStore/BtnReturn");
			GuildTests.Return(m_Game, GuildTests.Info);
		}

		// The rival's member picked on the war list is checked there, with no wait left over the screen, and the war starts
		// in the war's stage (the guild's points set to the seeded rival's make it the match, with its two members).
		[Fact]
		public void TheWarRivalsMemberPickedIsChecked()
		{
			string name = GuildTests.OpenInGuild(m_Game);
			lock (m_Game.Server.Lock)
				m_Game.Server.State.Guilds.Find(g => g.Name == name).Point = m_Game.Server.State.Guilds.Find(g => g.Name == "Dawnguard").Point;
			m_Game.Click(GuildTests.Info + "/BtnWar");
			m_Game.WaitFor(s => s.Contains("WarGuild \"Dawnguard\"") && s.Contains("m_ulName \"Corwin\""), 10);
			m_Game.Click(GuildTests.Info + "/WarList/1/BtnBattle");
			m_Game.WaitFor(s => Regex.IsMatch(s, "m_ulName \"Corwin\"(?:(?!m_ulName)[\\s\\S])*m_usCheck <Icon_Check>") && !s.Contains("Connecting"), 5);
			m_Game.Click(GuildTests.Info + "/BtnWarStart");
			m_Game.WaitFor(s => s.Contains("m_ulStageName \"StageGw00\""), 20);
			m_Game.Click("UICamera/UIClipping/Battle(Clone)/BtnLobby");
			m_Game.WaitFor(s => s.Contains("LobbyEx") && !s.Contains("Battle(Clone)"), 20);
		}

		// The raid screen's refresh asks for the guild again and shows the entries left that the server now holds.
		[Fact]
		public void TheRaidRefreshShowsTheServersEntries()
		{
			string name = GuildTests.OpenInGuild(m_Game);
			m_Game.Click(GuildTests.Info + "/BtnRaidOpen");
			int cnt = Number(m_Game.WaitFor(s => s.Contains("RemainCnt \""), 10), "RemainCnt");
			byte now = (byte)(cnt == 2 ? 1 : 2);
			lock (m_Game.Server.Lock)
				m_Game.Server.State.Guilds.Find(g => g.Name == name).Members.Find(m => m.Name == "Aldric").RaidCnt = now;
			m_Game.Click("UICamera/UIClipping/GuildRaid/BtnRefresh");
			m_Game.WaitFor(s => Number(s, "RemainCnt") == now, 10);
			m_Game.Click("UICamera/UIClipping/GuildRaid/BtnReturn");
			GuildTests.Return(m_Game, GuildTests.Info);
		}

		// Entering the guild raid from its screen spends one of the player's entries and goes to the raid's stage.
		[Fact]
		public void EnteringTheGuildRaidGoesToItsStage()
		{
			string name = GuildTests.OpenInGuild(m_Game);
			m_Game.Click(GuildTests.Info + "/BtnRaidOpen");
			int cnt = Number(m_Game.WaitFor(s => s.Contains("RemainCnt \""), 10), "RemainCnt");
			m_Game.Click("UICamera/UIClipping/GuildRaid/BtnEnter");
			m_Game.WaitFor(s => s.Contains("m_ulStageName \"StageGr00\""), 20);
			lock (m_Game.Server.Lock)
				Assert.Equal(cnt - 1, m_Game.Server.State.Guilds.Find(g => g.Name == name).Members.Find(m => m.Name == "Aldric").RaidCnt);
			m_Game.Click("UICamera/UIClipping/Battle(Clone)/BtnLobby");
			m_Game.WaitFor(s => s.Contains("LobbyEx") && !s.Contains("Battle(Clone)"), 20);
		}
	}
}
