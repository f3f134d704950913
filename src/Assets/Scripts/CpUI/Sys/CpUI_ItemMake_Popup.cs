using UnityEngine;
using NETWORK;
using NETWORK.Protocol;
// 아이템 제작 팝업 (제작 트리, 재료 유닛)
public class CpUI_ItemMake_Popup : MonoBehaviour
{
	public static CpUI_ItemMake_Popup m_This;
	public CUnitInfo	m_UnitInfo;		// 재료로 선택한 유닛
	public UILabel		m_ulTree;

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
			m_This = UIMgr.OpenScreen<CpUI_ItemMake_Popup>("Prefabs/UI/ItemMake_Popup");
			if (m_This == null)
				return;
		}

		m_This.UpdateUI();
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulTree, ItemMake.m_nTree.ToString());
	}

	public static void SelectTreeList(int nValue)
	{
		ItemMake.m_nTree = nValue;
		ItemMake.m_nSelect = -1;
		if (m_This != null)
			m_This.UpdateUI();
		if (CpUI_Book.m_This != null)
			CpUI_Book.m_This.UpdateSelect();	// 도감의 제작 정보
	}

	public static void RecvItemMake(ref ITEM_MAKE_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.AddItem(new ITEM_DATA(recv.Item));
		if (m_This != null && m_This.m_UnitInfo != null)
			User.RemoveUnit(m_This.m_UnitInfo.data.Serial);
		User.data.nMoney = recv.nMoney;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		if (m_This != null)
		{
			m_This.m_UnitInfo = null;
			m_This.UpdateUI();
		}
	}
}
