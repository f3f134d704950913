using UnityEngine;
using NETWORK;
using NETWORK.Protocol;

// 아이템 툴팁 (좌/우 두 장, eTTSide).
public class TooltipItem
{
	public enum eUIState
	{
		Default,
		UnitEvolution_Material,
	}

	public enum eItemTT
	{
		Default,
		Material,
		CNT,
	}

	public static CItem[]		aItem = new CItem[(int)eTTSide.CNT];
	public static eItemTT[]		aTTType = new eItemTT[(int)eTTSide.CNT];
	static GameObject[]			m_aUI = new GameObject[(int)eTTSide.CNT];

	public static void Init()
	{
		for (int i = 0; i < (int)eTTSide.CNT; ++i)
		{
			aItem[i] = null;
			aTTType[i] = eItemTT.CNT;
			m_aUI[i] = null;
		}
	}

	public static bool IsShow(eTTSide side)
	{
		return m_aUI[(int)side] != null;
	}

	public static void Close(eTTSide side)
	{
		if (m_aUI[(int)side] != null)
			GameObject.Destroy(m_aUI[(int)side]);
		m_aUI[(int)side] = null;
		aItem[(int)side] = null;
		aTTType[(int)side] = eItemTT.CNT;
	}

	public static void Show(CItem item, eUIState state, eTTSide side)
	{
		int n = (int)side;
		if (item == null || item.IsValid() == false)
		{
			Close(side);
			return;
		}
		aItem[n] = item;
		aTTType[n] = state == eUIState.Default ? eItemTT.Default : eItemTT.Material;

		if (m_aUI[n] == null)
		{
			Object obj = Resources.Load("Prefabs/UI/TooltipItem");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/TooltipItem");
				return;
			}
			m_aUI[n] = (GameObject)GameObject.Instantiate(obj);
			m_aUI[n].transform.parent = UIMgr.UIClipping.transform;
			m_aUI[n].transform.localPosition = new Vector3(side == eTTSide.Right ? 250.0f : -250.0f, 0.0f, -100.0f);
			m_aUI[n].transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(m_aUI[n]);
		}
		Utility.SetTextWithFont(m_aUI[n].transform.Find("Name").GetComponent<UILabel>(), item.m_Tbl.aName[(int)Main.m_eLanguage]);
		Utility.SetTextWithFont(m_aUI[n].transform.Find("Count").GetComponent<UILabel>(), item.m_Data.nCount.ToString());
		m_aUI[n].transform.Find("Btn_Unequip").gameObject.SetActive(state == eUIState.Default && item.m_Data.nUnitSerial != 0);
	}

	// 장착 해제
	public static void SendUnequipItem(CItem item)
	{
		if (item == null || item.IsValid() == false || item.m_Data.nUnitSerial == 0)
			return;
		UNEQUIP_ITEM_REQ_C_TO_S send = new UNEQUIP_ITEM_REQ_C_TO_S(true);
		send.nUnitSerial = item.m_Data.nUnitSerial;
		send.nItemSerial = item.m_Data.Serial;
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.UNEQUIP_ITEM_REQ, send);
	}

	static void Refresh(ITEM_DATA data)
	{
		User.AddItem(data, false);
		for (int i = 0; i < (int)eTTSide.CNT; ++i)
			if (aItem[i] != null && aItem[i].m_Data.Serial == data.Serial)
				Show(aItem[i], aTTType[i] == eItemTT.Default ? eUIState.Default : eUIState.UnitEvolution_Material, (eTTSide)i);
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}

	public static void RecvAddItemCardSlot(ref ADD_ITEM_CARDSLOT_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.data.nGem = recv.nGem;
		Refresh(new ITEM_DATA(recv.Item));
	}

	public static void RecvEquipItemCard(ref EQUIP_CARD_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		Refresh(new ITEM_DATA(recv.Item));
	}

	public static void RecvUnequipItemCard(ref UNEQUIP_CARD_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		Refresh(new ITEM_DATA(recv.Item));
	}

	public static void RecvMakePiece(ref MAKE_PIECE_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.AddPiece(new ITEM_DATA(recv.Piece));
		Refresh(new ITEM_DATA(recv.Item));
	}

	public static void RecvUseRandomBoxRes(ref ITEM_USE_RANDOMBOX_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		Close(eTTSide.Right);
		Close(eTTSide.Left);
		User.AddItem(new ITEM_DATA(recv.UseItem), false);
		for (int i = 0; i < recv.wCount; ++i)
			User.AddItem(new ITEM_DATA(recv.aItem[i]));
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}

	public static void RecvUseVipExpRes(ref ITEM_USE_VIPEXP_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		Close(eTTSide.Right);
		User.AddItem(new ITEM_DATA(recv.UseItem), false);
		User.data.fVipExp = recv.fVipExp;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}
}
