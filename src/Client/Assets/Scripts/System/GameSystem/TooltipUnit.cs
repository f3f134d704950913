using UnityEngine;

// 유닛 툴팁 (화면 CpUI_TooltipUnit).
public class TooltipUnit
{
	public enum eState
	{
		Default,
		UnitInven,
	}

	public static CUnitInfo			m_UnitInfo;
	public static eState			m_eState = eState.Default;
	static CpUI_TooltipUnit			m_UI;

	public static void Init()
	{
		m_UnitInfo = null;
		m_eState = eState.Default;
		m_UI = null;
	}

	public static bool IsShow()
	{
		return m_UI != null;
	}

	public static CpUI_TooltipUnit GetThis()
	{
		return m_UI;
	}

	public static void Show(bool bShow, CUnitInfo unit, eState state)
	{
		if (!bShow || unit == null)
		{
			m_UI = CpUI_TooltipUnit.Show(false);
			m_UnitInfo = null;
			return;
		}
		m_UnitInfo = unit;
		m_eState = state;
		m_UI = CpUI_TooltipUnit.Show(true);
	}
}
