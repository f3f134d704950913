// 아이템 제작 (선택한 제작 트리).
public class ItemMake
{
	public static int	m_nTree;		// 제작 트리 인덱스
	public static int	m_nSelect = -1;	// 선택한 제작 아이템

	public static void Init()
	{
		m_nTree = 0;
		m_nSelect = -1;
	}
}
