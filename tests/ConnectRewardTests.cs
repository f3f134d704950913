using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class ConnectRewardTests
	{
		const string TRAY = "UICamera/UIClipping/TrayUserInfo(Clone)/ConnectReward";
		const string MSG_OK = "UICamera/UITop/MsgBox/Box/BtnMiddle";
		readonly GameSession m_Game;

		public ConnectRewardTests(GameSession game) { m_Game = game; }

		// The tray's connect reward: a take is granted (the item popup; the server keeps the item and the take), the tray
		// then counts the hour down, and a second take within the hour is answered not yet, the popup showing the time left.
		[Fact]
		public void ATakeIsGrantedAndASecondWithinTheHourShowsTheTimeLeft()
		{
			int nItems, nTakes;
			lock (m_Game.Server.Lock)
			{
				nItems = m_Game.Server.State.Accounts[0].Items.Count;
				nTakes = m_Game.Server.State.Accounts[0].ConnectRewardCnt;
			}

			m_Game.Click(TRAY);
			Assert.Contains("You received Ring x1.", m_Game.WaitFor(s => s.Contains("You received"), 10));
			lock (m_Game.Server.Lock)
			{
				Assert.Equal(nItems + 1, m_Game.Server.State.Accounts[0].Items.Count);
				Assert.Equal(nTakes + 1, m_Game.Server.State.Accounts[0].ConnectRewardCnt);
			}
			m_Game.Click(MSG_OK);
			m_Game.WaitFor(s => !s.Contains("You received"), 10);

			string left = Left(m_Game.Screen());
			m_Game.Player.Wait(3);		// the client's clock counts whole seconds from the login's server time
			Assert.True(string.CompareOrdinal(Left(m_Game.Screen()), left) < 0, left + " then " + Left(m_Game.Screen()));
			m_Game.Click(TRAY);
			Assert.Contains("min", m_Game.WaitFor(s => s.Contains("until the next reward"), 10));
			lock (m_Game.Server.Lock)
				Assert.Equal(nItems + 1, m_Game.Server.State.Accounts[0].Items.Count);
			m_Game.Click(MSG_OK);
			m_Game.WaitFor(s => !s.Contains("until the next reward"), 10);
		}

		// The tray's time left to the next reward (hh:mm:ss).
		static string Left(string screen)
		{
			Match m = Regex.Match(screen, @"ConnectReward\n *Label ""(\d\d:\d\d:\d\d)""");
			Assert.True(m.Success, screen);
			return m.Groups[1].Value;
		}
	}
}
