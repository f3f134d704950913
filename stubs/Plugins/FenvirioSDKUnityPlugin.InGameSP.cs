// Stand-in for com.fenvirio.sdk.FenvirioSDKUnityPlugin$InGameSP (see FenvirioSDKUnityPlugin.cs): the SDK's in-game
// views. No web content is reachable: the agreement, banners and web views close at once with nothing shown,
// there is no floating menu, and the exit popup's user confirms the exit.
namespace com.fenvirio.sdk
{
	public static partial class FenvirioSDKUnityPlugin
	{
		public static class InGameSP
		{
			static bool s_bFullBannerOpen;

			internal static object Call(string member, object[] args)
			{
				switch (member)
				{
					case "showAgreement":
						Send("onAgreementClosed", null);
						return null;
					case "showFullBanner":      // (bannerType)
						s_bFullBannerOpen = true;
						Send("closeFullBannerNothing", (string)args[0]);
						UnityEngine.Engine.RunOnMainThread(() => s_bFullBannerOpen = false);    // closed with the answer
						return null;
					case "closeFullBanner":     // true: no banner was open, so nothing was closed
						if (!s_bFullBannerOpen) return true;
						s_bFullBannerOpen = false;
						return false;
					case "showNoticeWebView":
						Send("onWebViewClosed", null);
						return null;
					case "requestFloatingMenuInfo":
						Send("onFloatingFailure", null);
						return null;
					case "showFloatingMenu":
					case "hideFloatingMenu":
						return null;
					case "requestExitPopupInfo":
						return null;
					case "showExitPopup":
						Send("exitApplication", null);
						return null;
				}
				return NoStandIn("$InGameSP", member);
			}
		}
	}
}
