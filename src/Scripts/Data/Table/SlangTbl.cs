using System.Collections.Generic;

//
// SlangTbl
// 금칙어 테이블: Resources/Table/Slang.txt (줄 순서로 읽는다)
//
public class SlangTbl
{
	public static int nCount = 0;

	static List<CSlangData> m_aData = new List<CSlangData>();

	public static void Load()
	{
		m_aData.Clear();
		List<TblRow> aRow = TblFile.Load("Slang");
		for (int i = 0; i < aRow.Count; ++i)
			m_aData.Add(new CSlangData(aRow[i]));
		nCount = m_aData.Count;
	}

	public static CSlangData GetData(ushort wIdx)
	{
		return wIdx < m_aData.Count ? m_aData[wIdx] : null;
	}
}
