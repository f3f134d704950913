//
// CItemData
// 아이템 테이블 (ItemTbl) 의 한 줄: 장비, 재료, 카드, 소모품
//
public class CItemData
{
	public ushort		wIdx;
	public string		code;
	public string[]		aName;
	public string		iconResCode;
	public eItemType	itemType;
	public int			nGrade;
	public int			nOverlap;			// 0: 겹치지 않음
	public eClassType	eEquipType;			// 장착 가능 클래스 (None: 모두)
	public int			nValueMin;
	public int			nFuncValue;
	public string		SetCode;			// 세트 (SetItemTbl)

	public CItemData(TblRow row)
	{
		wIdx		= (ushort)row.Int("Idx");
		code		= row.Str("Code");
		aName		= row.Lang("Name");
		iconResCode	= row.Str("Icon");
		itemType	= row.Enum<eItemType>("ItemType");
		nGrade		= row.Int("Grade");
		nOverlap	= row.Int("Overlap");
		eEquipType	= row.Has("EquipType") ? row.Enum<eClassType>("EquipType") : eClassType.None;
		nValueMin	= row.Int("ValueMin");
		nFuncValue	= row.Int("FuncValue");
		SetCode		= row.Str("SetCode");

	}
}
