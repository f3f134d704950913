using NETWORK.Protocol;

//
// CQuest
// 유저의 퀘스트 하나: 서버 데이터와 테이블
//
public class CQuest
{
	public QUEST_DATA	m_Data = new QUEST_DATA();
	public CQuestData	m_Tbl;
}
