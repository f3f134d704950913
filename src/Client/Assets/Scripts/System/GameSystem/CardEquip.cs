// 아이템 카드 장착 (선택 상태).
public class CardEquip
{
	public static CItem	m_Item;			// 카드를 장착할 아이템
	public static int	m_nSlot = -1;	// 카드 슬롯

	public static void Init()
	{
		m_Item = null;
		m_nSlot = -1;
	}
}
