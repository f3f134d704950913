//
// Area (party slot set per kind of stage)
//
public enum eArea
{
	Area = 0,

	SubQuest,

	Tutorial,

	DailyWantedStage,

	HardMode,

	CNT
}

//
// Attendance (USER_DATA.byAttendanceState)
//
public enum eAttendance
{
	LOBBY_SHOW = 1,
}

//
// AttendanceType
//
public enum eAttendanceType
{
	eAT_NORMAL = 0,

	eAT_NEW,

	eAT_COMEBACK,

	eAT_EVENT,

	eAT_CNT
}

//
// Attribute
//
public enum eAttribute
{
	Fire = 0,

	Water,

	Tree,

	Earth,

	Iron,

	Balance,
}
