//
// MobRegenTbl
// 몬스터 생성 테이블: Resources/Table/MobRegen.txt
//
public class MobRegenTbl : RowTbl<MobRegenTbl>
{
}
