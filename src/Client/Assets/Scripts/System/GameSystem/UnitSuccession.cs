using NETWORK.Protocol;

// 유닛/펫 Succession : 기준 유닛과 재료 유닛 선택, 결과 처리.
public class UnitSuccession
{
	public static eUnitDataType	m_eUnit = eUnitDataType.Unit;
	public static long			m_lBaseUnit;
	public static long			m_MaterialUnit;
	public static long			m_PrevSerial;

	public static void RecvUnitSuccesionRes(ref SUCCESSION_UNIT_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;

		UNIT_DATA data = new UNIT_DATA(recv.BaseUnit);
		CUnitInfo unit = m_eUnit == eUnitDataType.Pet ? User.GetPet(data.Serial) : User.GetUnit(data.Serial);
		if (unit != null)
			unit.UpdateData(data, false);
		if (m_eUnit == eUnitDataType.Pet) User.RemovePet(recv.MatUnit); else User.RemoveUnit(recv.MatUnit);
		User.data.nMoney = recv.nMoney;

		m_PrevSerial = m_MaterialUnit;
		m_MaterialUnit = 0;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}
}
