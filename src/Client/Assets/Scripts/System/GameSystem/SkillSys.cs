// 스킬 설명 문자열.
public class SkillSys
{
	// 스킬 설명 : 스킬 문자열 테이블(S_KW) 의 "<스킬 코드>_DESC", 레벨이 있으면(nLevel > 0) 그 아래에 레벨.
	// unit : 스킬을 가진 유닛 (없으면 null)
	public static string GetSkillDescription(CUnitInfo unit, CSkillData tbl, int nLevel)
	{
		if (tbl == null)
			return string.Empty;

		string str = S_KW.Get(tbl.code + "_DESC");
		if (nLevel > 0)
			str += "\n" + string.Format(KW.Get("STR_SKILL_LEVEL"), nLevel);
		return str;
	}
}
