using UnityEngine;

// 아이템 강화 화면 (ItemUpgrade.m_aSlot)
public class CpUI_ItemUpgrade : MonoBehaviour
{
	public static CpUI_ItemUpgrade m_This;
	public UILabel[] m_aSlotName = new UILabel[(int)eIUSlot.CNT];

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static void Show(bool bShow)
	{
		if (!bShow)
		{
			if (m_This != null)
				Destroy(m_This.gameObject);
			m_This = null;
			return;
		}

		if (m_This == null)
		{
			m_This = UIMgr.OpenScreen<CpUI_ItemUpgrade>("Prefabs/UI/ItemUpgrade");
			if (m_This == null)
				return;
		}

		m_This.UpdateUI();
	}

	public void UpdateUI()
	{
		for (int i = 0; i < m_aSlotName.Length; ++i)
		{
			Utility.SetTextWithFont(m_aSlotName[i], InvenItem.GetItemName(ItemUpgrade.m_aSlot[i]));
		}
	}
}
