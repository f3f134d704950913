//
// UnitMedalExpTbl
// 유닛 메달 경험치 테이블: Resources/Table/UnitMedalExp.txt
//
public class UnitMedalExpTbl : RowTbl<UnitMedalExpTbl>
{
}
