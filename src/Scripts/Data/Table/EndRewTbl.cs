//
// EndRewTbl
// 무한 던전 보상 테이블: Resources/Table/EndRew.txt
//
public class EndRewTbl : RowTbl<EndRewTbl>
{
}
