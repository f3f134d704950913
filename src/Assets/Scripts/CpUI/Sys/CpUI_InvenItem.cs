using UnityEngine;

// 아이템 인벤토리 화면
public class CpUI_InvenItem : MonoBehaviour
{
	public static CpUI_InvenItem m_This;
	public UILabel m_ulCount;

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
	}
}
