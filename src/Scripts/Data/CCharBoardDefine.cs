//
// CCharBoardDefine
// 캐릭터 게시판 상수: 한 번에 받는 글 수, 최대 페이지 수, 마지막 글 표시 (byLast)
//
public enum CCharBoardDefine
{
	eLast_Member = 1,

	eMax_Page = 10,

	eMax_PageCnt = 10,
}
