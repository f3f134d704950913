using NETWORK.Protocol;

//
// CUnitInfo
// 보유 유닛 (영웅, 펫, 친구 리더, 상대 파티): 서버 데이터, 테이블, 장비
//
public class CUnitInfo
{
	public UNIT_DATA	data;
	public CUnitData	tbl;
	public CItem[]		equip = new CItem[(int)eEquipSlot.CNT];

	public CUnitInfo()
	{
		for (int i = 0; i < equip.Length; ++i)
			equip[i] = new CItem();
		Init();
	}

	public void Init()
	{
		data = new UNIT_DATA(true);
		tbl = null;
		for (int i = 0; i < equip.Length; ++i)
			equip[i].Init();
	}

	public bool IsValid()
	{
		return tbl != null && data != null;
	}

	// 서버 데이터 적용. 테이블에 없는 유닛이면 false. bResetEquip: 장비 비우기
	public bool UpdateData(UNIT_DATA unitData, bool bResetEquip = false)
	{
		data = unitData;
		tbl = unitData != null ? UnitTbl.GetData(unitData.wIdx) : null;

		if (bResetEquip)
		{
			for (int i = 0; i < equip.Length; ++i)
				equip[i].Init();
		}

		return tbl != null;
	}

	// 장비 (슬롯 순서의 아이템) 적용
	public void UpdateEquipData(UNIT_ITEM_DATA itemData)
	{
		for (int i = 0; i < equip.Length && i < itemData.aItem.Length; ++i)
		{
			equip[i].Init();
			if (itemData.aItem[i] == null || itemData.aItem[i].Serial == 0)
				continue;
			equip[i].UpdateItem(itemData.aItem[i], ItemTbl.GetData(itemData.aItem[i].wIdx));
		}
	}

	public void Copy(CUnitInfo unit)
	{
		if (unit == null)
			return;

		data = unit.data;
		tbl = unit.tbl;
		for (int i = 0; i < equip.Length; ++i)
			equip[i].Copy(unit.equip[i]);
	}

	// 등급별 최대 레벨
	public static int GetMaxLevel(eGrade grade)
	{
		switch (grade)
		{
			case eGrade.Normal:	return Def.LV_MAX_NORMAL;
			case eGrade.Magic:	return Def.LV_MAX_MAGIC;
			case eGrade.Rare:	return Def.LV_MAX_RARE;
			case eGrade.Master:	return Def.LV_MAX_MASTER;
			case eGrade.Unique:	return Def.LV_MAX_UNIQUE;
			default:			return Def.LV_MAX_LEGEND;
		}
	}

	// 최대 레벨인가 (전설은 강화 단계마다 2 레벨 더)
	public static bool CheckLvMax(CUnitInfo unit)
	{
		if (unit == null || !unit.IsValid())
			return false;

		int nMax = GetMaxLevel(unit.tbl.grade);
		if (unit.tbl.grade == eGrade.Legend)
			nMax += unit.data.byUpgrade * 2;

		return unit.data.byLevel >= nMax;
	}
}
