// Stand-in for the game server's attendance (not the real server): the day's first login advances the normal calendar's
// count (days 1..28 of the Attendance table, then 1 again) and grants that day's reward before the user data goes out,
// with the state that shows the calendar (eAttendance.LOBBY_SHOW); later logins the same day find it already taken (0).
// An ITEM day gives its RewardValue in gold (the table's Icon_Gold days), a UNIT day the unit of the day's icon.
using System;

namespace GameServer
{
	public static class AttendanceServer
	{
		const int NORMAL_DAYS = 28;

		public static void Attend(ServerState state, Account a)
		{
			long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			if (a.AttendanceDay == now / 86400)
			{
				a.AttendanceState = 0;
				return;
			}
			a.AttendanceDay = now / 86400;
			a.AttendanceState = (byte)eAttendance.LOBBY_SHOW;
			a.AttendanceCnt = (byte)(a.AttendanceCnt % NORMAL_DAYS + 1);

			TblRow row = TblFile.Load("Attendance").Find(r => r.Int("Day") == a.AttendanceCnt);
			if (row == null)
				return;
			CAttendanceData day = new CAttendanceData(row);
			if (day.rewardType == eREWARD_TYPE.ITEM)
			{
				a.Gold += day.nRewardValue;
				return;
			}
			TblRow unit = TblFile.Load("Unit").Find(r => r.Str("Icon") == day.Icon);
			for (int i = 0; unit != null && i < day.nRewardValue; ++i)
				a.Units.Add(new Unit { Serial = state.NewSerial(), Idx = (ushort)unit.Int("Idx"), Date = now });
		}
	}
}
