using UnityEngine;
using System.Collections.Generic;
using GooglePlayGames;

// 퍼블리셔(Fenvirio) 로그인 상태와 구글 플레이 게임 서비스(업적, 리더보드, 퀘스트).
public class Publisher
{
	public static string Fenvirio_SessionToken = string.Empty;
	public static string UserType = string.Empty;

	public static bool m_bConvertAccount = false;	// 계정 전환 중
	public static bool m_bFenvirioLogin = false;	// Fenvirio 로그인 성공
	public static bool m_bFirstLogin = false;		// 첫 로그인 처리(배너) 끝
	public static bool m_bFullBaner = false;		// 전면 배너를 띄워야 함
	public static bool m_bQuestLock = false;		// 구글플레이 퀘스트 중복 수신 방지

	// 서버가 준 구글플레이 퀘스트
	public static List<string> m_lstQuestPID = new List<string>();

	public static void Init()
	{
		Fenvirio_SessionToken = string.Empty;
		UserType = string.Empty;
		m_bConvertAccount = false;
		m_bFenvirioLogin = false;
		m_bFirstLogin = false;
		m_bFullBaner = false;
		m_bQuestLock = false;
		m_lstQuestPID.Clear();
	}

	// 로비에서 언어가 바뀌면 보이고 있는 플로팅 메뉴를 새 언어로 다시 띄운다.
	public static void changeLanguage()
	{
		if (Floating.m_bShowFloating == false)
			return;

		Fenvirio.FenvirioSDK.InGameSP.hideFloatingMenu();
		Fenvirio.FenvirioSDK.InGameSP.showFloatingMenu();
	}

	static bool IsGoogleLogin()
	{
		return Application.platform == RuntimePlatform.Android && PlayGamesPlatform.Instance.IsAuthenticated();
	}

	public static void ShowAchievements()
	{
		if (IsGoogleLogin())
			PlayGamesPlatform.Instance.ShowAchievementsUI();
	}

	public static void ShowLeaderboards()
	{
		if (IsGoogleLogin())
			PlayGamesPlatform.Instance.ShowLeaderboardUI();
	}

	public static void ShowQuests()
	{
		if (IsGoogleLogin())
			PlayGamesPlatform.Instance.Quests.ShowAllQuestsUI((result, quest, milestone) => { });
	}

	public static void ReceiveGoogleQuestData(string strQuestPID)
	{
		if (string.IsNullOrEmpty(strQuestPID) || m_lstQuestPID.Contains(strQuestPID))
			return;

		m_lstQuestPID.Add(strQuestPID);
	}

	public static void PostringScoreLeaderboard(string strLeaderboardID, int nScore)
	{
		if (IsGoogleLogin())
			PlayGamesPlatform.Instance.ReportScore(nScore, strLeaderboardID, (bool success) => { CpDebug.Log("ReportScore " + strLeaderboardID + " " + success); });
	}

	public static void RevealingAchievement(string strAchievementID, float fProgress)
	{
		if (IsGoogleLogin())
			PlayGamesPlatform.Instance.ReportProgress(strAchievementID, fProgress, (bool success) => { CpDebug.Log("ReportProgress " + strAchievementID + " " + success); });
	}
}
