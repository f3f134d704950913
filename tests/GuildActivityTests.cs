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
	}
}
