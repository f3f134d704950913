using System.Collections.Generic;
using UnityEngine;
using NETWORK;
using NETWORK.Protocol;

// 새로고침 상점: 탭(eRefreshStore)별 상품 목록(User.m_RefeshStore), 상품 뽑기/갱신/구매
public class RefreshStore
{
	public static eRefreshStore		m_Type = eRefreshStore.Normal;
	public static int				m_nBuyIdx = -1;
	public static CpUI_RefreshStore	m_CpUI_Store = null;
	public static List<CStoreData>	m_GoodsList = new List<CStoreData>();

	static long CurServerTime()
	{
		return User.m_tLoginServerTime + ((long)Time.realtimeSinceStartup - User.m_tLoginClientTime);
	}

	// 갱신 시간이 지나 새 상품을 받아야 하는지
	public static bool CheckRefresh()
	{
		return User.m_RefeshStore.refreshInfo[(int)m_Type].tTime <= CurServerTime();
	}

	public static void SendStoreGacha()
	{
		Connecting.Show(true, 10.0f);
		REFRESH_STORE_GACHA_REQ_C_TO_S send = new REFRESH_STORE_GACHA_REQ_C_TO_S(true);
		send.byTabIdx = (byte)m_Type;
		Net.Send(LINE.GAME, MSGT.STORE, STORE_MSG.REFRESH_STORE_GACHA_REQ, send);
	}

	// 보석으로 즉시 갱신
	public static void ProductRenewal()
	{
		if (MsgBox.bShow == false)
		{
			MsgBox.Open(eMsgBoxType.TwoButton, KW.Get("STR_REFRESHSTORE_RENEWAL"), "default", eCmd.RE_Product_Renewal, eCmd.CloseMsgBox);
			return;
		}
		MsgBox.Close(false);
		Connecting.Show(true, 10.0f);
		REFRESH_STORE_RENEWAL_REQ_C_TO_S send = new REFRESH_STORE_RENEWAL_REQ_C_TO_S(true);
		send.byTabIdx = (byte)m_Type;
		Net.Send(LINE.GAME, MSGT.STORE, STORE_MSG.REFRESH_STORE_RENEWAL_REQ, send);
	}

	public static void UpdateStoreGoodsList()
	{
		m_GoodsList.Clear();
		int[] aStoreIdx = User.m_RefeshStore.refreshInfo[(int)m_Type].aStoreIdx;
		for (int i = 0; i < aStoreIdx.Length; ++i)
			m_GoodsList.Add(aStoreIdx[i] == 0 ? null : StoreTbl.GetData(aStoreIdx[i]));
	}

	// 상품 선택 -> 구매 확인 (eCmd.UseStore -> Store.SendUseStore 가 탭/슬롯을 보냄)
	public static void StoreSelectSlot(int nIdx)
	{
		if (nIdx < 0 || nIdx >= m_GoodsList.Count || m_GoodsList[nIdx] == null || MsgBox.bShow)
			return;
		if (User.m_RefeshStore.refreshInfo[(int)m_Type].abyBuy[nIdx] != 0)
			return;
		CStoreData tbl = m_GoodsList[nIdx];
		m_nBuyIdx = nIdx;
		Store.m_StoreData = tbl;
		if (Store.InvenCheck(tbl) == false || Store.CheckMoney(tbl) == false)
			return;
		MsgBox.Open(eMsgBoxType.Price, KW.Get("STR_MESSAGE_27_16"), tbl.Name[(int)Main.m_eLanguage],
			eCmd.UseStore, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, tbl.IconCode, eGrade.CNT);
	}

	// 받은 상품 목록으로 탭 갱신 (구매 표시 초기화)
	static void ShowGoods(int nTab, long tTime, int[] aStoreIdx)
	{
		User.m_RefeshStore.refreshInfo[nTab].tTime = tTime;
		User.m_RefeshStore.refreshInfo[nTab].aStoreIdx = aStoreIdx;
		User.m_RefeshStore.refreshInfo[nTab].abyBuy = new byte[aStoreIdx.Length];
		UpdateStoreGoodsList();
		if (m_CpUI_Store == null)
			UIMgr.Show(eUI.RefreshStore, (int)m_Type, true);
		else
			m_CpUI_Store.UpdateUI();
	}

	public static void RecvStoreGacha(ref REFRESH_STORE_GACHA_RES_S_TO_C recv)
	{
		Connecting.Show(false, 10.0f);
		ShowGoods(recv.byTabIdx, recv.tTime, recv.aStoreIdx);
	}

	public static void RecvRenewalItem(ref REFRESH_STORE_RENEWAL_RES_S_TO_C recv)
	{
		Connecting.Show(false, 10.0f);
		User.data.nGem = recv.nGem;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		ShowGoods(recv.byTabIdx, recv.tTime, recv.aStoreIdx);
	}

	public static void RecvBuyItem(ref REFRESH_STORE_BUY_RES_S_TO_C recv)
	{
		MsgBox.Close(false);
		if (recv.byTabIdx < User.m_RefeshStore.refreshInfo.Length && recv.byItemIdx < User.m_RefeshStore.refreshInfo[recv.byTabIdx].abyBuy.Length)
			User.m_RefeshStore.refreshInfo[recv.byTabIdx].abyBuy[recv.byItemIdx] = 1;
		User.AddReward(recv.reward);
		User.data.nMoney = recv.nMoney;
		User.data.nGem = recv.nGem;
		User.data.nGuildCoin = recv.nGuildCoin;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		if (m_CpUI_Store != null)
			m_CpUI_Store.UpdateUI();
	}
}
