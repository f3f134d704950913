using System.IO;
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
			Assert.Contains("Gold \"1052300\"", screen);
		}

		// The download prompt comes before the string table loads: its button shows the text the patch manager passes.
		[Fact]
		public void DownloadPromptButtonShowsThePatchText()
		{
			Assert.Contains("BtnMiddle\n          Label \"OK\"", m_Game.DownloadPrompt);
		}
	}

	// A game of its own, started once up to the login; the test starts it again with the same data folder and patch
	// server, as a user launches the app a second time.
	public class SecondStartSession : GameSession
	{
		public SecondStartSession() : base(null) { }

		public void Restart()
		{
			Player.Quit();
			Player.Start(Settings);
		}

		public string[] CachedBundles() { return Directory.GetFiles(Path.Combine(Settings.DataFolder, "Caching")); }
	}

	[CollectionDefinition("SecondStart")]
	public class SecondStartCollection : ICollectionFixture<SecondStartSession> { }

	[Collection("SecondStart")]
	public class SecondStartTests
	{
		readonly SecondStartSession m_Game;

		public SecondStartTests(SecondStartSession game) { m_Game = game; }

		// The second start finds the patch's bundles in the cache: from the logos straight to "Touch to start", with no
		// download prompt and no second copy in the cache.
		[Fact]
		public void SecondStartGoesToTouchWithoutDownload()
		{
			m_Game.Restart();
			m_Game.WaitFor(s => s.Contains("CoporateIdentity"), 30);
			m_Game.Click("UICamera/CoporateIdentity(Clone)/Panel/Skip");
			string title = m_Game.WaitFor(s => s.Contains("TouchScreen") || s.Contains("MsgBox"), 60);
			Assert.DoesNotContain("MsgBox", title);
			Assert.Single(m_Game.CachedBundles());
			m_Game.Click("UICamera/UIClipping/Patch(Clone)/TouchScreen");
			m_Game.WaitFor(s => s.Contains("TrayUserInfo"), 60);
		}
	}
}
