using UnityEngine;

// 유저 정보 화면: 이름, 레벨, 길드, 코멘트, 대표 유닛. nState 2: 결투장에서 본 유저(BattleArena.m_BAUserInfo), 그 밖: 내 정보(User.data)
public class CpUI_UserProfile : MonoBehaviour
{
	public static CpUI_UserProfile m_This;

	public UILabel	m_ulName;
	public UILabel	m_ulLevel;
	public UILabel	m_ulGuild;
	public UILabel	m_ulComment;
	public UILabel	m_ulLeader;

	public static CpUI_UserProfile Show(bool bShow, int nState = 0)
	{
		if (!bShow)
		{
			if (m_This != null)
				Destroy(m_This.gameObject);
			m_This = null;
			return null;
		}

		if (m_This == null)
		{
			m_This = UIMgr.OpenScreen<CpUI_UserProfile>("Prefabs/UI/UserProfile");
			if (m_This == null)
				return null;
		}

		m_This.UpdateUI(nState);
		return m_This;
	}

	public void UpdateUI(int nState)
	{
		CUnitInfo leader;
		if (nState == 2)
		{
			CBAUserInfo info = BattleArena.m_BAUserInfo;
			UserProfile.m_strUserName = info.strName;
			Utility.SetTextWithFont(m_ulLevel, "Lv." + info.nLv);
			Utility.SetTextWithFont(m_ulGuild, info.strGuildName);
			Utility.SetTextWithFont(m_ulComment, info.strComment);
			leader = info.m_BAUserLeaderUnit;
		}
		else
		{
			UserProfile.m_strUserName = User.data.chName;
			Utility.SetTextWithFont(m_ulLevel, "Lv." + User.data.byLevel);
			Utility.SetTextWithFont(m_ulGuild, User.data.m_szGuildName);
			Utility.SetTextWithFont(m_ulComment, string.Empty);
			leader = User.GetUnit(User.data.m_nLeaderUnitSerial);
		}
		Utility.SetTextWithFont(m_ulName, UserProfile.m_strUserName);
		Utility.SetTextWithFont(m_ulLeader, leader != null && leader.tbl != null ? leader.tbl.aName[(int)Main.m_eLanguage] : string.Empty);
	}
}
