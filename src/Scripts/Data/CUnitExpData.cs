//
// CUnitExpData
// 유닛 경험치 테이블 (UnitExpTbl) 의 레벨: 등급별 필요한 누적 경험치
//
public class CUnitExpData
{
	public int		nLevel;
	public int[]	aNeedTotalExp;

	public CUnitExpData(TblRow row)
	{
		nLevel			= row.Int("Level");
		aNeedTotalExp	= row.Ints("NeedTotalExp", (int)eGrade.CNT);
	}
}
