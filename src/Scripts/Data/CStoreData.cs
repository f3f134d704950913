//
// CStoreData
// 상점 테이블 (StoreTbl) 의 한 줄: 상품
//
public class CStoreData
{
	public int			nIdx;
	public string		Code;
	public eStore		estore;			// 상점 탭
	public string[]		Name;
	public string[]		Desc;
	public string		IconCode;
	public eRewardType	itemType;		// 상품 종류
	public string		GachaCode;		// 상품 (아이템/유닛 코드, GachaTbl 코드)
	public float		fValue;			// 수량
	public eMoneyType	emoney;			// 가격 종류
	public float		fCost;			// 가격
	public string		ProductID;		// 결제 상품 ID
	public int			nTimeType;		// eFreeType
	public long			tCoolTime;		// 무료 뽑기 대기 (초)
	public string		strKWCode;		// 도움말 문자열 ("-1": 없음)
	public int			nGuildPoint;	// 길드 상점: 필요한 길드 포인트

	public CStoreData(TblRow row)
	{
		nIdx		= row.Int("Idx");
		Code		= row.Str("Code");
		estore		= row.Enum<eStore>("Store");
		Name		= row.Lang("Name");
		Desc		= row.Lang("Desc");
		IconCode	= row.Str("Icon");
		itemType	= row.Enum<eRewardType>("ItemType");
		GachaCode	= row.Str("GachaCode");
		fValue		= row.Float("Value");
		emoney		= row.Enum<eMoneyType>("Money");
		fCost		= row.Float("Cost");
		ProductID	= row.Str("ProductID");
		nTimeType	= row.Has("TimeType") ? row.Int("TimeType") : -1;
		tCoolTime	= row.Long("CoolTime");
		strKWCode	= row.Has("KWCode") ? row.Str("KWCode") : "-1";
		nGuildPoint	= row.Int("GuildPoint");
	}
}
