using System.Collections.Generic;

//
// QuestTbl
// 퀘스트 테이블: Resources/Table/Quest.txt (종류, 단계 → 퀘스트). 이벤트 퀘스트 (QuestType 17) 는 m_aEventQuest 에도.
//
public class QuestTbl
{
	public static List<CQuestData> m_aEventQuest = new List<CQuestData>();

	static Dictionary<int, CQuestData> m_mapData = new Dictionary<int, CQuestData>();

	const eQuestType EVENT_QUEST = (eQuestType)17;

	public static void Load()
	{
		m_mapData.Clear();
		m_aEventQuest.Clear();
		List<TblRow> aRow = TblFile.Load("Quest");
		for (int i = 0; i < aRow.Count; ++i)
		{
			CQuestData data = new CQuestData(aRow[i]);
			m_mapData[Key(data.nType, data.nStep)] = data;
			if (data.eType == EVENT_QUEST)
				m_aEventQuest.Add(data);
		}
	}

	public static CQuestData GetData(byte byType, byte byStep)
	{
		CQuestData data;
		return m_mapData.TryGetValue(Key(byType, byStep), out data) ? data : null;
	}

	static int Key(int nType, int nStep)
	{
		return (nType << 8) | nStep;
	}
}
