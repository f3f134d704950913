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
			Object obj = Resources.Load("Prefabs/UI/TooltipUnit");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/TooltipUnit");
				return null;
			}
			GameObject goInstance = (GameObject)GameObject.Instantiate(obj);
			m_This = goInstance.GetComponent<CpUI_TooltipUnit>();
			goInstance.transform.parent = UIMgr.UIClipping.transform;
			goInstance.transform.localPosition = Vector3.zero;
			goInstance.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(goInstance);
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
