using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using GameServer;
using Player;
using Xunit;
using Xunit.Abstractions;

// One game at a time in this process: the game's systems are static. What a run plays once (the calendar's today
// mark) plays in the first game of the process, so the shared game goes first.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Tests.SharedGameFirst", "Tests")]

namespace Tests
{
	// One run of the game as a user starts it: the game server stand-in on loopback (the login line's 127.0.0.1:10000
	// is ControlData's and the code's; the game and chat lines take free ports), the patch server over cdn/ on a free
	// port, and the player, driven from the title to the lobby.
	// Job tests share it and go back to the lobby when they end.
	public class GameSession : IDisposable
	{
		public readonly GameServerHost Server = new GameServerHost();
		public readonly PlayerHost Player = new PlayerHost();
		readonly HttpListener m_Cdn = new HttpListener();
		readonly string m_Temp = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

		// The checkout: this file's folder's parent (the tests may be built anywhere).
		public static string Root { get { return Path.GetDirectoryName(Here()); } }

		static string Here([CallerFilePath] string path = "") { return Path.GetDirectoryName(path); }

		public GameSession() : this(null)
		{
			ToLobby();
		}

		// A run whose device is signed in to the publisher account `account` (null: the SDK stand-in's), up to the
		// login request.
		protected GameSession(string account) : this(account, true) { }

		// bToLogin false: the run stops at the patch's download prompt (ToDownload).
		protected GameSession(string account, bool bToLogin)
		{
			UnityEngine.Engine.resourcesFolder = Path.Combine(Root, "src", "Assets", "Resources");	// the server reads the tables too
			StartServer();
			Settings = new PlayerSettings { PatchServer = StartCdn(), ResourcesFolder = Path.Combine(Root, "src", "Assets", "Resources"),
				DataFolder = Path.Combine(m_Temp, "data"), Account = account };
			Player.Start(Settings);
			ToDownload();
			if (bToLogin)
				ToLogin();
		}

		// The login line's address is fixed, so runs on one machine take turns: wait while another run holds it.
		void StartServer()
		{
			DateTime end = DateTime.Now.AddMinutes(15);
			while (true)
			{
				try
				{
					Server.Start("127.0.0.1");
					return;
				}
				catch (SocketException) when (DateTime.Now < end)
				{
					Server.Stop();
					Thread.Sleep(1000);
				}
			}
		}

		string StartCdn()
		{
			int port;
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string prefix = "http://127.0.0.1:" + port + "/";
			m_Cdn.Prefixes.Add(prefix);
			StartCdnAgain();
			return prefix;
		}

		// The patch server stops (its port refuses) and starts again on the same port.
		public void StopCdn() { m_Cdn.Stop(); }

		public void StartCdnAgain()
		{
			m_Cdn.Start();
			string root = Path.Combine(Root, "cdn");
			new Thread(() =>
			{
				while (m_Cdn.IsListening)
				{
					HttpListenerContext ctx;
					try { ctx = m_Cdn.GetContext(); } catch (Exception) { return; }
					string file = Path.Combine(root, ctx.Request.Url.AbsolutePath.TrimStart('/'));
					if (File.Exists(file))
					{
						byte[] body = File.ReadAllBytes(file);
						ctx.Response.ContentLength64 = body.Length;
						ctx.Response.OutputStream.Write(body, 0, body.Length);
					}
					else
						ctx.Response.StatusCode = 404;
					ctx.Response.Close();
				}
			}) { IsBackground = true }.Start();
		}

		// The player's settings: the patch server and the data folder a start of this run uses.
		protected PlayerSettings Settings { get; private set; }

		// The screen with the first start's download prompt.
		public string DownloadPrompt { get; private set; }

		// The screen as the lobby was reached, before what opened on top of it was closed.
		public string LoginScreen { get; private set; }

		// The title as a user goes through it (ToDownload, ToLogin): skip the notice and the logo, accept the download, touch,
		// pick the language on a first run; then (ToLobby) wait for the lobby and close what the login opens on top of it: the
		// attendance calendars (closing one may open the next) and the package offers (closing one shows the next).
		void ToDownload()
		{
			WaitFor(s => s.Contains("Skip"), 30);
			Click("UICamera/Notice(Clone)/Panel/Skip");
			WaitFor(s => s.Contains("CoporateIdentity"), 30);
			Click("UICamera/CoporateIdentity(Clone)/Panel/Skip");
			DownloadPrompt = WaitFor(s => s.Contains("BtnMiddle"), 60);
		}

		void ToLogin()
		{
			Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
			WaitFor(s => s.Contains("TouchScreen"), 60);
			Click("UICamera/UIClipping/Patch(Clone)/TouchScreen");
			WaitFor(s => s.Contains("Language"), 10);
			Click("UICamera/UIClipping/Patch(Clone)/Language/Next");
		}

		void ToLobby()
		{
			WaitFor(s => s.Contains("TrayUserInfo"), 60);
			for (int i = 0; i < 50 && !Screen().Contains("EffectToday"); ++i)	// the calendar follows the lobby
				Player.Wait(0.2f);
			LoginScreen = Screen();
			ClosePopups();
		}

		// Closes what a login opens on top of the lobby.
		public void ClosePopups()
		{
			while (Player.Click("UICamera/UINormal/Attendance/Normal/BtnClose") || Player.Click("UICamera/UINormal/Attendance/New/BtnClose")
				|| Player.Click("UICamera/UINormal/Attendance/ComeBack/BtnClose"))
				Player.Wait(1);
			while (Player.Click("UICamera/UIClipping/Package/BtnClose"))
				Player.Wait(0.5f);
		}

		public string Screen() { return Player.Screen(); }

		public void Click(string path) { Assert.True(Player.Click(path), "no active object " + path); }

		// Polls the screen until the condition holds; fails with the last screen after the time.
		public string WaitFor(Func<string, bool> condition, float seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			string screen;
			while (!condition(screen = Screen()))
			{
				Assert.True(DateTime.Now < end, "timed out; the screen:\n" + screen);
				Player.Wait(0.2f);
			}
			return screen;
		}

		public virtual void Dispose()
		{
			Player.Quit();
			Server.Stop();
			m_Cdn.Stop();
			try { Directory.Delete(m_Temp, true); } catch (IOException) { }
		}
	}

	[CollectionDefinition("Game")]
	public class GameCollection : ICollectionFixture<GameSession> { }

	public class SharedGameFirst : ITestCollectionOrderer
	{
		public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
		{
			return collections.OrderBy(c => c.DisplayName == "Game" ? 0 : 1);
		}
	}
}
