//
// CStageData
// 스테이지 테이블 (StageTbl) 의 한 줄
//
public class CStageData
{
	public ushort		wIdx;
	public string		Code;
	public string		ResCode;			// 씬 이름 (없으면 기본 전투 씬)
	public eStageType	StageType;
	public int			nStepCnt;			// 진행 단계 수
	public int			nCostType;			// 입장 비용 종류
	public int			nCostSP;			// 입장 비용
	public eStageClearType	nClearProc;		// 클리어 조건
	public float		fClearProc;			// 클리어 조건 값
	public int[]		aEventRate;			// 이벤트 조건 (-1: 없음)

	public CStageData(TblRow row)
	{
		wIdx		= (ushort)row.Int("Idx");
		Code		= row.Str("Code");
		ResCode		= row.Str("Res");
		StageType	= row.Enum<eStageType>("Type");
		nStepCnt	= row.Int("StepCnt");
		nCostType	= row.Int("CostType");
		nCostSP		= row.Int("CostSP");
		nClearProc	= row.Enum<eStageClearType>("ClearProc");
		fClearProc	= row.Float("ClearValue");
		aEventRate	= new int[3];
		for (int i = 0; i < aEventRate.Length; ++i)
			aEventRate[i] = row.Has("Event_" + i) ? row.Int("Event_" + i) : -1;
	}
}
