using NETWORK.Protocol;

// 유닛/펫 인챈트 결과 처리.
public class UnitEnchant
{
	public static eUnitDataType	m_eUnit = eUnitDataType.Unit;
	public static long			m_lBaseUnit;

	public static void RecvUnitEnchantRes(ref UNIT_ENCHANT_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;

		UNIT_DATA data = new UNIT_DATA(recv.BaseUnit);
		CUnitInfo unit = m_eUnit == eUnitDataType.Pet ? User.GetPet(data.Serial) : User.GetUnit(data.Serial);
		if (unit != null)
			unit.UpdateData(data, false);
		User.data.nMoney = recv.nMoney;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}
}
