//
// EquipUpgradeTbl
// 장비 강화 테이블: Resources/Table/EquipUpgrade.txt
//
public class EquipUpgradeTbl : RowTbl<EquipUpgradeTbl>
{
}
