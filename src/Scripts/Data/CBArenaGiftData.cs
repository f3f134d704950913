//
// CBArenaGiftData
// 전장 보상 테이블 (BArenaGiftTbl) 의 한 줄: 순위 구간의 일일 보상과 시즌 보상
//
public class CBArenaGiftData
{
	public int			nStart_Rank;
	public int			nEnd_Rank;
	public string		RewardCode;
	public eRewardType	RewardType;
	public int			nValue;
	public string		strSeasonRewardCode;

	public CBArenaGiftData(TblRow row)
	{
		nStart_Rank			= row.Int("StartRank");
		nEnd_Rank			= row.Int("EndRank");
		RewardCode			= row.Str("RewardCode");
		RewardType			= row.Enum<eRewardType>("RewardType");
		nValue				= row.Int("Value");
		strSeasonRewardCode	= row.Str("SeasonReward");
	}
}
