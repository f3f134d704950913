//
// Defines
// 유저 데이터 크기
//
public class Defines
{
	public const int MAX_STEP				= 10;						// 지역의 스테이지 수 (AreaTbl StageCode)
	public const int MAX_QUEST				= 30;						// 퀘스트 정보 (QUESTINFO aQuest) 수
	public const int MAX_PIECE_INVEN		= (int)eInven.Piece;
	public const int MAX_SOULSTONE_INVEN	= (int)eInven.SoulStone;
}
