using System;
using UnityEngine;
using NETWORK.Protocol;

// 내 길드 창: 길드 정보와 길드원/길드전 순위/레이드 기여도 리스트(CpUI_Guild_Info_Item)
public class CpUI_Guild_Info : MonoBehaviour
{
	public GameObject		m_goList;
	public CpUI_Guild_Info_Item[]	m_aItem = new CpUI_Guild_Info_Item[Def.GUILD_MAX];

	public UILabel			m_ulGuildName;
	public UILabel			m_ulGuildLv;
	public UILabel			m_ulMaster;
	public UILabel			m_ulMember;
	public UILabel			m_ulNotice;
	public UILabel			m_ulIntroduce;
	public UILabel			m_ulPoint;			// 내 길드 포인트
	public GameObject		m_goBtnManager;		// 길드마스터/부길드마스터만
	public UILabel			m_ulWarGuild;		// 길드전 상대 길드

	public int				m_nTab = 0;			// 0: 길드원, 1: 길드전 순위, 2: 레이드 기여도

	public static CpUI_Guild_Info m_This = null;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Guild_Info Show(bool bShow, int nTab = 0)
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
			GameObject go = ResourceMgr.Instantiate("UI", "Guild_Info", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_Guild_Info>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Guild_Info is Nothing. Prefabs/UI/Guild_Info");
				return null;
			}

			GameObject goItem = (GameObject)ResourceMgr.Load("UI", "Guild_Info_Item", eLoadType.AssetBundle);
			for (int i = 0; i < m_This.m_aItem.Length; ++i)
			{
				GameObject goRow = (GameObject)Instantiate(goItem);
				goRow.transform.parent = m_This.m_goList.transform;
				goRow.transform.localPosition = new Vector3(0f, -90f * i, 0f);
				goRow.name = i.ToString();
				m_This.m_aItem[i] = goRow.GetComponent<CpUI_Guild_Info_Item>();
			}

			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -100f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		m_This.m_nTab = nTab;
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		GUILD_DATA guild = Guild.m_Guild;
		Utility.SetTextWithFont(m_ulGuildName, guild.szName, true, true);
		Utility.SetTextWithFont(m_ulGuildLv, "LV." + guild.nLv, true, true);
		Utility.SetTextWithFont(m_ulMaster, guild.szMaster, true, true);
		Utility.SetTextWithFont(m_ulMember, Guild.m_MemberList.Count + "/" + Def.GUILD_MAX, true, true);
		Utility.SetTextWithFont(m_ulNotice, guild.szNotice, true, true);
		Utility.SetTextWithFont(m_ulIntroduce, guild.szIntroduce, true, true);
		Utility.SetTextWithFont(m_ulWarGuild, guild.szWarName, true, true);

		GUILD_MEMBER_DATA my = Guild.GetMyGuildInfo();
		Utility.SetTextWithFont(m_ulPoint, my == null ? "0" : my.nGuildPoint.ToString(), true, true);
		m_goBtnManager.SetActive(my != null && my.nGrade <= (int)eGuildGrade.eGD_ViceMaster);

		for (int i = 0; i < m_aItem.Length; ++i)
		{
			CpUI_Guild_Info_Item row = m_aItem[i];
			switch (m_nTab)
			{
			case 1:
				row.gameObject.SetActive(i < Guild.m_RankList.Count);
				if (i < Guild.m_RankList.Count)
				{
					GUILD_RANK_DATA rank = Guild.m_RankList[i];
					Utility.SetTextWithFont(row.m_ulRank, rank.nRanking.ToString(), true, true);
					Utility.SetTextWithFont(row.m_ulName, rank.szGuildName, true, true);
					Utility.SetTextWithFont(row.m_ulLv, "LV." + rank.nLv, true, true);
					Utility.SetTextWithFont(row.m_ulScore, rank.nPoint.ToString(), true, true);
				}
				break;
			case 2:
				row.gameObject.SetActive(i < Guild.m_RaidRankList.Count);
				if (i < Guild.m_RaidRankList.Count)
				{
					UpdateMember(row, Guild.m_RaidRankList[i]);
					Utility.SetTextWithFont(row.m_ulRank, (i + 1).ToString(), true, true);
					Utility.SetTextWithFont(row.m_ulScore, Guild.m_RaidRankList[i].nRaidPoint.ToString(), true, true);
				}
				break;
			default:
				row.gameObject.SetActive(i < Guild.m_MemberList.Count);
				if (i < Guild.m_MemberList.Count)
					UpdateMember(row, Guild.m_MemberList[i]);
				break;
			}
		}
	}

	// 길드원 한 줄 (가입 신청자 리스트도 같이 씀)
	public static void UpdateMember(CpUI_Guild_Info_Item row, GUILD_MEMBER_DATA data)
	{
		Utility.SetTextWithFont(row.m_ulName, data.szName, true, true);
		Utility.SetTextWithFont(row.m_ulLv, "LV." + data.byLv, true, true);
		if (data.byState == 1)
			Utility.SetTextWithFont(row.m_ulLastLogin, KW.Get("STR_GUILD_CONNECT"), true, true);
		else
			Utility.SetTextWithFont(row.m_ulLastLogin, new DateTime(1970, 1, 1).AddSeconds(data.nLastLogin).ToString("yyyy-MM-dd HH:mm"), true, true);
		row.m_usGrade.spriteName = "Icon_GuildGrade_" + data.nGrade;
		row.m_Icon.UpdateUI(UnitTbl.GetData(data.leaderUnitData.wIdx), false);
	}
}
