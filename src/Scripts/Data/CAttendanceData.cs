//
// CAttendanceData
// 출석 테이블 (AttendanceTbl) 의 하루: 1..28 일반, 29..36 신규, 37..44 복귀, 45..52 이벤트
//
public class CAttendanceData
{
	public int				nDay;
	public string[]			Name;
	public string[]			Desc;
	public string			Icon;
	public eREWARD_TYPE		rewardType;
	public int				nRewardValue;

	public CAttendanceData(TblRow row)
	{
		nDay			= row.Int("Day");
		Name			= row.Lang("Name");
		Desc			= row.Lang("Desc");
		Icon			= row.Str("Icon");
		rewardType		= row.Enum<eREWARD_TYPE>("RewardType");
		nRewardValue	= row.Int("RewardValue");
	}
}
