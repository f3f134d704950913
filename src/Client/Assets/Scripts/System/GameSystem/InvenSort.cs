using System;

// 인벤토리 정렬 (유닛/아이템) 과 장비 추천 비교.
public class InvenSort
{
	public static eSortUnit	m_Sort_Unit = eSortUnit.Grade;
	public static eHighLow	m_Sort_Unit_HighLow = eHighLow.High;
	public static eSortItem	m_Sort_Item = eSortItem.Date;
	public static eHighLow	m_Sort_Item_HighLow = eHighLow.High;

	public static void Init()
	{
		m_Sort_Unit = eSortUnit.Grade;
		m_Sort_Unit_HighLow = eHighLow.High;
		m_Sort_Item = eSortItem.Date;
		m_Sort_Item_HighLow = eHighLow.High;
	}

	public static void Sort(eInven type)
	{
		if (type == eInven.eUnit)
		{
			User.SortUnit(Sort_Unit);
			User.SortPet(Sort_Unit);
		}
		else
			User.SortItem(Sort_Item);
	}

	static int Order(int nCompare, eHighLow highLow)
	{
		return highLow == eHighLow.High ? -nCompare : nCompare;
	}

	// 빈 슬롯은 항상 뒤로
	static int Sort_Unit(CUnitInfo a, CUnitInfo b)
	{
		bool bA = a != null && a.IsValid(), bB = b != null && b.IsValid();
		if (bA != bB) return bA ? -1 : 1;
		if (!bA) return 0;

		int n = 0;
		switch (m_Sort_Unit)
		{
			case eSortUnit.Grade: n = a.tbl.grade.CompareTo(b.tbl.grade); if (n == 0) n = a.data.byLevel.CompareTo(b.data.byLevel); break;
			case eSortUnit.Level: n = a.data.byLevel.CompareTo(b.data.byLevel); break;
			case eSortUnit.Date:  n = a.data.Serial.CompareTo(b.data.Serial); break;
			case eSortUnit.Atk:   n = CUnit.Calc_Power(a).CompareTo(CUnit.Calc_Power(b)); break;
		}
		return Order(n, m_Sort_Unit_HighLow);
	}

	static int Sort_Item(CItem a, CItem b)
	{
		bool bA = a != null && a.IsValid(), bB = b != null && b.IsValid();
		if (bA != bB) return bA ? -1 : 1;
		if (!bA) return 0;
		int n = m_Sort_Item == eSortItem.Date ? a.m_Data.Serial.CompareTo(b.m_Data.Serial) : a.m_Tbl.nGrade.CompareTo(b.m_Tbl.nGrade);
		return Order(n, m_Sort_Item_HighLow);
	}

	#region 장비 추천 (좋은 것이 앞 : -1)

	static int Best(CItem a, CItem b, eContEff eff, Func<CItem, float> extra)
	{
		bool bA = a != null && a.IsValid(), bB = b != null && b.IsValid();
		if (bA != bB) return bA ? -1 : 1;
		if (!bA) return 0;
		float fA = User.GetBestItemOptValue(eff, a, true) + (extra != null ? extra(a) : 0.0f);
		float fB = User.GetBestItemOptValue(eff, b, true) + (extra != null ? extra(b) : 0.0f);
		return -fA.CompareTo(fB);
	}

	static float Gold(CItem item) { return User.GetBestItemOptValue(eContEff.GainGold, item, false); }
	static float ItemDrop(CItem item) { return User.GetBestItemOptValue(eContEff.GainItem, item, false); }
	static float Exp(CItem item) { return User.GetBestItemOptValue(eContEff.GainUnitExp, item, false); }

	public static int Sort_Item_BestWeapon_Std(CItem a, CItem b)		{ return Best(a, b, eContEff.AD, null); }
	public static int Sort_Item_BestArmor_Std(CItem a, CItem b)			{ return Best(a, b, eContEff.ADDef, null); }
	public static int Sort_Item_BestNecklace_Std(CItem a, CItem b)		{ return Best(a, b, eContEff.Health_Max, null); }
	public static int Sort_Item_BestRing_Std(CItem a, CItem b)			{ return Best(a, b, eContEff.CriticalRate, null); }
	public static int Sort_Item_BestWeapon_Gold(CItem a, CItem b)		{ return Best(a, b, eContEff.AD, Gold); }
	public static int Sort_Item_BestArmor_Gold(CItem a, CItem b)		{ return Best(a, b, eContEff.ADDef, Gold); }
	public static int Sort_Item_BestNecklace_Gold(CItem a, CItem b)		{ return Best(a, b, eContEff.Health_Max, Gold); }
	public static int Sort_Item_BestRing_Gold(CItem a, CItem b)			{ return Best(a, b, eContEff.CriticalRate, Gold); }
	public static int Sort_Item_BestWeapon_Item(CItem a, CItem b)		{ return Best(a, b, eContEff.AD, ItemDrop); }
	public static int Sort_Item_BestArmor_Item(CItem a, CItem b)		{ return Best(a, b, eContEff.ADDef, ItemDrop); }
	public static int Sort_Item_BestNecklace_Item(CItem a, CItem b)		{ return Best(a, b, eContEff.Health_Max, ItemDrop); }
	public static int Sort_Item_BestRing_Item(CItem a, CItem b)			{ return Best(a, b, eContEff.CriticalRate, ItemDrop); }
	public static int Sort_Item_BestWeapon_Exp(CItem a, CItem b)		{ return Best(a, b, eContEff.AD, Exp); }
	public static int Sort_Item_BestArmor_Exp(CItem a, CItem b)			{ return Best(a, b, eContEff.ADDef, Exp); }
	public static int Sort_Item_BestNecklace_Exp(CItem a, CItem b)		{ return Best(a, b, eContEff.Health_Max, Exp); }
	public static int Sort_Item_BestRing_Exp(CItem a, CItem b)			{ return Best(a, b, eContEff.CriticalRate, Exp); }

	#endregion
}
