//
// CVipData
// VIP 테이블 (VipTbl) 의 등급: 혜택 3 가지 (nKind = eVipBenefitType, nType = eVipContentsType)
//
public class CVipData
{
	public class CBenefit
	{
		public int		nKind;
		public int		nType;
		public float	fValue;
	}

	public int			nGrade;
	public CBenefit[]	aBenefit = new CBenefit[Def.VIP_BENEFIT_SIZE];

	public CVipData(TblRow row)
	{
		nGrade = row.Int("Grade");
		for (int i = 0; i < aBenefit.Length; ++i)
		{
			aBenefit[i] = new CBenefit();
			aBenefit[i].nKind	= row.Int("Kind_" + i);
			aBenefit[i].nType	= row.Int("Type_" + i);
			aBenefit[i].fValue	= row.Float("Value_" + i);
		}
	}
}
