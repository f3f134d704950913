using System.Collections.Generic;

//
// StoreTbl
// 상점 테이블: Resources/Table/Store.txt
//
public class StoreTbl
{
	public static Dictionary<int, CStoreData> m_mapData = new Dictionary<int, CStoreData>();
	static Dictionary<string, CStoreData> m_mapCode = new Dictionary<string, CStoreData>();

	public static void Load()
	{
		m_mapData.Clear();
		m_mapCode.Clear();
		List<TblRow> aRow = TblFile.Load("Store");
		for (int i = 0; i < aRow.Count; ++i)
		{
			CStoreData data = new CStoreData(aRow[i]);
			m_mapData[data.nIdx] = data;
			m_mapCode[data.Code] = data;
		}
	}

	public static CStoreData GetData(int nIdx)
	{
		CStoreData data;
		return m_mapData.TryGetValue(nIdx, out data) ? data : null;
	}

	public static CStoreData GetData(string strCode)
	{
		CStoreData data;
		return strCode != null && m_mapCode.TryGetValue(strCode, out data) ? data : null;
	}
}
