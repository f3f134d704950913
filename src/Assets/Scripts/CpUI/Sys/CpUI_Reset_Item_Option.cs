using UnityEngine;

// 아이템 옵션 재설정 화면
public class CpUI_Reset_Item_Option : MonoBehaviour
{
	public static CpUI_Reset_Item_Option m_This;
	public UILabel m_ulCost;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Reset_Item_Option show(bool bShow)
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
			m_This = UIMgr.OpenScreen<CpUI_Reset_Item_Option>("Prefabs/UI/Reset_Item_Option");
			if (m_This == null)
				return null;
		}

		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulCost, CpResetItemOption.m_eResetCostkind.ToString());
	}
}
