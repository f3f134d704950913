//
// RaidRewTbl
// 레이드 보상 테이블: Resources/Table/RaidRew.txt
//
public class RaidRewTbl : RowTbl<RaidRewTbl>
{
}
