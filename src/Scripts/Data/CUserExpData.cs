//
// CUserExpData
// 유저 경험치 테이블 (UserExpTbl) 의 레벨: 필요한 누적 경험치와 그 레벨의 최대 SP, AP, 친구 수
//
public class CUserExpData
{
	public int nLevel;
	public int nNeedTotalExp;
	public int nSp;
	public int nAp;
	public int nFriend;

	public CUserExpData(TblRow row)
	{
		nLevel			= row.Int("Level");
		nNeedTotalExp	= row.Int("NeedTotalExp");
		nSp				= row.Int("Sp");
		nAp				= row.Int("Ap");
		nFriend			= row.Int("Friend");
	}
}
