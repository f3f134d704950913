using NETWORK;
using NETWORK.Protocol;

// 레이드 일정 / 보상 상태 (User.aRaid) 수신 후 레이드 정보 화면(CpUI_BattleInfo) 갱신.
public class Raid
{
	public static void RecvRaidSchedule(ref RAID_INFO_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;

		if (CpUI_BattleInfo.IsShow())
		{
			CpUI_BattleInfo.UpdateUI_MyRaidRewardInfo();
			CpUI_BattleInfo.ApplyTimeAndTimeText();
		}
	}
}
