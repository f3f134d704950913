using UnityEngine;
using NETWORK;
using NETWORK.Protocol;

// 아이템 강화 (화면 CpUI_ItemUpgrade).
public class ItemUpgrade
{
	public static CItem[]	m_aSlot = new CItem[(int)eIUSlot.CNT];	// 강화 대상, 재료

	public static void Show(bool bShow, int nState)
	{
		if (!bShow)
		{
			for (int i = 0; i < m_aSlot.Length; ++i)
				m_aSlot[i] = null;
		}
		CpUI_ItemUpgrade.Show(bShow);
	}

	// 슬롯 클릭 : 인벤토리에서 고른 아이템을 넣기 (다른 슬롯에 있었으면 옮긴다), 고른 것이 없으면 비우기
	public static void ClickItemSlot(eIUSlot slot)
	{
		if ((int)slot < 0 || (int)slot >= m_aSlot.Length)
			return;
		CItem item = User.GetItem(InvenItem.m_lSelectItem);
		for (int i = 0; i < m_aSlot.Length; ++i)
			if (m_aSlot[i] == item)
				m_aSlot[i] = null;
		m_aSlot[(int)slot] = item;
		InvenItem.m_lSelectItem = 0;
		if (InvenItem.IsShow())
			InvenItem.m_CpUI_InvenItem.UpdateUI();
		CpUI_ItemUpgrade.Show(true);
	}

	public static void SendUpgradeItem()
	{
		CItem baseItem = m_aSlot[(int)eIUSlot.Base];
		if (baseItem == null || baseItem.IsValid() == false)
			return;

		ITEM_UPGRADE_REQ_C_TO_S send = new ITEM_UPGRADE_REQ_C_TO_S(true);
		send.nItemSerial = baseItem.m_Data.Serial;
		send.aMatSerial = new long[m_aSlot.Length - 1];
		for (int i = 1; i < m_aSlot.Length; ++i)
			send.aMatSerial[i - 1] = m_aSlot[i] != null ? m_aSlot[i].m_Data.Serial : 0;
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.ITEM_UPGRADE_REQ, send);
	}

	public static void RecvItemUpgrade(ref ITEM_UPGRADE_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;

		for (int i = 1; i < m_aSlot.Length; ++i)
		{
			if (m_aSlot[i] != null)
				User.RemoveItem(m_aSlot[i], 1);
			m_aSlot[i] = null;
		}
		User.AddItem(new ITEM_DATA(recv.Item), false);
		m_aSlot[(int)eIUSlot.Base] = User.GetItem(new ITEM_DATA(recv.Item).Serial);
		User.data.nMoney = recv.nMoney;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		CpUI_ItemUpgrade.Show(true);
		if (InvenItem.IsShow())
			InvenItem.m_CpUI_InvenItem.UpdateUI();
	}
}
