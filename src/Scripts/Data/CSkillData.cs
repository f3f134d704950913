//
// CSkillData
// 스킬 테이블 (SkillTbl) 의 한 줄
//
public class CSkillData
{
	public string	code;
	public string[]	aName;
	public string	icon;

	public CSkillData(TblRow row)
	{
		code	= row.Str("Code");
		aName	= row.Lang("Name");
		icon	= row.Str("Icon");
	}
}
