using System.Collections.Generic;
using NETWORK.Protocol;

//
// CBattleRoomTicketData
// 영웅의 전당 전투 방의 입장권 (BATTLE_ROOM_TICKET_INFO): 방마다 최근 것 하나
//
public class CBattleRoomTicketData
{
	public static List<CBattleRoomTicketData> m_aTicket = new List<CBattleRoomTicketData>();

	public BATTLE_ROOM_USER_DATA_S m_BRUserData;

	// 같은 방의 이전 입장권을 이것으로 바꾼다
	public void UpdateData()
	{
		m_aTicket.RemoveAll(ticket => ticket.m_BRUserData.nRoomSerial == m_BRUserData.nRoomSerial);
		m_aTicket.Add(this);
	}
}
