// Stand-in for com.fenvirio.sdk.FenvirioSDKUnityPlugin$Core (see FenvirioSDKUnityPlugin.cs): SDK set-up.
// It keeps the settings the game gives it; permissions are granted.
namespace com.fenvirio.sdk
{
	public static partial class FenvirioSDKUnityPlugin
	{
		public static class Core
		{
			public static int GameId { get; private set; }
			public static string Language { get; private set; } = "";
			public static string UserKey { get; private set; } = "";
			public static string UserId { get; private set; } = "";

			internal static object Call(string member, object[] args)
			{
				switch (member)
				{
					case "initCore":        // (activity, gameId, orientation, language, platformId, marketId, publishId)
						GameId = (int)args[1];
						Language = (string)args[3];
						return null;
					case "setDebug":
					case "setLive":
						return null;
					case "setLanguage":
						Language = (string)args[0];
						return null;
					case "setUserInfo":     // (userKey, userId, worldCode, serverCode, charKey)
						UserKey = (string)args[0];
						UserId = (string)args[1];
						return null;
					case "requestPermissions":  // (requestCode, permissions, description, descriptionButton)
						Send("onRequestPermissionsResult", args[0] + "|true");
						return null;
				}
				return NoStandIn("$Core", member);
			}
		}
	}
}
