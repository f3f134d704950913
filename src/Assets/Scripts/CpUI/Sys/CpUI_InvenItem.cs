using UnityEngine;

// 아이템 인벤토리 화면: 칸마다 아이템 (누르면 고른다, InvenItem.m_lSelectItem), 고른 아이템, 아이템 강화 열기
public class CpUI_InvenItem : MonoBehaviour
{
	public static CpUI_InvenItem m_This;
	public UILabel m_ulCount;
	public UILabel[] m_aSlotName = new UILabel[10];		// 칸: 이름 (+강화), 개수
	public UILabel m_ulSelect;							// 고른 아이템

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_InvenItem Show(bool bShow)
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
			m_This = UIMgr.OpenScreen<CpUI_InvenItem>("Prefabs/UI/InvenItem");
			if (m_This == null)
				return null;
		}
		InvenItem.m_CpUI_InvenItem = m_This;
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		int nCnt = 0;
		for (int i = 0; i < User.Item.Count; ++i)
			if (User.Item[i].IsValid()) ++nCnt;
		Utility.SetTextWithFont(m_ulCount, nCnt + "/" + User.data.byItemSlotCnt);

		for (int i = 0; i < m_aSlotName.Length; ++i)
		{
			CItem item = InvenItem.GetSlotItem(i);
			m_aSlotName[i].gameObject.SetActive(item != null);
			if (item != null)
				Utility.SetTextWithFont(m_aSlotName[i], InvenItem.GetItemName(item) + (item.m_Data.nCount > 1 ? " x" + item.m_Data.nCount : string.Empty));
		}
		Utility.SetTextWithFont(m_ulSelect, InvenItem.GetItemName(User.GetItem(InvenItem.m_lSelectItem)));
	}
}
