//
// GWarRewTbl
// 길드전 보상 테이블: Resources/Table/GWarRew.txt
//
public class GWarRewTbl : RowTbl<GWarRewTbl>
{
}
