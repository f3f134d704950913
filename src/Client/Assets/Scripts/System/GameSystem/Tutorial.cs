using NETWORK;
using NETWORK.Protocol;

// 튜토리얼 진행. 완료 여부는 User.data 의 비트 플래그 (0: eTutorial_0, 1: eTutorial_1).
public class Tutorial
{
	public static bool	m_bStoryTutorial;		// 스토리(첫 스테이지) 튜토리얼 진행중
	public static bool	m_bIng;					// 진행중인 튜토리얼 단계가 있다
	public static byte	m_byCurType;			// 0: eTutorial_0 1: eTutorial_1
	public static int	m_nCurStep = -1;
	public static int	m_nFrostLand = -1;

	public static void Init()
	{
		m_bStoryTutorial = false;
		m_bIng = false;
		m_byCurType = 0;
		m_nCurStep = -1;
		m_nFrostLand = -1;
	}

	static bool Check(byte byType, int nStep)
	{
		ulong flag = byType == 0 ? User.data.lTutorial_0 : User.data.lTutorial_1;
		return (flag & (1UL << nStep)) != 0;
	}

	public static bool CheckTutorial(eTutorial_0 e)
	{
		return Check(0, (int)e);
	}

	public static bool CheckTutorial(eTutorial_1 e)
	{
		return Check(1, (int)e);
	}

	public static bool IsTutorialIng(eTutorial_0 e)
	{
		return m_bIng && m_byCurType == 0 && m_nCurStep == (int)e;
	}

	public static bool IsTutorialIng(eTutorial_1 e)
	{
		return m_bIng && m_byCurType == 1 && m_nCurStep == (int)e;
	}

	static void Start(byte byType, int nStep)
	{
		if (Check(byType, nStep))
			return;
		m_bIng = true;
		m_byCurType = byType;
		m_nCurStep = nStep;
	}

	public static void StartTutorial(eTutorial_0 e)
	{
		Start(0, (int)e);
	}

	public static void StartTutorial(eTutorial_1 e)
	{
		Start(1, (int)e);
	}

	// 진행중 단계 완료 -> 서버 기록
	public static void ProcTutorial()
	{
		if (m_bIng == false)
			return;

		TUTORIAL_REQ_C_TO_S send = new TUTORIAL_REQ_C_TO_S(true);
		send.byType = m_byCurType;
		send.byStep = (byte)m_nCurStep;
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.TUTORIAL_REQ, send);
		m_bIng = false;
	}

	// 이벤트(보상창 등) 뒤 이어지는 튜토리얼
	public static void Check_EventAfterTutorial()
	{
		ProcTutorial();
	}

	// 결과창 버튼 뒤 이어지는 튜토리얼
	public static void EnterAfterTutorial()
	{
		if (m_bStoryTutorial && CheckTutorial(eTutorial_0.Enter_Stage_0_0) == false)
			StartTutorial(eTutorial_0.Enter_Stage_0_0);
	}

	// 설원 지역 튜토리얼 (nValue: 단계)
	public static void FrostLandTutorial(int nValue)
	{
		m_nFrostLand = nValue;
		if (nValue >= 0 && nValue <= (int)eTutorial_1.Move_World_3 - (int)eTutorial_1.Move_World_0)
			StartTutorial((eTutorial_1)((int)eTutorial_1.Move_World_0 + nValue));
	}

	// 스토리 튜토리얼 : 첫 스테이지 입장
	public static void TutorialStoryStart()
	{
		m_bStoryTutorial = true;
		if (User.aArea == null || User.aArea.Count == 0 || User.aArea[0].aStage.Count == 0)
		{
			m_bStoryTutorial = false;
			SceneMgr.ChangeScene(eScene.Lobby, eUI.Lobby, false);
			return;
		}

		User.CurArea = User.aArea[0];
		Stage.m_Stage = User.CurArea.aStage[0];
		Party.m_nCurrentStageIndex = 0;
		Party.m_eParty = eParty.Normal;
		StartTutorial(eTutorial_0.Enter_Stage_0_0);
		Stage.SendEnterStage(true);
	}

	// 스토리 튜토리얼 끝 확인 (매 프레임)
	public static void TutorialStoryUpdate()
	{
		if (m_bStoryTutorial == false)
			return;
		if (CheckTutorial(eTutorial_0.Enter_Stage_0_0))
			m_bStoryTutorial = false;
	}

	static void SetFlag(byte byType, ulong lFlag)
	{
		if (byType == 0)
			User.data.lTutorial_0 = lFlag;
		else
			User.data.lTutorial_1 = lFlag;
	}

	public static void RecvTutorial(ref TUTORIAL_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		SetFlag(recv.byType, recv.lTutorial);
	}

	public static void RecvTutorial_IgnoreQuater(ref TUTORIAL_IGNORE_QUATER_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		SetFlag(recv.byType, recv.lTutorial);
	}

	// 진화 결과 : 진화 튜토리얼 단계 완료
	public static void RecvEvolutionUnit(ref EVOLUTION_UNIT_RES_S_TO_C recv)
	{
		ProcTutorial();
	}
}
