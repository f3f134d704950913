using NETWORK.Protocol;

// 카드 합성 결과.
public class CardMix
{
	public static void RecvCardMix(ref CARD_MIX_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;

		for (int i = 0; i < recv.aMatCard.Length; ++i)
		{
			CCard mat = User.GetCard(recv.aMatCard[i]);
			if (mat != null)
				mat.Init();
		}
		User.AddCard(new CARD_DATA(recv.Card));
		User.data.nMoney = recv.nMoney;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}
}
