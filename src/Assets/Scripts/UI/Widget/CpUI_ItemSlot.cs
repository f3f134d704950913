using UnityEngine;

// 아이템 칸: 아이콘과 수량.
public class CpUI_ItemSlot : MonoBehaviour
{
	public UITexture	m_Icon;
	public UILabel		m_Count;
	public CItemData	m_Tbl = null;

	public void UpdateData(CItemData tbl)
	{
		m_Tbl = tbl;
		m_Icon.gameObject.SetActive(tbl != null);
		if (tbl != null)
			CpTweenCmd.Texture(m_Icon.gameObject, "UITexture_Icon_Item", tbl.iconResCode, 0.0f, false, eShader.Alpha);
	}

	public void UpdateData(CItem item)
	{
		UpdateData(item != null ? item.m_Tbl : null);
		m_Count.gameObject.SetActive(item != null && item.m_Tbl != null);
		if (item != null && item.m_Tbl != null)
			m_Count.text = item.m_Data.nCount.ToString();
	}
}
