//
// DefeatGuideTbl
// 패배 가이드 테이블: Resources/Table/DefeatGuide.txt
//
public class DefeatGuideTbl : RowTbl<DefeatGuideTbl>
{
}
