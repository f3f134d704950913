// Stand-in for com.fenvirio.sdk.FenvirioSDKUnityPlugin$Push (see FenvirioSDKUnityPlugin.cs): push registration.
// Registering gives this device's push token (one per run); the game's push setting is kept.
namespace com.fenvirio.sdk
{
	public static partial class FenvirioSDKUnityPlugin
	{
		public static class Push
		{
			public static readonly string Token = "push." + System.Guid.NewGuid().ToString("N");
			public static bool IsGetPush { get; private set; } = true;

			internal static object Call(string member, object[] args)
			{
				switch (member)
				{
					case "registerGCM":         // (projectNumber)
						Send("onPushSuccess", "{\"pushToken\":" + Quote(Token) + ",\"isGetPush\":\"" + (IsGetPush ? "1" : "0") + "\"}");
						return null;
					case "updateFenvirioPush":  // (pushToken, isGetPush)
						IsGetPush = (bool)args[1];
						return null;
				}
				return NoStandIn("$Push", member);
			}
		}
	}
}
