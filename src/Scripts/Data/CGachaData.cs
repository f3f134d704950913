using System.Collections.Generic;

//
// CGachaData
// 뽑기 테이블 (GachaTbl) 의 뽑기: 차례로 쓰는 랜덤 박스 (RandBoxTbl)
//
public class CGachaData
{
	public class CGacha
	{
		public string	Code;		// RandBoxTbl
		public int		nRate;
	}

	public string	Code;
	public CGacha[]	aGacha;

	// 같은 Code 의 줄이 차례로 aGacha 가 된다
	public CGachaData(string strCode, List<TblRow> aRow)
	{
		Code = strCode;
		aGacha = new CGacha[aRow.Count];
		for (int i = 0; i < aRow.Count; ++i)
		{
			aGacha[i] = new CGacha();
			aGacha[i].Code	= aRow[i].Str("RandBox");
			aGacha[i].nRate	= aRow[i].Int("Rate");
		}
	}
}
