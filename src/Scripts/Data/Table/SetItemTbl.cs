using System.Collections.Generic;

//
// SetItemTbl
// 세트 아이템 테이블: Resources/Table/SetItem.txt
//
public class SetItemTbl
{
	static Dictionary<string, CSetItemData> m_mapCode = new Dictionary<string, CSetItemData>();

	public static void Load()
	{
		m_mapCode.Clear();
		List<TblRow> aRow = TblFile.Load("SetItem");
		for (int i = 0; i < aRow.Count; ++i)
		{
			CSetItemData data = new CSetItemData(aRow[i]);
			m_mapCode[data.Code] = data;
		}
	}

	public static CSetItemData GetData(string strCode)
	{
		CSetItemData data;
		return strCode != null && m_mapCode.TryGetValue(strCode, out data) ? data : null;
	}
}
