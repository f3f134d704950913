using System.Collections.Generic;

//
// UnitTbl
// 유닛 테이블: Resources/Table/Unit.txt
//
public class UnitTbl
{
	static Dictionary<int, CUnitData> m_mapData = new Dictionary<int, CUnitData>();
	static Dictionary<string, CUnitData> m_mapCode = new Dictionary<string, CUnitData>();

	public static void LoadAll()
	{
		m_mapData.Clear();
		m_mapCode.Clear();
		List<TblRow> aRow = TblFile.Load("Unit");
		for (int i = 0; i < aRow.Count; ++i)
		{
			CUnitData data = new CUnitData(aRow[i]);
			m_mapData[data.wIdx] = data;
			m_mapCode[data.Code] = data;
		}
	}

	public static CUnitData GetData(int nIdx)
	{
		CUnitData data;
		return m_mapData.TryGetValue(nIdx, out data) ? data : null;
	}

	public static CUnitData GetData(string strCode)
	{
		CUnitData data;
		return strCode != null && m_mapCode.TryGetValue(strCode, out data) ? data : null;
	}
}
