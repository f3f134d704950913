using System.Collections.Generic;
using NETWORK.Protocol;

// 배틀룸 메시지 (명예의 전당 전투 알림).
public class BRMsg
{
	public static Queue<BATTLE_ROOM_MSG_RES_S_TO_C> m_MsgQueue = new Queue<BATTLE_ROOM_MSG_RES_S_TO_C>();

	public static void RecvBattleRoomMsg(ref BATTLE_ROOM_MSG_RES_S_TO_C recv)
	{
		m_MsgQueue.Enqueue(recv);
	}
}
