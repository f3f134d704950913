//
// CUnitData
// 유닛 테이블 (UnitTbl) 의 한 줄: 영웅과 펫
//
public class CUnitData
{
	public ushort			wIdx;
	public string			Code;
	public string			strBaseCode;		// 진화 전후 같은 영웅
	public string[]			aName;
	public string			IconCode;
	public string			ResCode;
	public eUnitDataType	unitDataType;
	public eGrade			grade;
	public eClassType		classType;
	public eAttribute		attribute;
	public int				gender;
	public int				attackType;
	public byte				byChatting;			// 채팅 알림 (1: 획득 시 알림)
	public string			EvolutionCode;		// EvolutionDataTbl
	public string			AwakenCode;			// EvolutionDataTbl (각성 / 전직)
	public int				nUpgradeCost;

	// 능력치: 1 레벨 값과 레벨당 증가
	public int				nAtk;
	public int				nDef;
	public int				nHP;
	public float			fAtkLv;
	public float			fDefLv;
	public float			fHPLv;

	public CUnitData(TblRow row)
	{
		wIdx			= (ushort)row.Int("Idx");
		Code			= row.Str("Code");
		strBaseCode		= row.Str("BaseCode");
		aName			= row.Lang("Name");
		IconCode		= row.Str("Icon");
		ResCode			= row.Str("Res");
		unitDataType	= row.Enum<eUnitDataType>("Type");
		grade			= row.Enum<eGrade>("Grade");
		classType		= row.Enum<eClassType>("Class");
		attribute		= row.Enum<eAttribute>("Attribute");
		gender			= row.Int("Gender");
		attackType		= row.Int("AttackType");
		byChatting		= (byte)row.Int("Chatting");
		EvolutionCode	= row.Str("Evolution");
		AwakenCode		= row.Str("Awaken");
		nUpgradeCost	= row.Int("UpgradeCost");
		nAtk			= row.Int("Atk");
		nDef			= row.Int("Def");
		nHP				= row.Int("HP");
		fAtkLv			= row.Float("AtkLv");
		fDefLv			= row.Float("DefLv");
		fHPLv			= row.Float("HPLv");
	}

	// 그 레벨의 공격, 방어, 체력
	public string Stat(int nLevel)
	{
		int nLv = System.Math.Max(1, nLevel) - 1;
		return "ATK " + (int)(nAtk + fAtkLv * nLv) + " DEF " + (int)(nDef + fDefLv * nLv) + " HP " + (int)(nHP + fHPLv * nLv);
	}
}
