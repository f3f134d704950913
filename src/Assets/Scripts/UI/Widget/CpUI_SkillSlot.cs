using UnityEngine;

// 스킬 목록의 칸.
public class CpUI_SkillSlot : MonoBehaviour
{
	public UILabel		m_ulSkillName;
	public UILabel		m_ulSkillDesc;
	public UITexture	m_utSkillIcon;
}
