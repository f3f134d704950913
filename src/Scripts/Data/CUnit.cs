using UnityEngine;

//
// CUnit
// 전투 중의 유닛 (UnitMgr 가 만든다): 테이블, 아군/적군, 상태, 능력치, 지속 효과, 버프
//
public class CUnit : MonoBehaviour
{
	public CUnitData	Tbl;
	public eUnitType	UnitType;
	public eUnitState	UnitState;
	public int			m_ePartyPos;
	public int			m_nCurHealth;

	public int[]			Ability		= new int[(int)eCrewAbility.HIT_MAX + 1];
	public CONT_EFFECT[]	ContEffect	= new CONT_EFFECT[(int)eContEff.CNT];
	public CBuffCtrl		m_BuffCtrl	= new CBuffCtrl();
	public CRaidInfo		RaidInfo	= new CRaidInfo();

	// 전투력 계산에 쓰는 장비 효과 합
	static CONT_EFFECT[] m_aTempContEffect;

	public static void Initialize()
	{
		m_aTempContEffect = new CONT_EFFECT[(int)eContEff.CNT];
	}

	// 전투력: 레벨의 공격, 방어, 체력 (테이블) 에 장비 옵션을 더한다
	public static float Calc_Power(CUnitInfo unit)
	{
		if (unit == null || !unit.IsValid())
			return 0f;

		for (int i = 0; i < m_aTempContEffect.Length; ++i)
			m_aTempContEffect[i].Init();

		for (int i = 0; i < unit.equip.Length; ++i)
		{
			if (!unit.equip[i].IsValid())
				continue;
			for (int j = 0; j < unit.equip[i].m_aOption.Length; ++j)
			{
				CONT_EFFECT eff = unit.equip[i].m_aOption[j];
				if (eff.eEffect < 0 || eff.eEffect >= eContEff.CNT)
					continue;
				m_aTempContEffect[(int)eff.eEffect].fAddValue += eff.fAddValue;
			}
		}

		int nLv = Mathf.Max(1, (int)unit.data.byLevel) - 1;
		float fAtk = unit.tbl.nAtk + unit.tbl.fAtkLv * nLv + m_aTempContEffect[(int)eContEff.AD].fAddValue;
		float fDef = unit.tbl.nDef + unit.tbl.fDefLv * nLv + m_aTempContEffect[(int)eContEff.ADDef].fAddValue;
		float fHP = unit.tbl.nHP + unit.tbl.fHPLv * nLv + m_aTempContEffect[(int)eContEff.Health_Max].fAddValue;

		return fAtk + fDef + fHP * 0.1f;
	}
}
