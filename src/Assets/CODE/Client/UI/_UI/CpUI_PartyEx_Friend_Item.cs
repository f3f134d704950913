using UnityEngine;

// 파티 화면의 함께 탐색할 친구 목록 항목.
public class CpUI_PartyEx_Friend_Item : MonoBehaviour
{
	public CpUI_UnitIcon	m_UnitIcon;
	public UILabel			m_ulName;
	public UILabel			m_ulPower;
	public GameObject		m_goSelect;
	public CpCmd			m_cmdSelectBtn;

	public void UpdateUI(CFriend friend)
	{
		gameObject.SetActive(true);
		Utility.SetTextWithFont(m_ulName, friend.data.szFriendName);
		if (friend.LeaderUnit.IsValid())
		{
			m_UnitIcon.UpdateUI(friend.LeaderUnit, true, true, true);
			Utility.SetTextWithFont(m_ulPower, ((int)CUnit.Calc_Power(friend.LeaderUnit)).ToString());
		}
	}

	public void UpdateUI_Select(bool bSelect)
	{
		m_goSelect.SetActive(bSelect);
	}
}
