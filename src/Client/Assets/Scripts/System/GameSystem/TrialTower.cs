using System.Collections.Generic;
using NETWORK.Protocol;

// 시련의 탑 : 층 선택, 모드(조건) 선택, 입장 파티.
public class TrialTower
{
	public static int			m_nFloor;			// 선택한 층
	public static int			m_nMode;			// 0: 보통 1: 어려움
	public static long			m_tTrialTime;		// 다음 초기화 시각 (realtimeSinceStartup 기준)
	public static List<long>	m_lUsedUnit = new List<long>();	// 오늘 이미 출전한 유닛

	public static void TrialTowerUp()		{ ++m_nFloor; }
	public static void TrialTowerDown()		{ if (m_nFloor > 0) --m_nFloor; }
	public static void SelectFloor(int nValue)	{ m_nFloor = nValue; }
	public static void ModeSelect(int nValue)	{ m_nMode = nValue; }

	public static void Enter_Party_TrialTower()
	{
		Stage.m_Stage = new CStage();
		Stage.m_Stage.tbl = StageTbl.GetData(string.Format("StageTT{0:D2}", m_nFloor));
		if (Stage.m_Stage.tbl != null)
			Stage.m_Stage.code = Stage.m_Stage.tbl.Code;
		Party.m_eParty = eParty.Normal;
		Party.m_TempParty.Copy(User.aParty[(int)eParty.Normal]);
		Party.m_CpUI_Party = CpUI_PartyEx.Show(true, CpUI_PartyEx.eState.EnterTrialTower);
	}

	// 입장 조건 문구
	public static string TrialConditionString()
	{
		return KW.Get("STR_Trial_Condition" + m_nMode.ToString("D2"));
	}

	// 오늘 출전하지 않은 유닛만 입장 가능
	public static bool TrialEnterCheck(long lSerial)
	{
		return m_lUsedUnit.Contains(lSerial) == false;
	}
}
