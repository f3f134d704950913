//
// StoryTbl
// 스토리 테이블: Resources/Table/Story.txt
//
public class StoryTbl : RowTbl<StoryTbl>
{
}
