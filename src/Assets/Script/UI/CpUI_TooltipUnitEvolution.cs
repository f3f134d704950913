using UnityEngine;

// 진화 화면의 유닛 정보 칸 (선택 유닛 / 결과 유닛).
public class CpUI_TooltipUnitEvolution : MonoBehaviour
{
	public enum eUnitUseType
	{
		UnitEvolution,
		UnitEvolutionResult,
	}

	public CUnitInfo	m_EvUnitInfo;
	public eUnitUseType	m_eUseType;
	public GameObject	m_goPosRoot;
	public UILabel		m_ulName;
	public UILabel		m_ulLevel;
	public UILabel		m_ulGrade;
	public UILabel		m_ulStat;			// 공격, 방어, 체력 (그 레벨의 표 값)

	public void Init()
	{
		m_EvUnitInfo = null;
		Utility.SetTextWithFont(m_ulName, string.Empty);
		Utility.SetTextWithFont(m_ulLevel, string.Empty);
		Utility.SetTextWithFont(m_ulGrade, string.Empty);
		Utility.SetTextWithFont(m_ulStat, string.Empty);
	}

	public void UpdateUI(CUnitInfo unit, eUnitUseType type)
	{
		m_EvUnitInfo = unit;
		m_eUseType = type;
		if (unit == null || unit.tbl == null)
		{
			Init();
			return;
		}
		Utility.SetTextWithFont(m_ulName, unit.tbl.Code);
		Utility.SetTextWithFont(m_ulLevel, "Lv." + unit.data.byLevel);
		Utility.SetTextWithFont(m_ulGrade, unit.tbl.grade.ToString());
		Utility.SetTextWithFont(m_ulStat, unit.tbl.Stat(unit.data.byLevel));
	}
}
