using UnityEngine;
using NETWORK.Protocol;

// 길드 가입 전 창: 추천/검색 길드 리스트(CpUI_Guild_Item), 길드 생성, 길드 정보보기
public class CpUI_Guild : MonoBehaviour
{
	public GameObject		m_goList;
	public CpUI_Guild_Item[]	m_aItem = new CpUI_Guild_Item[Def.GUILD_RECOMMEND];

	public UILabel			m_ulTitle;
	public UILabel			m_ulAskGuild;		// 가입 신청중인 길드
	public UIInput			m_InputName;		// 생성할 길드명
	public UIInput			m_InputIntro;		// 생성할 길드 소개
	public UIInput			m_InputFind;		// 검색할 길드명

	public GameObject		m_goInfo;			// 길드 정보보기
	public UILabel			m_ulInfoName;
	public UILabel			m_ulInfoMaster;
	public UILabel			m_ulInfoIntro;
	public UILabel			m_ulInfoMember;

	public static CpUI_Guild m_This = null;

	public static bool IsShow()
	{
		return m_This != null;
	}

	// eUI.Guild 의 창: 길드가 있으면 내 길드 창(Guild.GuildOpen), 닫을 때는 길드 창 모두
	public static CpUI_Guild Show(bool bShow, int nState = 0)
	{
		if (bShow && Guild.IsJoined())
		{
			Guild.GuildOpen(nState);
			return null;
		}
		if (bShow == false)
		{
			CpUI_Guild_Manager.Show(false);
			CpUI_Guild_Info.Show(false);
			if (m_This != null)
			{
				GameObject.Destroy(m_This.gameObject);
				m_This = null;
			}
			return null;
		}

		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "Guild", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_Guild>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Guild is Nothing. Prefabs/UI/Guild");
				return null;
			}

			GameObject goItem = (GameObject)ResourceMgr.Load("UI", "Guild_Item", eLoadType.AssetBundle);
			for (int i = 0; i < m_This.m_aItem.Length; ++i)
			{
				GameObject goRow = (GameObject)Instantiate(goItem);
				goRow.transform.parent = m_This.m_goList.transform;
				goRow.transform.localPosition = new Vector3(0f, -90f * i, 0f);
				goRow.name = i.ToString();
				m_This.m_aItem[i] = goRow.GetComponent<CpUI_Guild_Item>();
				goRow.transform.Find("BtnAsk").GetComponent<CpCmd>().Value[0] = i;
				goRow.transform.Find("BtnCancle").GetComponent<CpCmd>().Value[0] = i;
				goRow.transform.Find("BtnInfo").GetComponent<CpCmd>().Value[0] = i;
			}

			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -100f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
			Guild.SendRecommendRefresh();
		}
		m_This.m_goInfo.SetActive(false);
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulTitle, KW.Get("STR_GUILD01"), true, true);
		Utility.SetTextWithFont(m_ulAskGuild, User.data.m_szAskGuildName, true, true);

		for (int i = 0; i < m_aItem.Length; ++i)
		{
			if (i >= Guild.m_RecommendList.Count)
			{
				m_aItem[i].gameObject.SetActive(false);
				continue;
			}
			GUILD_DATA data = Guild.m_RecommendList[i];
			CpUI_Guild_Item row = m_aItem[i];
			row.gameObject.SetActive(true);
			Utility.SetTextWithFont(row.m_ulLv, "LV." + data.nLv, true, true);
			Utility.SetTextWithFont(row.m_ulGuildName, data.szName, true, true);
			Utility.SetTextWithFont(row.m_ulOwner, data.szMaster, true, true);
			Utility.SetTextWithFont(row.m_ulNumber, (i + 1).ToString(), true, true);
			Utility.SetTextWithFont(row.m_ulPeople, data.nMemberCnt + "/" + Def.GUILD_MAX, true, true);

			bool bAsked = data.szName == User.data.m_szAskGuildName;
			row.m_goBtnAsk.SetActive(bAsked == false && data.nMemberCnt < Def.GUILD_MAX);
			row.m_goBtnCancle.SetActive(bAsked);
			row.m_goFree.SetActive(data.byType == 0);
		}
	}

	public void ShowGuildInfo(bool bShow)
	{
		m_goInfo.SetActive(bShow);
		if (bShow == false)
			return;
		Utility.SetTextWithFont(m_ulInfoName, Guild.m_FindGuild.szName, true, true);
		Utility.SetTextWithFont(m_ulInfoMaster, Guild.m_FindGuild.szMaster, true, true);
		Utility.SetTextWithFont(m_ulInfoIntro, Guild.m_FindGuild.szIntroduce, true, true);
		Utility.SetTextWithFont(m_ulInfoMember, Guild.m_FindGuild.nMemberCnt.ToString(), true, true);
	}
}
