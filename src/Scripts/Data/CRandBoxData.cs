using System.Collections.Generic;

//
// CRandBoxData
// 랜덤 박스 테이블 (RandBoxTbl) 의 박스: 나올 수 있는 보상
//
public class CRandBoxData
{
	public class CReward
	{
		public eRewardType	rewardType;
		public string		Code;
		public int			nCnt;
		public int			nRate;
	}

	public string		Code;
	public CReward[]	aReward;

	// 같은 Code 의 줄이 차례로 aReward 가 된다
	public CRandBoxData(string strCode, List<TblRow> aRow)
	{
		Code = strCode;
		aReward = new CReward[aRow.Count];
		for (int i = 0; i < aRow.Count; ++i)
		{
			aReward[i] = new CReward();
			aReward[i].rewardType	= aRow[i].Enum<eRewardType>("RewardType");
			aReward[i].Code			= aRow[i].Str("RewardCode");
			aReward[i].nCnt			= aRow[i].Int("Cnt");
			aReward[i].nRate		= aRow[i].Int("Rate");
		}
	}
}
