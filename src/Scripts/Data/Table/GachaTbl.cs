using System.Collections.Generic;

//
// GachaTbl
// 뽑기 테이블: Resources/Table/Gacha.txt (같은 Code 의 줄이 한 데이터)
//
public class GachaTbl
{
	static Dictionary<string, CGachaData> m_mapCode = new Dictionary<string, CGachaData>();

	public static void Load()
	{
		m_mapCode.Clear();
		foreach (KeyValuePair<string, List<TblRow>> pair in TblFile.LoadByCode("Gacha"))
			m_mapCode[pair.Key] = new CGachaData(pair.Key, pair.Value);
	}

	public static CGachaData GetData(string strCode)
	{
		CGachaData data;
		return strCode != null && m_mapCode.TryGetValue(strCode, out data) ? data : null;
	}
}
