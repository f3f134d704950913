using System.Collections.Generic;

//
// BArenaGiftTbl
// 전장 보상 테이블: Resources/Table/BArenaGift.txt (순위 구간 → 보상)
//
public class BArenaGiftTbl
{
	static List<CBArenaGiftData> m_aData = new List<CBArenaGiftData>();

	public static void Load()
	{
		m_aData.Clear();
		List<TblRow> aRow = TblFile.Load("BArenaGift");
		for (int i = 0; i < aRow.Count; ++i)
			m_aData.Add(new CBArenaGiftData(aRow[i]));
	}

	// 순위가 든 구간의 보상
	public static CBArenaGiftData GetDataByRank(int nRank)
	{
		for (int i = 0; i < m_aData.Count; ++i)
		{
			if (nRank >= m_aData[i].nStart_Rank && nRank <= m_aData[i].nEnd_Rank)
				return m_aData[i];
		}
		return null;
	}
}
