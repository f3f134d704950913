// 아이템 옵션 재설정 : 사용하는 비용 종류와 재설정권 인벤 위치.
public class CpResetItemOption
{
	public static eResetCostKind	m_eResetCostkind = eResetCostKind.Ticket;
	public static int			m_nTicketIndex = -1;
}
