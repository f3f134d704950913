//
// CSlangData
// 금칙어 테이블 (SlangTbl) 의 한 줄: 아이디 금칙어와 언어별 채팅 금칙어 (정규식)
//
public class CSlangData
{
	public string	strID;
	public string[]	strWord;

	public CSlangData(TblRow row)
	{
		strID	= row.Str("ID");
		strWord	= row.Lang("Word");
	}
}
