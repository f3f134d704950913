//
// RealRaidRewTbl
// 실시간 레이드 보상 테이블: Resources/Table/RealRaidRew.txt
//
public class RealRaidRewTbl : RowTbl<RealRaidRewTbl>
{
}
