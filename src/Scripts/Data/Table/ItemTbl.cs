using System.Collections.Generic;

//
// ItemTbl
// 아이템 테이블: Resources/Table/Item.txt
//
public class ItemTbl
{
	static Dictionary<int, CItemData> m_mapData = new Dictionary<int, CItemData>();
	static Dictionary<string, CItemData> m_mapCode = new Dictionary<string, CItemData>();

	public static void LoadAll()
	{
		m_mapData.Clear();
		m_mapCode.Clear();
		List<TblRow> aRow = TblFile.Load("Item");
		for (int i = 0; i < aRow.Count; ++i)
		{
			CItemData data = new CItemData(aRow[i]);
			m_mapData[data.wIdx] = data;
			m_mapCode[data.code] = data;
		}
	}

	public static CItemData GetData(int nIdx)
	{
		CItemData data;
		return m_mapData.TryGetValue(nIdx, out data) ? data : null;
	}

	public static CItemData GetData(string strCode)
	{
		CItemData data;
		return strCode != null && m_mapCode.TryGetValue(strCode, out data) ? data : null;
	}
}
