using NETWORK.Protocol;

// 유닛 정보(스킬 레벨업).
public class UnitProfile
{
	public static CUnitInfo m_UnitInfo;

	public static void Init()
	{
		m_UnitInfo = null;
	}

	public static void RecvUnitSkillLvUp(ref UNIT_SKILL_LV_UP_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;

		UNIT_DATA data = new UNIT_DATA(recv.Unit);
		CUnitInfo unit = User.GetUnit(data.Serial);
		if (unit == null)
			unit = User.GetPet(data.Serial);
		if (unit != null)
			unit.UpdateData(data, false);
		m_UnitInfo = unit;
		User.data.nMoney = recv.nMoney;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}
}
