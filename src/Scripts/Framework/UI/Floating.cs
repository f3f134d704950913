// 퍼블리셔(Fenvirio) 플로팅 메뉴: 로비 화면에서만 보인다.
public class Floating
{
	public static bool m_bShowFloating = false;

	// 매 프레임 (Main.Update)
	public static void Update()
	{
		bool bLobby = SceneMgr.CurScene == eScene.Lobby && UIMgr.CurUIState == eUI.Lobby;

		if (bLobby && m_bShowFloating == false)
			Fenvirio.FenvirioSDK.InGameSP.showFloatingMenu();
		else if (bLobby == false && m_bShowFloating)
			Fenvirio.FenvirioSDK.InGameSP.hideFloatingMenu();
	}
}
