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
			Assert.Contains("Gold \"1056300\"", screen);		// the seeded 1052300 and the day's attendance (day 4: 4000)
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

	// A run that stops at the patch's download prompt (the title before the download).
	public class TitleSession : GameSession
	{
		public const string UI = "UICamera/UIClipping/Patch(Clone)/";

		public TitleSession() : base(null, false) { }
	}

	[CollectionDefinition("PatchRetry")]
	public class PatchRetryCollection : ICollectionFixture<TitleSession> { }

	[Collection("PatchRetry")]
	public class PatchRetryTests
	{
		readonly TitleSession m_Game;

		public PatchRetryTests(TitleSession game) { m_Game = game; }

		// The patch server stops before the download: the download fails and offers its retry; the retry, tapped before
		// the server is back, checks the patch again, and the failed version check is tried again until the server is
		// back; then it offers the download and it completes to "Touch to start".
		[Fact]
		public void FailedDownloadRetriesOnceThePatchServerIsBack()
		{
			m_Game.StopCdn();
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
			m_Game.WaitFor(s => s.Contains("Retry"), 30);
			Assert.DoesNotContain("TouchScreen", m_Game.Screen());

			m_Game.Click(TitleSession.UI + "PatchOK/Retry");
			m_Game.Player.Wait(3);
			Assert.DoesNotContain("BtnMiddle", m_Game.Screen());

			m_Game.StartCdnAgain();
			Assert.DoesNotContain("Retry", m_Game.WaitFor(s => s.Contains("BtnMiddle"), 30));
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
			m_Game.WaitFor(s => s.Contains("TouchScreen"), 30);
		}
	}

	[CollectionDefinition("Language")]
	public class LanguageCollection : ICollectionFixture<TitleSession> { }

	[Collection("Language")]
	public class LanguageTests
	{
		const string UI = TitleSession.UI + "Language/";
		readonly TitleSession m_Game;

		public LanguageTests(TitleSession game) { m_Game = game; }

		// First run's language picker: the current language (the system's, English) opens the list, an entry picks its
		// language (the picker's texts follow it) and closes the list; the current language opens it again, the pick first.
		[Fact]
		public void LanguageListPicksTheEntrysLanguageAndOpensAgain()
		{
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
			m_Game.WaitFor(s => s.Contains("TouchScreen"), 60);
			m_Game.Click(TitleSession.UI + "TouchScreen");
			Assert.Contains("Title \"Language\"", m_Game.WaitFor(s => s.Contains("NowLanguage"), 10));

			m_Game.Click(UI + "NowLanguage");
			string screen = m_Game.WaitFor(s => s.Contains(" 12 <"), 10);
			Assert.Contains("1 <Img_language_FR>", screen);
			Assert.DoesNotContain("Next", screen);

			m_Game.Click(UI + "List/1");
			screen = m_Game.WaitFor(s => !s.Contains(" 12 <"), 10);
			Assert.Contains("Title \"Langage\"", screen);
			Assert.Contains("Label \"Suivant\"", screen);
			Assert.Contains("NowLanguage <Img_language_FR>", screen);

			m_Game.Player.Wait(0.5f);		// a button takes a second tap after 0.3 s
			m_Game.Click(UI + "NowLanguage");
			Assert.Contains(" 0 <Img_language_FR>", m_Game.WaitFor(s => s.Contains(" 12 <"), 10));
		}
	}
}
