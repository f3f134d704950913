using Xunit;
using Auth = com.fenvirio.sdk.FenvirioSDKUnityPlugin.Auth;

namespace Tests
{
	[Collection("Game")]
	public class SdkTests
	{
		readonly GameSession m_Game;

		public SdkTests(GameSession game) { m_Game = game; }

		// Logout from the options screen goes through the SDK back to the title screen; a new login reaches the lobby, the
		// day's attendance already taken (no calendar, the count as it was).
		[Fact]
		public void LogoutReturnsToTitleAndNewLoginReachesLobby()
		{
			int nCnt;
			lock (m_Game.Server.Lock)
				nCnt = m_Game.Server.State.Accounts[0].AttendanceCnt;
			m_Game.Click("UICamera/UIClipping/TrayUserInfo(Clone)/BtnQuickMenu");
			m_Game.Click("UICamera/UIClipping/TrayUserInfo(Clone)/QuickMenu/Option");
			m_Game.WaitFor(s => s.Contains("BtnLogout"), 10);
			m_Game.Click("UICamera/UINormal/Option/BtnLogout");

			string lobby = LogInAgainFromTitle();
			Assert.Contains("Name \"Aldric\"", lobby);
			Assert.DoesNotContain("Patch(Clone)", lobby);		// the title closed with the lobby's opening
			lock (m_Game.Server.Lock)
				Assert.Equal(nCnt, m_Game.Server.State.Accounts[0].AttendanceCnt);
		}

		// The title after a logout: no tray; the guest login and a touch reach the lobby again. The lobby's screen.
		string LogInAgainFromTitle()
		{
			string title = m_Game.WaitFor(s => s.Contains("Patch(Clone)/Guest") || s.Contains("  Guest"), 30);
			Assert.DoesNotContain("TrayUserInfo", title);
			m_Game.Click("UICamera/UIClipping/Patch(Clone)/Guest");
			m_Game.WaitFor(s => s.Contains("TouchScreen"), 30);
			m_Game.Click("UICamera/UIClipping/Patch(Clone)/TouchScreen");
			m_Game.WaitFor(s => s.Contains("TrayUserInfo"), 60);
			m_Game.Player.Wait(3);		// the calendar follows the lobby when it shows
			Assert.DoesNotContain("EffectToday", m_Game.Screen());
			m_Game.ClosePopups();
			return m_Game.Screen();
		}

		// The account change in the SDK's view (from the options screen) tells the game server the new user type; the
		// box's OK takes the player back to the title to log in again.
		[Fact]
		public void AccountChangeIsRecordedOnServerAndLogsInAgain()
		{
			m_Game.Click("UICamera/UIClipping/TrayUserInfo(Clone)/BtnQuickMenu");
			m_Game.Click("UICamera/UIClipping/TrayUserInfo(Clone)/QuickMenu/Option");
			m_Game.WaitFor(s => s.Contains("BtnModifyInfo"), 10);
			m_Game.Click("UICamera/UINormal/Option/BtnModifyInfo");

			m_Game.WaitFor(s => s.Contains("Your account was changed"), 10);
			lock (m_Game.Server.Lock)
				Assert.Equal(Auth.UserType, m_Game.Server.State.Accounts[0].UserType);
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
			LogInAgainFromTitle();
		}
	}

	// A game of its own: the back key in the lobby asks the SDK's exit popup, whose user confirms, and the game ends.
	public class ExitSession : GameSession { }

	[CollectionDefinition("Exit")]
	public class ExitCollection : ICollectionFixture<ExitSession> { }

	[Collection("Exit")]
	public class ExitTests
	{
		readonly ExitSession m_Game;

		public ExitTests(ExitSession game) { m_Game = game; }

		[Fact]
		public void BackKeyInLobbyEndsTheGame()
		{
			m_Game.Player.Key(UnityEngine.KeyCode.Escape);
			m_Game.Player.Wait(5);
			Assert.False(m_Game.Player.IsRunning);
		}
	}
}
