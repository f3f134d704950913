using System.Linq;
using NETWORK.Protocol;
using Xunit;
using Auth = com.fenvirio.sdk.FenvirioSDKUnityPlugin.Auth;

namespace Tests
{
	// A game run on a device signed in to a publisher account the server doesn't know: the login is refused and the
	// create-account screen is up.
	public class NewAccountSession : GameSession
	{
		public const string ACCOUNT = "newcomer";
		static string s_strOldAccount;

		public NewAccountSession() : base(Keep(ACCOUNT)) { }

		static string Keep(string account) { s_strOldAccount = Auth.Account; return account; }

		public override void Dispose()
		{
			base.Dispose();
			Auth.Account = s_strOldAccount;
		}
	}

	[CollectionDefinition("NewAccount")]
	public class NewAccountCollection : ICollectionFixture<NewAccountSession> { }

	[Collection("NewAccount")]
	public class NewAccountTests
	{
		const string NICK = UI + "/CreateAccountFenvirio/NickName";
		const string UI = "UICamera/UIClipping/LogIn(Clone)/scale";
		readonly NewAccountSession m_Game;

		public NewAccountTests(NewAccountSession game) { m_Game = game; }

		int Regists()
		{
			lock (m_Game.Server.Login.Received)
				return m_Game.Server.Login.Received.Count(r => r == (MSGT.LOGIN, LOGIN_MSG.REGIST_REQ));
		}

		// The unknown account is offered the create-account screen; an empty name is refused there and sends nothing;
		// the name typed is sent with REGIST_REQ and the new account's data loads.
		[Fact]
		public void UnknownAccountCreatesOneWithTheNameTyped()
		{
			string screen = m_Game.WaitFor(s => s.Contains("CreateAccountFenvirio"), 60);
			Assert.Contains("Title \"Choose your nickname\"", screen);

			m_Game.Click(UI + "/CreateAccountFenvirio/OK");
			Assert.Contains("Please check the nickname", m_Game.WaitFor(s => s.Contains("MsgBox"), 10));
			Assert.Equal(0, Regists());
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
			m_Game.WaitFor(s => !s.Contains("MsgBox"), 10);

			m_Game.Player.Type(NICK, "Newbie");
			m_Game.Click(UI + "/CreateAccountFenvirio/OK");
			m_Game.WaitFor(s => !s.Contains("CreateAccountFenvirio"), 10);
			Assert.Equal(1, Regists());
			lock (m_Game.Server.Lock)
				Assert.Equal(NewAccountSession.ACCOUNT, m_Game.Server.State.FindByName("Newbie").Fenvirio);
			m_Game.Player.Wait(5);
			lock (m_Game.Server.Game.Received)
				Assert.Contains((MSGT.USER, USER_MSG.NOTEINFO_REQ), m_Game.Server.Game.Received);
		}
	}
}
