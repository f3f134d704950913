using System.Collections.Generic;

//
// StageTbl
// 스테이지 테이블: Resources/Table/Stage.txt
//
public class StageTbl
{
	static Dictionary<int, CStageData> m_mapData = new Dictionary<int, CStageData>();
	static Dictionary<string, CStageData> m_mapCode = new Dictionary<string, CStageData>();

	public static void Load()
	{
		m_mapData.Clear();
		m_mapCode.Clear();
		List<TblRow> aRow = TblFile.Load("Stage");
		for (int i = 0; i < aRow.Count; ++i)
		{
			CStageData data = new CStageData(aRow[i]);
			m_mapData[data.wIdx] = data;
			m_mapCode[data.Code] = data;
		}
	}

	public static CStageData GetData(int nIdx)
	{
		CStageData data;
		return m_mapData.TryGetValue(nIdx, out data) ? data : null;
	}

	public static CStageData GetData(string strCode)
	{
		CStageData data;
		return strCode != null && m_mapCode.TryGetValue(strCode, out data) ? data : null;
	}
}
