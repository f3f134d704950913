using NETWORK;
using NETWORK.Protocol;

// 현상 수배.
public class WantedSys
{
	public static int m_nSelect = -1;

	public static void SendWantedInfoReq()
	{
		WANTED_INFO_REQ_C_TO_S send = new WANTED_INFO_REQ_C_TO_S(true);
		Net.Send(LINE.GAME, MSGT.WANTED, WANTED_MSG.WANTED_INFO_REQ, send);
	}

	public static void SendResetWantedCntReq()
	{
		WANTED_CNT_RESET_REQ_C_TO_S send = new WANTED_CNT_RESET_REQ_C_TO_S(true);
		Net.Send(LINE.GAME, MSGT.WANTED, WANTED_MSG.WANTED_CNT_RESET_REQ, send);
	}

	// 수배자 선택 -> 입장 파티
	public static void ProcClickWanted(int nValue)
	{
		if (User.Wanted == null || nValue < 0 || nValue >= User.Wanted.Count)
			return;
		m_nSelect = nValue;
		Stage.m_Stage = new CStage();
		Stage.m_Stage.tbl = StageTbl.GetData(User.Wanted[nValue].wStageIdx);
		if (Stage.m_Stage.tbl != null)
			Stage.m_Stage.code = Stage.m_Stage.tbl.Code;
		Party.m_eParty = eParty.Normal;
		Party.m_TempParty.Copy(User.aParty[(int)eParty.Normal]);
		Party.m_CpUI_Party = CpUI_PartyEx.Show(true, CpUI_PartyEx.eState.EnterWanted);
	}

	public static void RecvWantedInfoRes(ref WANTEDINFO_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.Wanted.Clear();
		for (int i = 0; i < recv.wCount; ++i)
			User.Wanted.Add(new WANTED_DATA(recv.aWanted[i]));
		UIMgr.Show(eUI.Wanted, 0, true);
	}

	public static void RecvWantedCntResetRes(ref WANTED_COUNT_RESET_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.data.nGem = recv.nGem;
		User.data.byWantedCnt = 0;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		SendWantedInfoReq();
	}

	public static void RecvWantedArrestedRes(ref WANTED_ARRESTED_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.data.nMoney = recv.nMoney;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}
}
