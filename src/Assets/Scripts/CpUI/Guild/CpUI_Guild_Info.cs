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
	public GameObject		m_goWarList;		// 길드전 상대 길드원: 고르면 그 길드원과 싸운다 (GD_Enter_War_Battle)
	public CpUI_Guild_Info_Item[]	m_aWarItem = new CpUI_Guild_Info_Item[Def.GUILD_MAX];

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

			MakeRows("Guild_Info_Item", m_This.m_goList, m_This.m_aItem);
			MakeRows("Guild_War_Item", m_This.m_goWarList, m_This.m_aWarItem);

			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -100f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		m_This.m_nTab = nTab;
		m_This.UpdateUI();
		return m_This;
	}

	// goList 아래에 줄 프리팹(strItem)으로 aItem 의 줄들을 만든다. 줄의 버튼(CpCmd) Value[0] 은 줄 번호
	public static void MakeRows(string strItem, GameObject goList, CpUI_Guild_Info_Item[] aItem)
	{
		GameObject goItem = (GameObject)ResourceMgr.Load("UI", strItem, eLoadType.AssetBundle);
		for (int i = 0; i < aItem.Length; ++i)
		{
			GameObject goRow = (GameObject)Instantiate(goItem);
			goRow.transform.parent = goList.transform;
			goRow.transform.localPosition = new Vector3(0f, -90f * i, 0f);
			goRow.name = i.ToString();
			aItem[i] = goRow.GetComponent<CpUI_Guild_Info_Item>();
			foreach (CpCmd cmd in goRow.GetComponentsInChildren<CpCmd>(true))
				cmd.Value[0] = i;
		}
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

		// 길드전 상대 길드원, 고른 길드원에 체크
		for (int i = 0; i < m_aWarItem.Length; ++i)
		{
			m_aWarItem[i].gameObject.SetActive(i < Guild.m_WarUserList.Count);
			if (i >= Guild.m_WarUserList.Count)
				continue;
			Utility.SetTextWithFont(m_aWarItem[i].m_ulName, Guild.m_WarUserList[i].strName, true, true);
			Utility.SetTextWithFont(m_aWarItem[i].m_ulLv, "LV." + Guild.m_WarUserList[i].nLv, true, true);
			m_aWarItem[i].m_usCheck.spriteName = i == Guild.m_byGW_CurSet ? "Icon_Check" : string.Empty;
		}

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
