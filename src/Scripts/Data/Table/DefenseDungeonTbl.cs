//
// DefenseDungeonTbl
// 디펜스 던전 테이블: Resources/Table/DefenseDungeon.txt
//
public class DefenseDungeonTbl : RowTbl<DefenseDungeonTbl>
{
}
