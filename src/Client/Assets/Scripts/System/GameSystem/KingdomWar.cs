// 왕국전 상태 (지역 정보 수신 여부는 AreaMap).
public class KingdomWar
{
	public static void Init()
	{
		AreaMap.m_bReceivedKingdomWarArea = false;
		AreaMap.KingdomWarAreaList = null;
	}
}
