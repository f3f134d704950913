using System.Collections.Generic;

//
// MileageTbl
// 마일리지 테이블 (단계): Resources/Table/Mileage.txt
//
public class MileageTbl
{
	static Dictionary<int, CMileageData> m_mapData = new Dictionary<int, CMileageData>();

	public static void Load()
	{
		m_mapData.Clear();
		List<TblRow> aRow = TblFile.Load("Mileage");
		for (int i = 0; i < aRow.Count; ++i)
		{
			CMileageData data = new CMileageData(aRow[i]);
			m_mapData[data.wIdx] = data;
		}
	}

	public static CMileageData GetData(int nIdx)
	{
		CMileageData data;
		return m_mapData.TryGetValue(nIdx, out data) ? data : null;
	}
}
