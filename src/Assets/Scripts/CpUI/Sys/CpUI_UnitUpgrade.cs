using UnityEngine;

// 유닛 강화 화면 (결과 창 포함)
public class CpUI_UnitUpgrade : MonoBehaviour
{
	public static CpUI_UnitUpgrade m_This;
	public GameObject m_goResult;
	public UILabel m_ulBase;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_UnitUpgrade Show(bool bShow)
	{
		if (!bShow)
		{
			if (m_This != null)
				Destroy(m_This.gameObject);
			m_This = null;
			return null;
		}

		if (m_This == null)
		{
			m_This = UIMgr.OpenScreen<CpUI_UnitUpgrade>("Prefabs/UI/UnitUpgrade");
			if (m_This == null)
				return null;
		}

		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		CUnitInfo unit = UnitUpgrade.m_eUpGradeUnit == UnitUpgrade.eUpGradeUnit.Pet ? User.GetPet(UnitUpgrade.m_lBaseUnit) : User.GetUnit(UnitUpgrade.m_lBaseUnit);
		Utility.SetTextWithFont(m_ulBase, unit != null && unit.tbl != null ? unit.tbl.Code + " +" + unit.data.byUpgrade : string.Empty);
	}

	public static bool IsResult()
	{
		return m_This != null && m_This.m_goResult.activeSelf;
	}

	public static void ShowResult(bool bShow)
	{
		if (m_This == null)
			return;
		m_This.m_goResult.SetActive(bShow);
		m_This.UpdateUI();
	}
}
