//
// ChainTbl
// 연계 (체인) 테이블: Resources/Table/Chain.txt
//
public class ChainTbl : RowTbl<ChainTbl>
{
}
