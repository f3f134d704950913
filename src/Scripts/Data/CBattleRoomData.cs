using NETWORK.Protocol;

//
// CBattleRoomData
// 영웅의 전당 전투 기록 하나: 서버 데이터와 그 스테이지
//
public class CBattleRoomData
{
	public BATTLE_ROOM_DATA	m_BattleRoomData;
	public CStageData		m_StageTbl;

	public void UpdateData()
	{
		m_StageTbl = m_BattleRoomData != null ? StageTbl.GetData(m_BattleRoomData.wStageIdx) : null;
	}
}
