using System.Collections.Generic;

//
// EvolutionDataTbl
// 진화/각성 테이블: Resources/Table/EvolutionData.txt (같은 Code 의 줄이 한 데이터)
//
public class EvolutionDataTbl
{
	static Dictionary<string, CEvolutionData> m_mapCode = new Dictionary<string, CEvolutionData>();

	public static void Load()
	{
		m_mapCode.Clear();
		foreach (KeyValuePair<string, List<TblRow>> pair in TblFile.LoadByCode("EvolutionData"))
			m_mapCode[pair.Key] = new CEvolutionData(pair.Key, pair.Value);
	}

	public static CEvolutionData GetData(string strCode)
	{
		CEvolutionData data;
		return strCode != null && m_mapCode.TryGetValue(strCode, out data) ? data : null;
	}
}
