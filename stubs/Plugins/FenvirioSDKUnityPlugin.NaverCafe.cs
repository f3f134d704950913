// Stand-in for com.fenvirio.sdk.FenvirioSDKUnityPlugin$NaverCafe (see FenvirioSDKUnityPlugin.cs): the Naver Cafe
// community view. Its web content isn't reachable: the cafe shows and closes at once.
namespace com.fenvirio.sdk
{
	public static partial class FenvirioSDKUnityPlugin
	{
		public static class NaverCafe
		{
			internal static object Call(string member, object[] args)
			{
				switch (member)
				{
					case "openNaverCafeHome":
						Send("showedNaverCafe", null);
						Send("closedNaverCafe", null);
						return null;
				}
				return NoStandIn("$NaverCafe", member);
			}
		}
	}
}
