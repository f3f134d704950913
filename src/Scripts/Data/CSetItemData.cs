//
// CSetItemData
// 세트 아이템 테이블 (SetItemTbl) 의 한 줄: 세트 수 2..5 에서 차례로 더해지는 효과
//
public class CSetItemData
{
	public string			Code;
	public CONT_EFFECT[]	EffData = new CONT_EFFECT[Def.SET_ITEM_OPTION_COUNT];

	public CSetItemData(TblRow row)
	{
		Code = row.Str("Code");
		for (int i = 0; i < EffData.Length; ++i)
		{
			EffData[i].Init();
			EffData[i].eEffect		= row.Enum<eContEff>("Eff_" + i);
			EffData[i].fAddValue	= row.Float("Add_" + i);
			EffData[i].fMultiValue	= row.Float("Mul_" + i);
		}
	}
}
