using System.Collections.Generic;

//
// SkillTbl
// 스킬 테이블: Resources/Table/Skill.txt
//
public class SkillTbl
{
	static Dictionary<string, CSkillData> m_mapCode = new Dictionary<string, CSkillData>();

	public static void LoadAll()
	{
		m_mapCode.Clear();
		List<TblRow> aRow = TblFile.Load("Skill");
		for (int i = 0; i < aRow.Count; ++i)
		{
			CSkillData data = new CSkillData(aRow[i]);
			m_mapCode[data.code] = data;
		}
	}

	public static CSkillData GetData(string strCode)
	{
		CSkillData data;
		return strCode != null && m_mapCode.TryGetValue(strCode, out data) ? data : null;
	}
}
