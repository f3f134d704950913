//
// ItemOptionTbl
// 아이템 옵션 테이블: Resources/Table/ItemOption.txt
//
public class ItemOptionTbl : RowTbl<ItemOptionTbl>
{
}
