using System.Collections.Generic;

//
// RandBoxTbl
// 랜덤 박스 테이블: Resources/Table/RandBox.txt (같은 Code 의 줄이 한 데이터)
//
public class RandBoxTbl
{
	static Dictionary<string, CRandBoxData> m_mapCode = new Dictionary<string, CRandBoxData>();

	public static void Load()
	{
		m_mapCode.Clear();
		foreach (KeyValuePair<string, List<TblRow>> pair in TblFile.LoadByCode("RandBox"))
			m_mapCode[pair.Key] = new CRandBoxData(pair.Key, pair.Value);
	}

	public static CRandBoxData GetData(string strCode)
	{
		CRandBoxData data;
		return strCode != null && m_mapCode.TryGetValue(strCode, out data) ? data : null;
	}
}
