using System.Collections.Generic;

//
// AttendanceTbl
// 출석 테이블 (날: 1..52): Resources/Table/Attendance.txt
//
public class AttendanceTbl
{
	static Dictionary<int, CAttendanceData> m_mapData = new Dictionary<int, CAttendanceData>();

	public static void Load()
	{
		m_mapData.Clear();
		List<TblRow> aRow = TblFile.Load("Attendance");
		for (int i = 0; i < aRow.Count; ++i)
		{
			CAttendanceData data = new CAttendanceData(aRow[i]);
			m_mapData[data.nDay] = data;
		}
	}

	public static CAttendanceData GetData(int nIdx)
	{
		CAttendanceData data;
		return m_mapData.TryGetValue(nIdx, out data) ? data : null;
	}
}
