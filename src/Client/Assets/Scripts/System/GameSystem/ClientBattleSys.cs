using UnityEngine;

// 클라이언트 전투 진행 (전투 시간).
public class ClientBattleSys
{
	public static float m_fBattleTime;

	public static void Update()
	{
		if (Stage.m_eState != Stage.eState.Battle)
		{
			m_fBattleTime = 0.0f;
			return;
		}
		m_fBattleTime += Time.deltaTime;
	}
}
