using System.Collections.Generic;

//
// UnitExpTbl
// 유닛 경험치 테이블 (레벨): Resources/Table/UnitExp.txt
//
public class UnitExpTbl
{
	static Dictionary<int, CUnitExpData> m_mapData = new Dictionary<int, CUnitExpData>();

	public static void Load()
	{
		m_mapData.Clear();
		List<TblRow> aRow = TblFile.Load("UnitExp");
		for (int i = 0; i < aRow.Count; ++i)
		{
			CUnitExpData data = new CUnitExpData(aRow[i]);
			m_mapData[data.nLevel] = data;
		}
	}

	public static CUnitExpData GetData(int nIdx)
	{
		CUnitExpData data;
		return m_mapData.TryGetValue(nIdx, out data) ? data : null;
	}
}
