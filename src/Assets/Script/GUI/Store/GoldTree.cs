using System.Collections;
using UnityEngine;
using NETWORK;
using NETWORK.Protocol;

// 황금나무(등대): 마지막 수확 후 흐른 시간, 수확 요청/응답
public class GoldTree
{
	public enum eGoldTreeState { Grow = 0, Full, CNT }

	public const long		FULL_TIME = 4 * 60 * 60;		// 4시간이면 가득 참
	public static long		m_tTakeFlow = 0;				// 마지막 수확 후 흐른 시간(초)
	public static eGoldTreeState	m_GoldTreeState = eGoldTreeState.CNT;

	public static IEnumerator CoUpdate()
	{
		while (true)
		{
			yield return new WaitForSeconds(1.0f);
			m_tTakeFlow++;
			m_GoldTreeState = m_tTakeFlow >= FULL_TIME ? eGoldTreeState.Full : eGoldTreeState.Grow;
		}
	}

	public static void SendGoldTreeTakeReq()
	{
		if (m_tTakeFlow <= 0)
			return;
		Connecting.Show(true, 10.0f);
		GOLDTREE_TAKE_REQ_C_TO_S send = new GOLDTREE_TAKE_REQ_C_TO_S(true);
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.GOLDTREE_TAKE_REQ, send);
	}

	public static void RecvGoldTreeTakeRes(ref GOLDTREE_TAKE_RES_S_TO_C recv)
	{
		Connecting.Show(false, 10.0f);
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.data.nMoney = recv.nMoney;
		User.data.tLastGoldTree = recv.tLastGoldTree;
		m_tTakeFlow = 0;
		m_GoldTreeState = eGoldTreeState.Grow;
		SoundMgr.PlayUIEffectSound("Shop_Buy", 0f, 1f, -1f, eLoadType.AssetBundle);
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}

	// 서버 시간으로 다시 계산
	public static void RecvServerTimeStateRes(ref SERVER_TIME_RES_S_TO_C recv)
	{
		m_tTakeFlow = recv.tCurServerTime > User.data.tLastGoldTree ? recv.tCurServerTime - User.data.tLastGoldTree : 0;
		m_GoldTreeState = m_tTakeFlow >= FULL_TIME ? eGoldTreeState.Full : eGoldTreeState.Grow;
	}
}
