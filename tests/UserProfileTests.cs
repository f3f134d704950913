using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class UserProfileTests
	{
		readonly GameSession m_Game;

		public UserProfileTests(GameSession game) { m_Game = game; }

		// The tray's name opens the profile with the account's name; its close button goes back.
		[Fact]
		public void TheTraysNameOpensTheProfile()
		{
			m_Game.Click("UICamera/UIClipping/TrayUserInfo(Clone)/Name");
			m_Game.WaitFor(s => s.Contains("UserProfile(Clone)\n      Name \"Aldric\""), 10);
			m_Game.Click("UICamera/UIClipping/UserProfile(Clone)/BtnClose");
			m_Game.WaitFor(s => !s.Contains("UserProfile"), 10);
		}
	}
}
