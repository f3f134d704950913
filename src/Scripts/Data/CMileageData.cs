//
// CMileageData
// 마일리지 테이블 (MileageTbl) 의 단계: 필요한 마일리지와 선물
//
public class CMileageData
{
	public class CGiftItem
	{
		public string	Code;		// ItemTbl
		public int		nCnt;
	}

	public int			wIdx;
	public int			nMileage;
	public CGiftItem	gift = new CGiftItem();

	public CMileageData(TblRow row)
	{
		wIdx		= row.Int("Idx");
		nMileage	= row.Int("Mileage");
		gift.Code	= row.Str("GiftCode");
		gift.nCnt	= row.Int("GiftCnt");
	}
}
