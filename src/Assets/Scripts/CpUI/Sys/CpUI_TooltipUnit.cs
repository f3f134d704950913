using UnityEngine;

// 유닛 툴팁 화면 (TooltipUnit.m_UnitInfo)
public class CpUI_TooltipUnit : MonoBehaviour
{
	public static CpUI_TooltipUnit m_This;
	public Camera	m_UnitCam;
	public UILabel	m_ulName;
	public UILabel	m_ulLevel;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_TooltipUnit Show(bool bShow)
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
			m_This = UIMgr.OpenScreen<CpUI_TooltipUnit>("Prefabs/UI/TooltipUnit");
			if (m_This == null)
				return null;
		}

		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		if (TooltipUnit.m_UnitInfo == null || TooltipUnit.m_UnitInfo.tbl == null)
			return;
		Utility.SetTextWithFont(m_ulName, TooltipUnit.m_UnitInfo.tbl.Code);
		Utility.SetTextWithFont(m_ulLevel, "Lv." + TooltipUnit.m_UnitInfo.data.byLevel);
	}
}
