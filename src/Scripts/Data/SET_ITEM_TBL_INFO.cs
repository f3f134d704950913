//
// SET_ITEM_TBL_INFO
// 장착한 세트 하나와 그 세트의 장착 수 (CSoulScroll 의 세트 효과 계산)
//
public struct SET_ITEM_TBL_INFO
{
	public CSetItemData	tbl;
	public int			nSetCnt;
}
