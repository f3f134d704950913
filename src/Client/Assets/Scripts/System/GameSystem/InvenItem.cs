using NETWORK;
using NETWORK.Protocol;

// 아이템 인벤토리 (화면 CpUI_InvenItem).
public class InvenItem
{
	public static CpUI_InvenItem	m_CpUI_InvenItem;
	public static long				m_lSelectItem;		// 선택한 아이템 시리얼
	public static int				m_nUpgradeSlot = -1;

	public static bool IsShow()
	{
		m_CpUI_InvenItem = CpUI_InvenItem.m_This;
		return m_CpUI_InvenItem != null;
	}

	static void SendUsePotion(CItem item, byte msg)
	{
		if (item == null || item.IsValid() == false)
			return;
		USE_POTION_REQ_C_TO_S send = new USE_POTION_REQ_C_TO_S(true);
		send.nItemSerial = item.m_Data.Serial;
		Net.Send(LINE.GAME, MSGT.USER, msg, send);
	}

	public static void SendUseSpPotion(CItem item)
	{
		SendUsePotion(item, USER_MSG.USE_SP_POTION_REQ);
	}

	public static void SendUseApPotion(CItem item)
	{
		SendUsePotion(item, USER_MSG.USE_AP_POTION_REQ);
	}

	// 인벤토리 칸 nSlot 의 아이템 (빈 칸은 건너뛰고 센다), 없으면 null
	public static CItem GetSlotItem(int nSlot)
	{
		for (int i = 0; i < User.Item.Count; ++i)
			if (User.Item[i].IsValid() && nSlot-- == 0)
				return User.Item[i];
		return null;
	}

	// 아이템 이름과 강화 단계 (+n)
	public static string GetItemName(CItem item)
	{
		if (item == null || item.IsValid() == false)
			return string.Empty;
		string str = item.m_Tbl.aName[(int)Main.m_eLanguage];
		return item.m_Data.nValue > 0 ? str + " +" + item.m_Data.nValue : str;
	}

	// 인벤토리 칸 클릭: 그 아이템을 고른다 (아이템 강화 칸을 누르면 거기 들어간다)
	public static void ProcClickItemSlot(int nSlot)
	{
		CItem item = GetSlotItem(nSlot);
		m_lSelectItem = item != null ? item.m_Data.Serial : 0;
		if (IsShow())
			m_CpUI_InvenItem.UpdateUI();
	}

	public static void ProcClickItemUpgradeItemSlot(int nValue)
	{
		m_nUpgradeSlot = nValue;
		ItemUpgrade.ClickItemSlot((eIUSlot)nValue);
	}

	public static void ProcCloseItemUpgradePopUp()
	{
		m_nUpgradeSlot = -1;
		ItemUpgrade.Show(false, 0);
		if (IsShow())
			m_CpUI_InvenItem.UpdateUI();
	}

	public static void ProcCloseItemUpgradePopUp_Unit()
	{
		m_nUpgradeSlot = -1;
		ItemUpgrade.Show(false, 0);
	}

	static void AfterRemove(int nMoney)
	{
		User.data.nMoney = nMoney;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		if (IsShow())
			m_CpUI_InvenItem.UpdateUI();
	}

	public static void RecvSellItemRes(ref SELL_ITEM_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		CItem item = User.GetItem(recv.nItemSerial);
		if (item != null)
			User.RemoveItem(item, recv.nCount);
		AfterRemove(recv.nMoney);
	}

	public static void RecvDismantleItemRes(ref DISMANTLE_ITEM_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		CItem item = User.GetItem(recv.nItemSerial);
		if (item != null)
			User.RemoveItem(item, item.m_Data.nCount);
		for (int i = 0; i < recv.wCount; ++i)
			User.AddItem(new ITEM_DATA(recv.aItem[i]));
		AfterRemove(recv.nMoney);
	}

	public static void RecvSellCardRes(ref SELL_CARD_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		CCard card = User.GetCard(recv.nCardSerial);
		if (card != null)
			card.Init();
		AfterRemove(recv.nMoney);
	}
}
