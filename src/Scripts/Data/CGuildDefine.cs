//
// CGuildDefine
// 길드 게시판 상수: 한 번에 받는 글 수
//
public enum CGuildDefine
{
	eMax_Page = 10,
}
