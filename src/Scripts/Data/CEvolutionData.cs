//
// CEvolutionData
// 진화/각성 테이블 (EvolutionDataTbl) 의 규칙: 결과 유닛마다 필요한 재료
//
public class CEvolutionData
{
	public class CMaterialItem
	{
		public string	code;
		public int		nCnt;
	}

	public class CMaterial
	{
		public string			unit;			// 재료 유닛 코드
		public int				nGold;
		public CMaterialItem[]	aItem = new CMaterialItem[Def.EV_MATERIAL_ITEM_CNT];
	}

	public class CInfo
	{
		public string		resultUnit;			// 결과 유닛 코드
		public CMaterial	material = new CMaterial();
	}

	public string	code;
	public CInfo[]	aInfo;

	// 같은 Code 의 줄이 차례로 aInfo 가 된다
	public CEvolutionData(string strCode, System.Collections.Generic.List<TblRow> aRow)
	{
		code = strCode;
		aInfo = new CInfo[aRow.Count];
		for (int i = 0; i < aRow.Count; ++i)
		{
			CInfo info = new CInfo();
			info.resultUnit			= aRow[i].Str("Result");
			info.material.unit		= aRow[i].Str("MatUnit");
			info.material.nGold		= aRow[i].Int("Gold");
			for (int j = 0; j < info.material.aItem.Length; ++j)
			{
				info.material.aItem[j] = new CMaterialItem();
				info.material.aItem[j].code = aRow[i].Str("Item_" + j);
				info.material.aItem[j].nCnt = aRow[i].Int("Cnt_" + j);
			}
			aInfo[i] = info;
		}
	}
}
