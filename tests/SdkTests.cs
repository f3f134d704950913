using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class SdkTests
	{
		readonly GameSession m_Game;

		public SdkTests(GameSession game) { m_Game = game; }

		// Logout from the options screen goes through the SDK back to the title screen; a new login reaches the lobby.
		[Fact]
		public void LogoutReturnsToTitleAndNewLoginReachesLobby()
		{
			m_Game.Click("UICamera/UIClipping/TrayUserInfo(Clone)/BtnQuickMenu");
			m_Game.Click("UICamera/UIClipping/TrayUserInfo(Clone)/QuickMenu/Option");
			m_Game.WaitFor(s => s.Contains("BtnLogout"), 10);
			m_Game.Click("UICamera/UINormal/Option/BtnLogout");

			string title = m_Game.WaitFor(s => s.Contains("Patch(Clone)/Guest") || s.Contains("  Guest"), 30);
			Assert.DoesNotContain("TrayUserInfo", title);
			m_Game.Click("UICamera/UIClipping/Patch(Clone)/Guest");
			m_Game.WaitFor(s => s.Contains("TouchScreen"), 30);
			m_Game.Click("UICamera/UIClipping/Patch(Clone)/TouchScreen");
			m_Game.WaitFor(s => s.Contains("TrayUserInfo"), 60);
			m_Game.ClosePopups();
			Assert.Contains("Name \"Aldric\"", m_Game.Screen());
		}
	}
}
