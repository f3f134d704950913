/// <summary>
/// SDK -> game callbacks: FenvirioSDKEventListener receives the plugin's messages, parses them and calls these on
/// the listener set by FenvirioSDK.setListener (the game's FenvirioSDKListener).
/// </summary>
public interface FenvirioSDKInterface
{
	void onUnityPause(string result);
	void onRequestPermissionsResult(int requestCode, bool permissionGranted);

	void onAuthInitSuccess(bool guest, bool fenvirio);
	void onInitAuthFailed();
	void onLoginSuccess(string sessionToken, string extendToken, int userType);
	void onReboot(string sessionToken, string extendToken, int userType);
	void onLogoutSuccess();
	void onFailure(string resultCode);

	void onAgreementClosed();
	void onWebViewClosed();
	void onMoveInGame(string promotionLink);
	void onFloatingSuccess();
	void onFloatingFailure();
	void closeFullBannerUser(string bannerType);
	void closeFullBannerNothing(string bannerType);
	void exitApplication();
	void onExitPopupDismissed();

	void onPaySuccess(string payInfo);
	void onPayFailed(string error);
	void onProductInfoResult(string productInfo);

	void onPushSuccess(string pushToken, bool isGetPush);
	void onPushFailed(int nResult);
	void onPushReceived(string data);

	void showedNaverCafe();
	void closedNaverCafe();
	void joinedNaverCafeMember();
	void postedArticleAtMenu(int menuId);
	void postedCommentAtArticle(int articleId);
}
