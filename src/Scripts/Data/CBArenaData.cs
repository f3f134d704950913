//
// CBArenaData
// 전장 등급 테이블 (BArenaTbl) 의 한 줄: 순위 구간의 등급 (nIdx % 22 = eBA_Class)
//
public class CBArenaData
{
	public int			nIdx;
	public string		Code;
	public string[]		Name;
	public string		Icon;
	public int			nType;			// 월드 (SERVER_DATA byWorldID)
	public int			nStart_Rank;
	public int			nEnd_Rank;

	public CBArenaData(TblRow row)
	{
		nIdx		= row.Int("Idx");
		Code		= row.Str("Code");
		Name		= row.Lang("Name");
		Icon		= row.Str("Icon");
		nType		= row.Int("World");
		nStart_Rank	= row.Int("StartRank");
		nEnd_Rank	= row.Int("EndRank");
	}
}
