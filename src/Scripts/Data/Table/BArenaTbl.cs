using System.Collections.Generic;

//
// BArenaTbl
// 전장 등급 테이블: Resources/Table/BArena.txt (줄 순서로 읽는다)
//
public class BArenaTbl
{
	static List<CBArenaData> m_aData = new List<CBArenaData>();

	public static void Load()
	{
		m_aData.Clear();
		List<TblRow> aRow = TblFile.Load("BArena");
		for (int i = 0; i < aRow.Count; ++i)
			m_aData.Add(new CBArenaData(aRow[i]));
	}

	public static int GetCount()
	{
		return m_aData.Count;
	}

	public static CBArenaData GetData(int nIndex)
	{
		return nIndex >= 0 && nIndex < m_aData.Count ? m_aData[nIndex] : null;
	}
}
