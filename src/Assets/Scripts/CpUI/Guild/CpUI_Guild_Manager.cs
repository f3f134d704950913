using UnityEngine;
using NETWORK.Protocol;

// 길드 관리 창: 공지/소개 수정(탭 0), 가입 신청자 수락/거절(탭 1), 길드원 직급 변경/추방과 정렬(탭 2), 가입 신청 받기 on/off
public class CpUI_Guild_Manager : MonoBehaviour
{
	public GameObject		m_goNotice;			// 공지/소개 탭
	public GameObject		m_goAskList;		// 가입 신청자 탭
	public GameObject		m_goList;
	public CpUI_Guild_Info_Item[]	m_aItem = new CpUI_Guild_Info_Item[Def.GUILD_MAX];
	public GameObject		m_goMember;			// 길드원 탭
	public GameObject		m_goMemberList;
	public CpUI_Guild_Info_Item[]	m_aMember = new CpUI_Guild_Info_Item[Def.GUILD_MAX];

	public UILabel			m_ulTitle;
	public UILabel			m_ulCurText;		// 현재 공지 또는 소개
	public UILabel			m_ulState;			// 가입 신청 받기 상태
	public UIInput			m_Input;

	public static int		m_nNoticeTab = 0;	// 0: 공지, 1: 소개
	public static int		m_nSort = 0;		// 0: 직급, 1: 레벨, 2: 최근 접속

	public static CpUI_Guild_Manager m_This = null;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Guild_Manager Show(bool bShow, int nTab = 0)
	{
		if (bShow == false)
		{
			if (m_This != null)
			{
				GameObject.Destroy(m_This.gameObject);
				m_This = null;
			}
			return null;
		}

		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "Guild_Manager", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_Guild_Manager>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Guild_Manager is Nothing. Prefabs/UI/Guild_Manager");
				return null;
			}

			CpUI_Guild_Info.MakeRows("Guild_Ask_Item", m_This.m_goList, m_This.m_aItem);
			CpUI_Guild_Info.MakeRows("Guild_Member_Item", m_This.m_goMemberList, m_This.m_aMember);

			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -150f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		m_This.m_goNotice.SetActive(nTab == 0);
		m_This.m_goAskList.SetActive(nTab == 1);
		m_This.m_goMember.SetActive(nTab == 2);
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulTitle, KW.Get(m_nNoticeTab == 0 ? "STR_GUILD_NOTICE" : "STR_GUILD_INTRODUCE"), true, true);
		Utility.SetTextWithFont(m_ulCurText, m_nNoticeTab == 0 ? Guild.m_Guild.szNotice : Guild.m_Guild.szIntroduce, true, true);
		Utility.SetTextWithFont(m_ulState, KW.Get(Guild.m_Guild.byType == 0 ? "STR_GUILD_ASK_ON" : "STR_GUILD_ASK_OFF"), true, true);
		m_Input.maxChars = m_nNoticeTab == 0 ? Def.GUILD_NOTICE_LEN : Def.GUILD_INTRODUCE_LEN;

		for (int i = 0; i < m_aItem.Length; ++i)
		{
			m_aItem[i].gameObject.SetActive(i < Guild.m_AskList.Count);
			if (i < Guild.m_AskList.Count)
				CpUI_Guild_Info.UpdateMember(m_aItem[i], Guild.m_AskList[i]);
		}
		for (int i = 0; i < m_aMember.Length; ++i)
		{
			m_aMember[i].gameObject.SetActive(i < Guild.m_MemberList.Count);
			if (i < Guild.m_MemberList.Count)
				CpUI_Guild_Info.UpdateMember(m_aMember[i], Guild.m_MemberList[i]);
		}
	}

	// 길드원 탭의 줄(nIdx)의 길드원을 직급 변경/추방 대상(UserProfile.m_strUserName)으로
	public static void SelectMember(int nIdx)
	{
		if (m_This != null && nIdx >= 0 && nIdx < Guild.m_MemberList.Count)
			UserProfile.m_strUserName = Guild.m_MemberList[nIdx].szName;
	}

	public static void TapChangeNoticeIntro(int nTab)
	{
		m_nNoticeTab = nTab;
		if (m_This != null)
		{
			m_This.m_Input.text = string.Empty;
			m_This.UpdateUI();
		}
	}

	// 길드원 정렬
	public static void TapChangeSorting(int nSort)
	{
		m_nSort = nSort;
		switch (nSort)
		{
		case 1:	Guild.m_MemberList.Sort((a, b) => b.byLv.CompareTo(a.byLv));	break;
		case 2:	Guild.m_MemberList.Sort((a, b) => b.nLastLogin.CompareTo(a.nLastLogin));	break;
		default:	Guild.m_MemberList.Sort((a, b) => a.nGrade.CompareTo(b.nGrade));	break;
		}
		if (CpUI_Guild_Info.IsShow())
			CpUI_Guild_Info.m_This.UpdateUI();
		if (m_This != null)
			m_This.UpdateUI();
	}
}
