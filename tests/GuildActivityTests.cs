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
