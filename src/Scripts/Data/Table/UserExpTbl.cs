using System.Collections.Generic;

//
// UserExpTbl
// 유저 경험치 테이블 (레벨): Resources/Table/UserExp.txt
//
public class UserExpTbl
{
	static Dictionary<int, CUserExpData> m_mapData = new Dictionary<int, CUserExpData>();

	public static void Load()
	{
		m_mapData.Clear();
		List<TblRow> aRow = TblFile.Load("UserExp");
		for (int i = 0; i < aRow.Count; ++i)
		{
			CUserExpData data = new CUserExpData(aRow[i]);
			m_mapData[data.nLevel] = data;
		}
	}

	public static CUserExpData GetData(int nIdx)
	{
		CUserExpData data;
		return m_mapData.TryGetValue(nIdx, out data) ? data : null;
	}
}
