using NETWORK;
using NETWORK.Protocol;

// 월드맵 (화면 CpUI_WorldMap) : 지역 선택, 지역 선물.
public class WorldMap
{
	public static string m_strAreaCode = string.Empty;	// 열 지역

	public static void Show(bool bShow, int nState)
	{
		// 지역 화면으로 열 때 (Cmd_ToArea, Cmd_OpenArea): 고른 지역
		if (bShow && CpUI_WorldMap.m_eUIState == CpUI_WorldMap.eUISubState.Area && m_strAreaCode != string.Empty && User.aArea != null)
		{
			for (int i = 0; i < User.aArea.Count; ++i)
				if (User.aArea[i].code == m_strAreaCode)
					User.CurArea = User.aArea[i];
		}
		CpUI_WorldMap.Show(bShow, nState);
	}

	public static void Get_AreaCodeFromString(string strValue)
	{
		m_strAreaCode = strValue == null ? string.Empty : strValue;
	}

	public static void Open_Gift_Win(bool bOpen)
	{
		if (CpUI_WorldMap.m_This != null)
			CpUI_WorldMap.m_This.m_goGiftWin.SetActive(bOpen);
	}

	// 현재 지역 선물 받기
	public static void Get_Gift()
	{
		if (User.CurArea == null || User.CurArea.tbl == null)
			return;
		AREA_GIFT_REQ_C_TO_S send = new AREA_GIFT_REQ_C_TO_S(true);
		send.szAreaCode = User.CurArea.code;
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.AREA_GIFT_REQ, send);
	}

	public static void RecvAreaGift(ref AREA_GIFT_RES_S_TO_C recv)
	{
		Open_Gift_Win(false);
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
		{
			MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MESSAGE_2"), "default", eCmd.CloseMsgBox);
			return;
		}
		User.data.nMoney = recv.nMoney;
		User.data.nGem = recv.nGem;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}
}
