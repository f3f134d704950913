using UnityEngine;

// 무한던전 파티(팀) 한 줄 : 팀 이름, 유닛 아이콘, 전투력.
public class CpUI_Battle_ED_Party : MonoBehaviour
{
	public UILabel			m_ulTeam;
	public UILabel			m_ulPower;
	public CpUI_UnitIcon[]	m_aUnitIcon = new CpUI_UnitIcon[5];
}
