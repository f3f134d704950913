using System.Collections.Generic;

//
// VipTbl
// VIP 테이블 (등급): Resources/Table/Vip.txt
//
public class VipTbl
{
	static Dictionary<int, CVipData> m_mapData = new Dictionary<int, CVipData>();

	public static void Load()
	{
		m_mapData.Clear();
		List<TblRow> aRow = TblFile.Load("Vip");
		for (int i = 0; i < aRow.Count; ++i)
		{
			CVipData data = new CVipData(aRow[i]);
			m_mapData[data.nGrade] = data;
		}
	}

	public static CVipData GetData(int nIdx)
	{
		CVipData data;
		return m_mapData.TryGetValue(nIdx, out data) ? data : null;
	}
}
