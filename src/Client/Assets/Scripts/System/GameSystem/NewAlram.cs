using UnityEngine;

// 새 소식 알림 (배지).
// BattleArena : 마지막 전투 시간(누가 나를 공격했는지)이 내가 전투 기록을 본 시간보다 나중이면 켜진다.
public class NewAlram
{
	public static bool	BattleArena = false;		// 투기장 새 전투 기록 알림

	static long			m_tBattleArenaLastTime = 0;	// 서버가 알려 준 마지막 전투 시간

	static string BattleArenaKey()
	{
		return User.PlayerPrefsID + "_BA_SEEN_TIME";
	}

	// tLastTime : 마지막 전투 시간. 0 이면 전투 기록을 본 것이다 (지금까지의 기록을 본 것으로 저장).
	public static void Update_BattleArenaLastTime(long tLastTime)
	{
		long tSeen;
		long.TryParse(PlayerPrefs.GetString(BattleArenaKey(), "0"), out tSeen);

		if (tLastTime == 0)
		{
			tSeen = m_tBattleArenaLastTime;
			PlayerPrefs.SetString(BattleArenaKey(), tSeen.ToString());
		}
		else
		{
			m_tBattleArenaLastTime = tLastTime;
		}

		BattleArena = m_tBattleArenaLastTime > tSeen;

		CpUI_BattleArena.UpdateUI_Alram();
	}
}
