// Stand-in for com.fenvirio.sdk.FenvirioSDKUnityPlugin$FenvirioMetaps (see FenvirioSDKUnityPlugin.cs): Metaps
// analytics. The analytics service isn't reachable: events are tracked nowhere.
namespace com.fenvirio.sdk
{
	public static partial class FenvirioSDKUnityPlugin
	{
		public static class FenvirioMetaps
		{
			internal static object Call(string member, object[] args)
			{
				switch (member)
				{
					case "trackEvent":
					case "trackPurchase":
					case "trackSpend":
						return null;
				}
				return NoStandIn("$FenvirioMetaps", member);
			}
		}
	}
}
