using System.Text.RegularExpressions;
using GameServer;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class AttendanceTests
	{
		readonly GameSession m_Game;

		public AttendanceTests(GameSession game) { m_Game = game; }

		// From the start: the server's account says to show the calendar, and it opens after login with today's slot the
		// one the server's count names: the days before it checked (masked), today's not yet, the today mark on.
		[Fact]
		public void CalendarOpensAtLoginWithTodayTheServersCount()
		{
			int nCnt;
			lock (m_Game.Server.Lock)
				nCnt = m_Game.Server.State.Accounts[0].AttendanceCnt;
			string screen = m_Game.LoginScreen;
			Assert.Contains("EffectToday", screen);
			for (int i = 0; i < nCnt; ++i)
				Assert.Equal(i < nCnt - 1, Slot(screen, i).Contains("Mask <"));
		}

		// The day's first login advances the count and grants that day's reward (a gold day after the seeded count) before
		// the user data goes out: the lobby's tray shows the seeded gold and the day's.
		[Fact]
		public void FirstLoginOfTheDayGrantsTheDaysReward()
		{
			Account seed = ServerState.Load(GameServerHost.DefaultDataFile).Accounts[0];
			CAttendanceData day = new CAttendanceData(TblFile.Load("Attendance").Find(r => r.Int("Day") == seed.AttendanceCnt + 1));
			Assert.Equal(eREWARD_TYPE.ITEM, day.rewardType);
			Assert.Contains("Gold \"" + (seed.Gold + day.nRewardValue) + "\"", m_Game.LoginScreen);
			lock (m_Game.Server.Lock)
				Assert.Equal(seed.AttendanceCnt + 1, m_Game.Server.State.Accounts[0].AttendanceCnt);
		}

		// The lines of the normal calendar's slot i (the Grid's child named i).
		static string Slot(string screen, int i)
		{
			Match m = Regex.Match(screen, @"\n( *)Normal\n(?:\1 .*\n)*?( +)Grid\n(?:\2 .*\n)*?( +)" + i + @"\n((?:\3 .*\n)*)");
			Assert.True(m.Success, "no slot " + i + " in:\n" + screen);
			return m.Groups[4].Value;
		}
	}
}
