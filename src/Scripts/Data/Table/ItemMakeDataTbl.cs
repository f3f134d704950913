//
// ItemMakeDataTbl
// 아이템 제작 테이블: Resources/Table/ItemMakeData.txt
//
public class ItemMakeDataTbl : RowTbl<ItemMakeDataTbl>
{
}
