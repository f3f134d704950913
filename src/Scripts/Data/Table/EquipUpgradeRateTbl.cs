//
// EquipUpgradeRateTbl
// 장비 강화 확률 테이블: Resources/Table/EquipUpgradeRate.txt
//
public class EquipUpgradeRateTbl : RowTbl<EquipUpgradeRateTbl>
{
}
