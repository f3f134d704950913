using UnityEngine;
using NETWORK;
using NETWORK.Protocol;

// 선물함: 선물 보내기/받기/모두 받기/새 선물 응답. 목록은 User.GiftList
public class Gift
{
	public static long	m_tPlayTime = 0;		// 선물 남은 시간 기준 (realtimeSinceStartup)
	public static CGift	m_LastGift = null;		// 마지막으로 받은 선물 (GiftMsgBox)

	public static void Init()
	{
		m_tPlayTime = 0;
		m_LastGift = null;
	}

	static void UpdateUI()
	{
		if (GiftNote.m_CpUI_GiftNoteBox != null)
			GiftNote.m_CpUI_GiftNoteBox.UpdateUI();
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}

	public static void RecvSendGiftRes(ref SEND_GIFT_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
		{
			MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_27_35"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
			return;
		}
		User.data.nGem = recv.nGem;
		User.data.nMoney = recv.nMoney;
		MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_27_34"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
		UpdateUI();
	}

	// 선물함의 nIdx 번째 선물 받기
	public static void SendReceiveGiftReq(int nIdx)
	{
		if (nIdx < 0 || nIdx >= User.GiftList.Count)
			return;
		RECEIVE_GIFT_REQ_C_TO_S send = new RECEIVE_GIFT_REQ_C_TO_S(true);
		send.nSerial = User.GiftList[nIdx].Serial;
		Net.Send(LINE.GAME, MSGT.GIFT, GIFT_MSG.RECEIVE_GIFT_REQ, send);
	}

	public static void RecvReceiveGiftRes(ref RECEIVE_GIFT_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		long nSerial = recv.nSerial;
		m_LastGift = User.GiftList.Find(g => g.Serial == nSerial);
		User.GiftList.RemoveAll(g => g.Serial == nSerial);
		User.AddReward(recv.reward);
		if (m_LastGift != null)
			GiftMsgBox.Show(true);
		UpdateUI();
	}

	public static void RecvReceiveAllGiftsRes(ref RECEIVE_ALL_GIFTS_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		for (int i = 0; i < recv.nCnt && i < recv.aReward.Length; ++i)
			User.AddReward(recv.aReward[i]);
		User.GiftList.RemoveAll(g => g.Serial != 0);
		UpdateUI();
	}

	// 새 선물 도착
	public static void AddGiftRes(ref ADD_GIFT_RES_S_TO_C recv)
	{
		var d = recv.Gift;
		CGift gift = new CGift();
		gift.Serial = d.nSerial;
		gift.strName = d.szName;
		gift.strSender = d.szSender;
		gift.nCount = d.nCount;
		gift.wIndex = d.wIndex;
		gift.date = d.tDate;
		gift.giftType = (eGiftType)d.byGiftType;
		gift.rewardtype = d.nRewardType;
		gift.tTimeLift = d.tTimeLift;
		gift.strTitle = d.szTitle;
		User.GiftList.Add(gift);
		User.SortingGift();
		m_tPlayTime = (long)Time.realtimeSinceStartup;
		UpdateUI();
	}
}
