using UnityEngine;

// 파티 화면의 멤버 슬롯.
public class CpUI_PartyEx_PartyMember_Item : MonoBehaviour
{
	public CpUI_UnitIcon	m_UnitIcon;
	public UISprite			m_LeaderMark;
	public UISprite			m_FriendMark;
	public UISprite			m_FriendBg;
}
