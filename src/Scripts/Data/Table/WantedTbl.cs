//
// WantedTbl
// 현상수배 테이블: Resources/Table/Wanted.txt
//
public class WantedTbl : RowTbl<WantedTbl>
{
}
