using UnityEngine;
using NETWORK;
using NETWORK.Protocol;

// VIP 안내: 보고 있는 등급 넘기기, VIP 보상 요청
public class VipInfo
{
	public static int m_nShowGrade = 1;

	public static void InfoNext(int nValue)
	{
		int nGrade = m_nShowGrade + (nValue == 0 ? -1 : 1);
		if (nGrade < 1 || VipTbl.GetData((ushort)nGrade) == null)
			return;
		m_nShowGrade = nGrade;
		if (CpUI_VipInfo.m_This != null)
			CpUI_VipInfo.m_This.UpdateUI();
	}

	public static void SendReward()
	{
		if (User.data.nVipGrade <= 0)
			return;
		VIP_REWARD_REQ_C_TO_S send = new VIP_REWARD_REQ_C_TO_S(true);
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.VIP_REWARD_REQ, send);
	}
}
