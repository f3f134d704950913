using NETWORK.Protocol;

// 유닛/펫 강화 결과 처리.
public class UnitUpgrade
{
	public enum eUpGradeUnit
	{
		Unit,
		Pet,
	}

	public static eUpGradeUnit	m_eUpGradeUnit = eUpGradeUnit.Unit;
	public static long			m_lBaseUnit;
	public static bool			m_bUpgrade;		// 강화 연출중

	static void Apply(ref UPGRADE_UNIT_RES_S_TO_C recv, bool bPet)
	{
		m_bUpgrade = false;
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;

		UNIT_DATA data = new UNIT_DATA(recv.BaseUnit);
		CUnitInfo unit = bPet ? User.GetPet(data.Serial) : User.GetUnit(data.Serial);
		if (unit != null)
			unit.UpdateData(data, false);
		if (bPet) User.RemovePet(recv.MatUnit); else User.RemoveUnit(recv.MatUnit);
		User.data.nMoney = recv.nMoney;
		m_bUpgrade = true;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		CpUI_UnitUpgrade.ShowResult(true);
	}

	public static void RecvUpgradeUnit(ref UPGRADE_UNIT_RES_S_TO_C recv)
	{
		Apply(ref recv, false);
	}

	public static void RecvUpgradePet(ref UPGRADE_UNIT_RES_S_TO_C recv)
	{
		Apply(ref recv, true);
	}
}
