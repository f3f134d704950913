//
// GuildExpTbl
// 길드 경험치 테이블: Resources/Table/GuildExp.txt
//
public class GuildExpTbl : RowTbl<GuildExpTbl>
{
}
