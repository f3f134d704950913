//
// TutorialTbl
// 튜토리얼 테이블: Resources/Table/Tutorial.txt
//
public class TutorialTbl : RowTbl<TutorialTbl>
{
}
