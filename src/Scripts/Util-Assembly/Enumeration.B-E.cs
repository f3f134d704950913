//
// BattleArena class (1 .. 22, the BArenaTbl row index is the class - 1)
//
public enum eBA_Class
{
	GRADE_GRAND = 1,

	GRADE_CHALLENGER_1,

	GRADE_CHALLENGER_2,

	GRADE_CHALLENGER_3,

	GRADE_MASTER_1,

	GRADE_MASTER_2,

	GRADE_MASTER_3,

	GRADE_DIA_1,

	GRADE_DIA_2,

	GRADE_DIA_3,

	GRADE_PLATINUM_1,

	GRADE_PLATINUM_2,

	GRADE_PLATINUM_3,

	GRADE_GOLD_1,

	GRADE_GOLD_2,

	GRADE_GOLD_3,

	GRADE_SILVER_1,

	GRADE_SILVER_2,

	GRADE_SILVER_3,

	GRADE_BRONZE_1,

	GRADE_BRONZE_2,

	GRADE_BRONZE_3,

	CNT
}

//
// CHANNEL_TYPE
//
public enum eCHANNEL_TYPE
{
	CHAT = 2,		// = LINE.CHAT (Net.m_Net index)
}

//
// CrewAbility
//
public enum eCrewAbility
{
	HIT_MAX = 0,
}

//
// EventCode (period goods slots: User.m_aPeriodTime, indexed by ePeriodIndex)
//
public enum eEventCode
{
	CNT = ePeriodIndex.CNT
}
