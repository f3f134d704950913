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

		// The tray's connect reward: a take is granted (the item popup; the server keeps the item and the take), and a
		// second take within the hour is answered not yet, the popup showing the time left.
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

			m_Game.Player.Wait(3);		// the client's clock counts whole seconds from the login's server time
			m_Game.Click(TRAY);
			Assert.Contains("min", m_Game.WaitFor(s => s.Contains("until the next reward"), 10));
			lock (m_Game.Server.Lock)
				Assert.Equal(nItems + 1, m_Game.Server.State.Accounts[0].Items.Count);
			m_Game.Click(MSG_OK);
			m_Game.WaitFor(s => !s.Contains("until the next reward"), 10);
		}
	}
}
