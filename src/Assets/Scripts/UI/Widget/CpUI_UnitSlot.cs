using UnityEngine;

// 유닛 목록의 칸: 유닛 아이콘과 파티, 리더, 가림, 선택 표시.
public class CpUI_UnitSlot : MonoBehaviour
{
	public CpUI_UnitIcon	m_UnitIcon;
	public UISprite			m_party;
	public UISprite			m_leader;
	public UISprite			m_mask;
	public UISprite			m_select;

	public void UpdateUI(CUnitInfo unit, bool bShowLv = true)
	{
		m_UnitIcon.UpdateUI(unit, bShowLv, true, true);
	}
}
