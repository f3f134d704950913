// Stand-in for com.fenvirio.sdk.FenvirioSDKUnityPlugin$Auth (see FenvirioSDKUnityPlugin.cs): the publisher's login.
// The device is signed in to one account, Account (the player's settings name it): auth init succeeds, auto-login
// and the login views log it in with a session token that names it. After logout, auto-login fails until a login
// view signs in again. The account conversion makes the guest login a member login (onReboot).
namespace com.fenvirio.sdk
{
	public static partial class FenvirioSDKUnityPlugin
	{
		public static class Auth
		{
			public static string Account = "tester";
			public static int UserType = 1;

			public static bool SignedIn = true;     // the device holds a login for Account

			// The session token the SDK hands out for an account (the game server stand-in reads the account from it).
			public static string SessionTokenOf(string account) { return "session:" + account; }

			internal static object Call(string member, object[] args)
			{
				switch (member)
				{
					case "initAuth":
						Send("onInitAuthSuccess", "YES,NO");        // a user who played here, not a verified member: auto-login
						return null;
					case "checkAutoLogin":
						if (SignedIn) SendLogin("onLoginSuccess");
						else Send("onFailure", "-1");
						return null;
					case "showLoginView":
					case "showGuestLoginView":
						SignedIn = true;
						SendLogin("onLoginSuccess");
						return null;
					case "showConvertMember":      // the user turns the device's guest login into a member login
						UserType = 2;
						SendLogin("onReboot");
						return null;
					case "logout":
						SignedIn = false;
						Send("onLogoutSuccess", null);
						return null;
				}
				return NoStandIn("$Auth", member);
			}

			static void SendLogin(string callback)
			{
				string token = SessionTokenOf(Account);
				Send(callback, "{\"sessionToken\":" + Quote(token) + ",\"extendToken\":" + Quote(token) + ",\"userType\":" + UserType + "}");
			}
		}
	}
}
