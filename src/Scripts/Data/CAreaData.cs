//
// CAreaData
// 지역 테이블 (AreaTbl) 의 한 줄: 지역 코드와 스테이지 코드 (Defines.MAX_STEP)
//
public class CAreaData
{
	public string	Code;
	public string[]	StageCode;

	public CAreaData(TblRow row)
	{
		Code		= row.Str("Code");
		StageCode	= row.Strs("Stage", Defines.MAX_STEP);
	}
}
