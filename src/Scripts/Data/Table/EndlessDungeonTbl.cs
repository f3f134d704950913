using System.Collections.Generic;

//
// EndlessDungeonTbl
// 무한 던전 층 테이블: Resources/Table/EndlessDungeon.txt (스테이지 테이블과 같은 열)
//
public class EndlessDungeonTbl
{
	static Dictionary<string, CStageData> m_mapCode = new Dictionary<string, CStageData>();

	public static void Load()
	{
		m_mapCode.Clear();
		List<TblRow> aRow = TblFile.Load("EndlessDungeon");
		for (int i = 0; i < aRow.Count; ++i)
		{
			CStageData data = new CStageData(aRow[i]);
			m_mapCode[data.Code] = data;
		}
	}

	public static CStageData GetData(string strCode)
	{
		CStageData data;
		return strCode != null && m_mapCode.TryGetValue(strCode, out data) ? data : null;
	}
}
