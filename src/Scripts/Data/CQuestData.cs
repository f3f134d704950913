//
// CQuestData
// 퀘스트 테이블 (QuestTbl) 의 한 줄: 종류 (nType) 의 단계 (nStep)
//
public class CQuestData
{
	public int			nType;					// QUEST_DATA byType
	public int			nStep;					// QUEST_DATA byStep
	public eQuestType	eType;					// User.QuestInfo 목록
	public int			nType_lv;				// 단계 수 (넘으면 완료)
	public int			nType_Slot;				// 스토리: 종류 / 이벤트: eQuest 슬롯 (-1: 없음)
	public int			nTargetValue;			// 목표 수
	public string[]		aTip;
	public string		strEventQuestIcon;
	public string		strEventQuestTime;		// KW 키
	public string		strEventQuestBanner;

	public CQuestData(TblRow row)
	{
		nType				= row.Int("Type");
		nStep				= row.Int("Step");
		eType				= row.Enum<eQuestType>("QuestType");
		nType_lv			= row.Int("TypeLv");
		nType_Slot			= row.Str("Slot").Length > 0 ? row.Int("Slot") : -1;
		nTargetValue		= row.Int("Target");
		aTip				= row.Lang("Tip");
		strEventQuestIcon	= row.Str("EventIcon");
		strEventQuestTime	= row.Str("EventTime");
		strEventQuestBanner	= row.Str("EventBanner");
	}
}
