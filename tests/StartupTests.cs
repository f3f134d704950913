using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class StartupTests
	{
		readonly GameSession m_Game;

		public StartupTests(GameSession game) { m_Game = game; }

		// The game starts from the player and reaches the lobby; the tray shows the server's account.
		[Fact]
		public void StartReachesLobbyWithTheAccountOnTheTray()
		{
			string screen = m_Game.LoginScreen;		// as the lobby was reached: later tests change the money
			Assert.Contains("LobbyEx", screen);
			Assert.Contains("Name \"Aldric\"", screen);
			Assert.Contains("Gold \"1056300\"", screen);		// the seeded 1052300 and the day's attendance (day 4: 4000)
		}
	}
}
