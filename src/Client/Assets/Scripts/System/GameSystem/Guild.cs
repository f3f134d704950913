using System;
using System.Collections.Generic;
using UnityEngine;
using NETWORK;
using NETWORK.Protocol;

// 길드: 길드 정보, 길드원/가입신청/추천/순위/로그 리스트와 길드 요청/응답
public class Guild
{
	public enum eUIGuildDay { Sunday = 0, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }

	// 길드전 상대 길드원 정보
	public class CGWUserInfo
	{
		public string strName;
		public int nLv;
		public int nGrade;
		public int nWarPoint;
	}

	public static GUILD_DATA				m_Guild			= new GUILD_DATA(true);	// 내 길드
	public static int						m_nMoney		= 0;
	public static List<GUILD_MEMBER_DATA>	m_MemberList	= new List<GUILD_MEMBER_DATA>();	// 길드원
	public static List<GUILD_MEMBER_DATA>	m_AskList		= new List<GUILD_MEMBER_DATA>();	// 가입 신청자
	public static List<GUILD_DATA>			m_RecommendList	= new List<GUILD_DATA>();	// 추천/검색 길드
	public static GUILD_DATA				m_FindGuild		= new GUILD_DATA(true);	// 정보보기 길드
	public static List<GUILD_MEMBER_DATA>	m_FindMemberList = new List<GUILD_MEMBER_DATA>();
	public static List<GUILD_RANK_DATA>		m_RankList		= new List<GUILD_RANK_DATA>();	// 길드전 순위
	public static List<GUILD_MEMBER_DATA>	m_RaidRankList	= new List<GUILD_MEMBER_DATA>();	// 레이드 기여도 순위
	public static List<GUILD_LOG_DATA>		m_LogList		= new List<GUILD_LOG_DATA>();	// 길드전 로그
	public static List<GUILD_LOG_DATA>		m_MemberLogList	= new List<GUILD_LOG_DATA>();	// 상세 길드전 로그

	public static GUILD_DATA				m_WarGuild		= new GUILD_DATA(true);	// 길드전 상대 길드
	public static List<CGWUserInfo>			m_WarUserList	= new List<CGWUserInfo>();
	public static CPartyInfo				m_WarEnemyParty	= null;	// 매칭된 상대 파티
	public static byte						m_byGW_CurSet	= 0;	// 길드전 현재 세트
	public static GUILD_BATTLE_ROOM_DATA	m_BattleRoom;

	public static eUIGuildDay				m_eToday		= eUIGuildDay.Sunday;
	public static bool						m_bGuildLoading	= false;
	public static int						m_nTab			= 0;

	public static bool IsJoined()
	{
		return string.IsNullOrEmpty(User.data.m_szGuildName) == false;
	}

	public static GUILD_MEMBER_DATA GetMyGuildInfo()
	{
		for (int i = 0; i < m_MemberList.Count; ++i)
			if (m_MemberList[i].szName == User.data.chName)
				return m_MemberList[i];
		return null;
	}

	public static eGuildGrade GetGuildGrade()
	{
		GUILD_MEMBER_DATA my = GetMyGuildInfo();
		return my == null ? (eGuildGrade)int.MaxValue : (eGuildGrade)my.nGrade;
	}

	static void Send(byte msg, object packet)
	{
		Connecting.Show(true, 10.0f);
		Net.Send(LINE.GAME, MSGT.GUILD, msg, packet);
	}

	static void SendInfoReq(byte msg, string szGuildName)
	{
		GUILD_INFO_REQ_C_TO_S send = new GUILD_INFO_REQ_C_TO_S(true);
		send.nSeq = User.data.m_nGuildChannel;
		send.szGuildName = szGuildName;
		Send(msg, send);
	}

	static void UpdateUI()
	{
		if (CpUI_Guild.IsShow()) CpUI_Guild.m_This.UpdateUI();
		if (CpUI_Guild_Info.IsShow()) CpUI_Guild_Info.m_This.UpdateUI();
		if (CpUI_Guild_Manager.IsShow()) CpUI_Guild_Manager.m_This.UpdateUI();
		if (CpUI_GuildSkill.IsShow()) CpUI_GuildSkill.m_This.UpdateUI();
		if (CpUI_GuildRaid.IsShow()) CpUI_GuildRaid.m_This.UpdateUI();
	}

	// 길드 스킬을 nSkillLv 에서 한 레벨 올리는 데 드는 길드 포인트 (다음 레벨 x 10)
	public static int GetSkillUpCost(int nSkillLv)
	{
		return (nSkillLv + 1) * 10;
	}

	static void Notice(string strKey)
	{
		MsgBox.Open(eMsgBoxType.OneButton, KW.Get(strKey), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
	}

	#region 창
	// 길드 입장: 가입 길드가 있으면 길드 정보, 없으면 추천 길드
	public static void GuildOpen(int nTab)
	{
		m_nTab = nTab;
		m_eToday = (eUIGuildDay)DateTime.Now.DayOfWeek;
		if (IsJoined())
		{
			CpUI_Guild.Show(false);
			CpUI_Guild_Info.Show(true, nTab);
			m_bGuildLoading = true;
			SendInfoReq(GUILD_MSG.GUILD_INFO_REQ, User.data.m_szGuildName);
		}
		else
		{
			CpUI_Guild_Info.Show(false);
			CpUI_Guild.Show(true, nTab);	// a new window asks for the recommended guilds
		}
	}

	// 길드 관리 창 (0: 공지/소개, 1: 가입 신청자, 2: 길드원). 열려 있을 때 0 은 닫기 (관리 창의 닫기 버튼)
	public static void GuildMGROpen(int nTab)
	{
		if (nTab == 0 && CpUI_Guild_Manager.IsShow())
		{
			CpUI_Guild_Manager.Show(false);
			return;
		}
		CpUI_Guild_Manager.Show(true, nTab);
		if (nTab == 1)
			SendInfoReq(GUILD_MSG.GUILD_ASK_LIST_REQ, m_Guild.szName);
	}

	public static void GuildWarOpen(bool bShow, int nTab)
	{
		m_nTab = nTab;
		CpUI_Guild_Info.Show(bShow, nTab);
		if (bShow)
			SendGuildWarInfoFind(nTab);
	}

	public static void GuildRaidOpen(bool bShow, int nTab)
	{
		m_nTab = nTab;
		CpUI_Guild_Info.Show(bShow, nTab);
		if (bShow)
			SendGuildRaidInfoFind(nTab);
	}

	public static void AttendHelp()
	{
		MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_GUILD_ATTEND_HELP"), KW.Get("STR_GUILD_ATTEND"), eCmd.CloseMsgBox, eCmd.CloseMsgBox);
	}

	public static void ContributeHelp()
	{
		MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_GUILD_CONTRIBUTE_HELP"), KW.Get("STR_GUILD_CONTRIBUTE"), eCmd.CloseMsgBox, eCmd.CloseMsgBox);
	}

	// 길드 상점 상품 (StoreTbl 의 eStore.Guild)
	public static List<CStoreData> GetStoreList()
	{
		if (m_StoreList.Count == 0)
			foreach (CStoreData tbl in StoreTbl.m_mapData.Values)
				if (tbl.estore == eStore.Guild)
					m_StoreList.Add(tbl);
		return m_StoreList;
	}
	static List<CStoreData> m_StoreList = new List<CStoreData>();

	// 길드 상점 슬롯 선택 -> 구매 확인 (eCmd.UseStore -> Store.SendUseStore)
	public static void GuildStoreSelectSlot(int nIdx)
	{
		List<CStoreData> list = GetStoreList();
		if (nIdx < 0 || nIdx >= list.Count || MsgBox.bShow)
			return;

		GUILD_MEMBER_DATA my = GetMyGuildInfo();
		if (my == null || list[nIdx].nGuildPoint > my.nGuildPoint)
		{
			Notice("STR_MSG_GUILDSTORE03");
			return;
		}
		Store.m_StoreData = list[nIdx];
		if (Store.InvenCheck(list[nIdx]) == false || Store.CheckMoney(list[nIdx]) == false)
			return;
		MsgBox.Open(eMsgBoxType.Price, KW.Get("STR_MESSAGE_27_16"), list[nIdx].Name[(int)Main.m_eLanguage],
			eCmd.UseStore, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, list[nIdx].IconCode, eGrade.CNT);
	}
	#endregion

	#region 요청
	public static void SendRecommendRefresh()
	{
		Send(GUILD_MSG.GUILD_RECOMMEND_REQ, new GUILD_RECOMMEND_REQ_C_TO_S(true));
	}

	public static void SendGuildCreate()
	{
		if (CpUI_Guild.IsShow() == false)
			return;
		string szName = CpUI_Guild.m_This.m_InputName.text;
		if (string.IsNullOrEmpty(szName))
		{
			Notice("STR_MSG_GUILD29");
			return;
		}
		if (User.data.byLevel < Def.GUILD_FOUNDATION_LV)
		{
			Notice("STR_MSG_GUILD04");
			return;
		}
		if (User.data.nMoney < Def.GUILD_FOUNDATION_COST)
		{
			Notice("STR_MSG_GUILD05");
			return;
		}
		GUILD_CREATE_REQ_C_TO_S send = new GUILD_CREATE_REQ_C_TO_S(true);
		send.szGuildName = szName;
		send.szIntroduce = CpUI_Guild.m_This.m_InputIntro.text;
		Send(GUILD_MSG.GUILD_CREATE_REQ, send);
	}

	public static void SendGuildFind()
	{
		if (CpUI_Guild.IsShow() == false || string.IsNullOrEmpty(CpUI_Guild.m_This.m_InputFind.text))
			return;
		SendInfoReq(GUILD_MSG.GUILD_FIND_REQ, CpUI_Guild.m_This.m_InputFind.text);
	}

	public static void SendGuildInfoFind(int nIdx)
	{
		if (nIdx < 0 || nIdx >= m_RecommendList.Count)
			return;
		SendInfoReq(GUILD_MSG.GUILD_FIND_INFO_REQ, m_RecommendList[nIdx].szName);
	}

	public static void SendGuildJoin(int nIdx)
	{
		if (nIdx < 0 || nIdx >= m_RecommendList.Count)
			return;
		GUILD_JOIN_REQ_C_TO_S send = new GUILD_JOIN_REQ_C_TO_S(true);
		send.nLv = User.data.byLevel;
		send.szGuildName = m_RecommendList[nIdx].szName;
		Send(GUILD_MSG.GUILD_JOIN_REQ, send);
	}

	// 정보보기 중인 길드에 가입 신청
	public static void SendGuildSelectJoin()
	{
		GUILD_JOIN_REQ_C_TO_S send = new GUILD_JOIN_REQ_C_TO_S(true);
		send.nLv = User.data.byLevel;
		send.szGuildName = m_FindGuild.szName;
		Send(GUILD_MSG.GUILD_JOIN_REQ, send);
	}

	public static void SendGuildJoinCancle(int nIdx)
	{
		GUILD_JOIN_CANCLE_REQ_C_TO_S send = new GUILD_JOIN_CANCLE_REQ_C_TO_S(true);
		send.szGuildName = (nIdx >= 0 && nIdx < m_RecommendList.Count) ? m_RecommendList[nIdx].szName : User.data.m_szAskGuildName;
		Send(GUILD_MSG.GUILD_JOIN_CANCLE_REQ, send);
	}

	// 가입 신청 받기 on/off
	public static void SendGuildStateChange()
	{
		GUILD_STATE_CHANGE_REQ_C_TO_S send = new GUILD_STATE_CHANGE_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		send.byType = (byte)(m_Guild.byType == 0 ? 1 : 0);
		Send(GUILD_MSG.GUILD_STATE_CHANGE_REQ, send);
	}

	public static void SendGuildAccept(int nIdx)
	{
		if (nIdx < 0 || nIdx >= m_AskList.Count)
			return;
		GUILD_ACCEPT_REQ_C_TO_S send = new GUILD_ACCEPT_REQ_C_TO_S(true);
		send.nLv = m_AskList[nIdx].byLv;
		send.szGuildName = m_Guild.szName;
		send.szTargetName = m_AskList[nIdx].szName;
		send.Seq = m_AskList[nIdx].leaderUnitData.Serial;
		Send(GUILD_MSG.GUILD_ACCEPT_REQ, send);
	}

	public static void SendGuildRefusal(int nIdx)
	{
		if (nIdx < 0 || nIdx >= m_AskList.Count)
			return;
		GUILD_REFUSAL_REQ_C_TO_S send = new GUILD_REFUSAL_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		send.szTargetName = m_AskList[nIdx].szName;
		Send(GUILD_MSG.GUILD_REFUSAL_REQ, send);
	}

	public static void SendGuildSecede()
	{
		GUILD_SECEDE_REQ_C_TO_S send = new GUILD_SECEDE_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		Send(GUILD_MSG.GUILD_SECEDE_REQ, send);
	}

	// 관리 창의 공지/소개 탭 문구 수정
	public static void SendGuildNoticeChange()
	{
		if (CpUI_Guild_Manager.IsShow() == false)
			return;
		string str = CpUI_Guild_Manager.m_This.m_Input.text;
		if (CpUI_Guild_Manager.m_nNoticeTab == 0)
		{
			GUILD_NOTICE_CHANGE_REQ_C_TO_S send = new GUILD_NOTICE_CHANGE_REQ_C_TO_S(true);
			send.szGuildName = m_Guild.szName;
			send.szNotice = str;
			Send(GUILD_MSG.GUILD_NOTICE_CHANGE_REQ, send);
		}
		else
		{
			GUILD_INTRODUCE_CHANGE_REQ_C_TO_S send = new GUILD_INTRODUCE_CHANGE_REQ_C_TO_S(true);
			send.szGuildName = m_Guild.szName;
			send.szIntroduce = str;
			Send(GUILD_MSG.GUILD_INTRODUCE_CHANGE_REQ, send);
		}
	}

	public static void SendGuildMemberKick(string szName)
	{
		MsgBox.Close(false);
		GUILD_MEMBER_KICK_REQ_C_TO_S send = new GUILD_MEMBER_KICK_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		send.szTargetName = szName;
		Send(GUILD_MSG.GUILD_MEMBER_KICK_REQ, send);
	}

	// CpUI_Select_Option 에서 고른 직급으로 변경
	public static void SendGuildChangeGrade(int nGrade)
	{
		GUILD_GRADE_CHANGE_REQ_C_TO_S send = new GUILD_GRADE_CHANGE_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		send.szTargetName = UserProfile.m_strUserName;
		send.nGrade = nGrade;
		Send(GUILD_MSG.GUILD_GRADE_CHANGE_REQ, send);
	}

	public static void SendGuild_Attend()
	{
		GUILD_ATTEND_REQ_C_TO_S send = new GUILD_ATTEND_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		Send(GUILD_MSG.GUILD_ATTEND_REQ, send);
	}

	public static void SendAttendReward()
	{
		GUILD_ATTEND_REWARD_REQ_C_TO_S send = new GUILD_ATTEND_REWARD_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		Send(GUILD_MSG.GUILD_ATTEND_REWARD_REQ, send);
	}

	public static void SendGuild_Contribute(int nType)
	{
		GUILD_CONTRIBUTE_REQ_C_TO_S send = new GUILD_CONTRIBUTE_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		send.byType = (byte)nType;
		Send(GUILD_MSG.GUILD_CONTRIBUTE_REQ, send);
	}

	public static void SendGuild_SkillReset()
	{
		GUILD_SKILL_RESET_REQ_C_TO_S send = new GUILD_SKILL_RESET_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		Send(GUILD_MSG.GUILD_SKILL_RESET_REQ, send);
	}

	public static void SendGuild_SkillUp(int nSkillIdx)
	{
		GUILD_SKILL_UP_REQ_C_TO_S send = new GUILD_SKILL_UP_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		send.bySkillIdx = (byte)nSkillIdx;
		Send(GUILD_MSG.GUILD_SKILL_UP_REQ, send);
	}

	public static void SendGuild_LvUp()
	{
		GUILD_LV_UP_REQ_C_TO_S send = new GUILD_LV_UP_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		Send(GUILD_MSG.GUILD_LV_UP_REQ, send);
	}

	public static void SendGuild_RaidEnterReq()
	{
		GUILD_RAID_ENTER_REQ_C_TO_S send = new GUILD_RAID_ENTER_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		Send(GUILD_MSG.GUILD_RAID_ENTER_REQ, send);
	}

	public static void SendGuild_InitRemainRaidCnt()
	{
		MsgBox.Close(false);
		GUILD_INIT_REMAIN_RAID_CNT_REQ_C_TO_S send = new GUILD_INIT_REMAIN_RAID_CNT_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		Send(GUILD_MSG.GUILD_INIT_REMAIN_RAID_CNT_REQ, send);
	}

	// 0: 내 길드, 1: 상대 길드
	public static void SendGuildWarInfoFind(int nValue)
	{
		SendInfoReq(GUILD_MSG.GUILD_WAR_INFO_REQ, nValue == 0 ? m_Guild.szName : m_Guild.szWarName);
	}

	public static void SendGuildRaidInfoFind(int nValue)
	{
		SendInfoReq(GUILD_MSG.GUILD_INFO_REQ, m_Guild.szName);
	}

	public static void SendGuildWarMatching()
	{
		GUILD_WAR_MATCHING_REQ_C_TO_S send = new GUILD_WAR_MATCHING_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		Send(GUILD_MSG.GUILD_WAR_MATCHING_REQ, send);
	}

	public static void SendGuild_RankData()
	{
		GUILD_RANK_REQ_C_TO_S send = new GUILD_RANK_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		Send(GUILD_MSG.GUILD_RANK_DATA_REQ, send);
	}

	public static void SendGuild_RaidRankData()
	{
		GUILD_RAID_RANK_REQ_C_TO_S send = new GUILD_RAID_RANK_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		Send(GUILD_MSG.GUILD_RAID_RANK_REQ, send);
	}

	public static void SendGuild_WarMemberLogData()
	{
		GUILD_LOG_WAR_RESULT_REQ_C_TO_S send = new GUILD_LOG_WAR_RESULT_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		Send(GUILD_MSG.GUILD_LOG_WAR_RESULT_REQ, send);
	}

	// 상대 길드원(nIdx)의 파티 요청
	public static void SendGuild_WarEnemyParty(int nIdx)
	{
		if (nIdx < 0 || nIdx >= m_WarUserList.Count)
			return;
		m_byGW_CurSet = (byte)nIdx;
		GUILD_WAR_MATCH_PARTY_REQ_C_TO_S send = new GUILD_WAR_MATCH_PARTY_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szWarName;
		send.szTargetName = m_WarUserList[nIdx].strName;
		Send(GUILD_MSG.GUILD_WAR_MATCH_PARTY_REQ, send);
	}

	public static void SendGuild_WarEnemyCheck()
	{
		if (m_byGW_CurSet >= m_WarUserList.Count)
			return;
		GUILD_WAR_ENEMY_CHECK_REQ_C_TO_S send = new GUILD_WAR_ENEMY_CHECK_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szWarName;
		send.szTargetName = m_WarUserList[m_byGW_CurSet].strName;
		Send(GUILD_MSG.GUILD_WAR_ENEMY_CHECK_REQ, send);
	}

	public static void SendGuild_WarReward()
	{
		GUILD_WAR_REWARD_REQ_C_TO_S send = new GUILD_WAR_REWARD_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		Send(GUILD_MSG.GUILD_WAR_REWARD_REQ, send);
	}

	public static void SendGuild_RaidReward()
	{
		GUILD_RAID_REWARD_REQ_C_TO_S send = new GUILD_RAID_REWARD_REQ_C_TO_S(true);
		send.szGuildName = m_Guild.szName;
		Send(GUILD_MSG.GUILD_RAID_REWARD_REQ, send);
	}
	#endregion

	#region 응답
	static void SetMemberList(List<GUILD_MEMBER_DATA> list, ref GUILD_INFO_RES_S_TO_C recv)
	{
		list.Clear();
		for (int i = 0; i < recv.nCnt && i < recv.aGuildMemberData.Length; ++i)
			list.Add(new GUILD_MEMBER_DATA(recv.aGuildMemberData[i]));
	}

	// 내 길드 정보 (생성, 가입, 정보)
	public static void RecvGuildInfo(ref GUILD_INFO_RES_S_TO_C recv)
	{
		m_Guild = new GUILD_DATA(recv.GuildData);
		m_nMoney = recv.nMoney;
		SetMemberList(m_MemberList, ref recv);
		m_eToday = (eUIGuildDay)DateTime.Now.DayOfWeek;	// 길드 창을 거치지 않은 생성/가입에도 오늘의 레이드 보스

		User.data.m_szGuildName = m_Guild.szName;
		User.data.m_nGuildChannel = m_Guild.nSeq;
		User.data.m_szAskGuildName = string.Empty;
		if (Chatting.m_nGuildChannel == 0)
			Chatting.ConnectGuildChannel();	// 새로 만들거나 들어간 길드의 채팅 채널

		if (CpUI_Guild.IsShow() || m_bGuildLoading)
		{
			CpUI_Guild.Show(false);
			CpUI_Guild_Info.Show(true, m_nTab);
		}
		m_bGuildLoading = false;
		UpdateUI();
	}

	public static void RecvGuildFristConnectInfo(ref GUILD_INFO_RES_S_TO_C recv)
	{
		m_Guild = new GUILD_DATA(recv.GuildData);
		m_nMoney = recv.nMoney;
		SetMemberList(m_MemberList, ref recv);
		User.data.m_nGuildChannel = m_Guild.nSeq;
		Chatting.ConnectGuildChannel();
	}

	// 검색 결과: 길드 하나를 추천 리스트로
	public static void RecvFindGuild(ref GUILD_INFO_RES_S_TO_C recv)
	{
		m_RecommendList.Clear();
		m_RecommendList.Add(new GUILD_DATA(recv.GuildData));
		UpdateUI();
	}

	public static void RecvFindGuildInfo(ref GUILD_INFO_RES_S_TO_C recv)
	{
		m_FindGuild = new GUILD_DATA(recv.GuildData);
		SetMemberList(m_FindMemberList, ref recv);
		if (CpUI_Guild.IsShow())
			CpUI_Guild.m_This.ShowGuildInfo(true);
	}

	public static void RecvGuildAskList(ref GUILD_INFO_RES_S_TO_C recv)
	{
		SetMemberList(m_AskList, ref recv);
		UpdateUI();
	}

	public static void RecvGuildWarMyGuild(ref GUILD_INFO_RES_S_TO_C recv)
	{
		m_Guild = new GUILD_DATA(recv.GuildData);
		SetMemberList(m_MemberList, ref recv);
		UpdateUI();
	}

	public static void RecvGuildWarGuild(ref GUILD_INFO_RES_S_TO_C recv)
	{
		m_WarGuild = new GUILD_DATA(recv.GuildData);
		m_WarUserList.Clear();
		for (int i = 0; i < recv.nCnt && i < recv.aGuildMemberData.Length; ++i)
		{
			CGWUserInfo info = new CGWUserInfo();
			info.strName = recv.aGuildMemberData[i].szName;
			info.nLv = recv.aGuildMemberData[i].byLv;
			info.nGrade = recv.aGuildMemberData[i].nGrade;
			info.nWarPoint = recv.aGuildMemberData[i].nWarPoint;
			m_WarUserList.Add(info);
		}
		UpdateUI();
	}

	public static void RecvGuildRecommend(ref GUILD_RECOMMEND_RES_S_TO_C recv)
	{
		m_RecommendList.Clear();
		for (int i = 0; i < recv.nCnt && i < recv.aGuildData.Length; ++i)
			m_RecommendList.Add(new GUILD_DATA(recv.aGuildData[i]));
		UpdateUI();
	}

	public static void RecvGuildJoin(ref GUILD_JOIN_RES_S_TO_C recv)
	{
		switch ((NET_RESULT)recv.nResult)
		{
		case NET_RESULT.RES_GUILD_JOIN_SUCCESS:
			User.data.m_szAskGuildName = recv.szGuildName;
			Notice("STR_MSG_GUILD08");
			break;
		default:
			Notice("STR_MSG_GUILD09");
			break;
		}
		UpdateUI();
	}

	public static void RecvGuildJoinCancle()
	{
		User.data.m_szAskGuildName = string.Empty;
		UpdateUI();
	}

	public static void RecvGuildStateChange(ref GUILD_STATE_CHANGE_RES_S_TO_C recv)
	{
		m_Guild.byType = recv.byType;
		UpdateUI();
	}

	public static void RecvGuildAccept(ref GUILD_ACCEPT_RES_S_TO_C recv)
	{
		for (int i = 0; i < m_AskList.Count; ++i)
		{
			if (m_AskList[i].szName != recv.szTargetName)
				continue;
			m_MemberList.Add(m_AskList[i]);
			m_AskList.RemoveAt(i);
			break;
		}
		m_Guild.nMemberCnt = m_MemberList.Count;
		UpdateUI();
	}

	public static void RecvGuildRefusal(ref GUILD_REFUSAL_RES_S_TO_C recv)
	{
		string szTarget = recv.szTargetName;
		m_AskList.RemoveAll(m => m.szName == szTarget);
		UpdateUI();
	}

	public static void RecvGuildSecede(ref GUILD_SECEDE_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS && recv.nResult != (int)NET_RESULT.RES_GUILD_SECEDE_SUCCESS)
			return;
		if (Chatting.m_nGuildChannel != 0)
			Chatting.GuildChannelDisconnet();
		m_Guild = new GUILD_DATA(true);
		m_MemberList.Clear();
		m_AskList.Clear();
		User.data.m_szGuildName = string.Empty;
		User.data.m_nGuildChannel = 0;
		CpUI_Guild_Manager.Show(false);
		CpUI_Guild_Info.Show(false);
		GuildOpen(0);
	}

	public static void RecvGuildIntroduce(ref GUILD_INTRODUCE_CHANGE_RES_S_TO_C recv)
	{
		m_Guild.szIntroduce = recv.szIntroduce;
		UpdateUI();
	}

	public static void RecvGuildNotice(ref GUILD_NOTICE_CHANGE_RES_S_TO_C recv)
	{
		m_Guild.szNotice = recv.szNotice;
		UpdateUI();
	}

	public static void RecvGuildMemberKick(ref GUILD_MEMBER_KICK_RES_S_TO_C recv)
	{
		string szTarget = recv.szTargetName;
		m_MemberList.RemoveAll(m => m.szName == szTarget);
		m_Guild.nMemberCnt = m_MemberList.Count;
		UpdateUI();
	}

	public static void RecvGuildGradeChange(ref GUILD_GRADE_CHANGE_RES_S_TO_C recv)
	{
		for (int i = 0; i < m_MemberList.Count; ++i)
			if (m_MemberList[i].szName == recv.szTargetName)
				m_MemberList[i].nGrade = recv.nGrade;
		CpUI_Select_Option.ActiveOff();
		UpdateUI();
	}

	// 길드 서버 공지: 길드 채팅 창에 알림
	public static void RecvGuildServerNotice(ref GUILD_SERVER_NOTICE_RES_S_TO_C recv)
	{
		CChatting msg = new CChatting();
		msg.m_eType = eChatting.SystemAlram;
		msg.m_strID = string.Empty;
		msg.m_strMsg = recv.szMsg;
		Chatting.AddChattingMessage(msg);
	}

	public static void RecvGuildAttend()
	{
		GUILD_MEMBER_DATA my = GetMyGuildInfo();
		if (my != null)
			my.byAttend++;
		m_Guild.wNowAttend++;
		Notice("STR_MSG_GUILD46");
		UpdateUI();
	}

	public static void RecvGuildAttendReward(ref GUILD_ATTEND_REWARD_RES_S_TO_C recv)
	{
		GUILD_MEMBER_DATA my = GetMyGuildInfo();
		if (my != null)
		{
			my.byAttendReward = 1;
			my.nGuildPoint = recv.nGuildPoint;
		}
		UpdateUI();
	}

	public static void RecvGuildContribute(ref GUILD_CONTRIBUTE_RES_S_TO_C recv)
	{
		GUILD_MEMBER_DATA my = GetMyGuildInfo();
		if (my != null)
		{
			my.byContribute++;
			my.nGuildPoint = recv.nGuildPoint;
		}
		User.data.nMoney = recv.nMoney;
		User.data.nGem = recv.nGem;
		m_Guild.nExp = recv.nExp;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		UpdateUI();
	}

	public static void RecvGuildUpdateExpPoint(ref GUILD_UPDATE_EXP_POINT_RES_S_TO_C recv)
	{
		m_Guild.nExp = recv.nExp;
		m_Guild.nPoint = recv.nPoint;
		UpdateUI();
	}

	public static void RecvGuildUpdateRepute(ref GUILD_UPDATE_REPUTE_RES_S_TO_C recv)
	{
		GUILD_MEMBER_DATA my = GetMyGuildInfo();
		if (my != null)
			my.nGuildPoint = recv.nGuildPoint;
		UpdateUI();
	}

	public static void RecvGuildSkillReset(ref GUILD_SKILL_RESET_RES_S_TO_C recv)
	{
		for (int i = 0; i < m_Guild.aSkill.Length; ++i)
			m_Guild.aSkill[i] = 0;
		m_Guild.bySkillPoint = recv.bySkillPoint;
		m_Guild.nPoint = recv.nPoint;
		UpdateUI();
	}

	public static void RecvGuildSkillUp(ref GUILD_SKILL_UP_RES_S_TO_C recv)
	{
		if (recv.bySkillIdx < m_Guild.aSkill.Length)
			m_Guild.aSkill[recv.bySkillIdx] = recv.bySkillLv;
		m_Guild.bySkillPoint = recv.bySkillPoint;
		m_Guild.nPoint = recv.nPoint;
		UpdateUI();
	}

	public static void RecvGuildLvUp(ref GUILD_LV_UP_RES_S_TO_C recv)
	{
		m_Guild.nLv = recv.nLv;
		m_Guild.nExp = recv.nExp;
		m_Guild.bySkillPoint = recv.bySkillPoint;
		UpdateUI();
	}

	public static void RecvGuild_RaidEnterRes(ref GUILD_RAID_ENTER_RES_S_TO_C recv)
	{
		GUILD_MEMBER_DATA my = GetMyGuildInfo();
		if (my != null && my.byRaidCnt > 0)
			my.byRaidCnt--;
		EnterStage("StageGr00");
	}

	// 길드 레이드/길드전 스테이지 입장 (투기장처럼 Stage 로)
	static void EnterStage(string strCode)
	{
		CStageData tbl = StageTbl.GetData(strCode);
		if (tbl == null)
			return;
		User.CurArea = null;
		Stage.m_Stage = new CStage();
		Stage.m_Stage.tbl = tbl;
		Stage.m_Stage.code = tbl.Code;
		Stage.SendEnterStage(true);
	}

	public static void RecvGuild_InitRemainRaidCntRes(ref GUILD_INIT_REMAIN_RAID_CNT_RES_S_TO_C recv)
	{
		GUILD_MEMBER_DATA my = GetMyGuildInfo();
		if (my != null)
			my.byRaidCnt = recv.byRaidCnt;
		User.data.nGem = recv.nGem;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		UpdateUI();
	}

	public static void RecvGuildWarMatching(ref GUILD_WAR_MATCHING_RES_S_TO_C recv)
	{
		m_Guild.szWarName = recv.szWarName;
		m_Guild.byWarState = recv.byWarState;
		SendGuildWarInfoFind(1);
	}

	public static void RecvGuildRankData(ref GUILD_RANK_RES_S_TO_C recv)
	{
		m_RankList.Clear();
		for (int i = 0; i < recv.nCnt && i < recv.aRankData.Length; ++i)
			m_RankList.Add(new GUILD_RANK_DATA(recv.aRankData[i]));
		UpdateUI();
	}

	public static void RecvGuildRaidRankData(ref GUILD_RAID_RANK_RES_S_TO_C recv)
	{
		m_RaidRankList.Clear();
		for (int i = 0; i < recv.nCnt && i < recv.aMemberData.Length; ++i)
			m_RaidRankList.Add(new GUILD_MEMBER_DATA(recv.aMemberData[i]));
		m_RaidRankList.Sort((a, b) => b.nRaidPoint.CompareTo(a.nRaidPoint));
		UpdateUI();
	}

	public static void RecvGuildRaidPointUpdate(ref GUILD_RAID_POINT_UPDATE_RES_S_TO_C recv)
	{
		m_Guild.nRaidPoint = recv.nRaidPoint;
		GUILD_MEMBER_DATA my = GetMyGuildInfo();
		if (my != null)
		{
			my.nRaidPoint = recv.nMyRaidPoint;
			if (my.nTopRaidPoint < my.nRaidPoint)
				my.nTopRaidPoint = my.nRaidPoint;
		}
		UpdateUI();
	}

	public static void RecvGuildWarBattleRoom(ref GUILD_WAR_BATTLEROOM_RES_S_TO_C recv)
	{
		m_BattleRoom = new GUILD_BATTLE_ROOM_DATA(recv.BattleRoom);
	}

	public static void RecvGuildWarLog(ref GUILD_LOG_WAR_RESULT_RES_S_TO_C recv)
	{
		m_LogList.Clear();
		for (int i = 0; i < recv.nCnt && i < recv.aLogData.Length; ++i)
			m_LogList.Add(new GUILD_LOG_DATA(recv.aLogData[i]));
		CpUI_Guild_War_Log.Show(true);
	}

	public static void RecvGuildWarMemberLog(ref GUILD_LOG_WAR_RESULT_RES_S_TO_C recv)
	{
		m_MemberLogList.Clear();
		for (int i = 0; i < recv.nCnt && i < recv.aLogData.Length; ++i)
			m_MemberLogList.Add(new GUILD_LOG_DATA(recv.aLogData[i]));
		CpUI_Guild_War_Log.Show(true);
	}

	// 상대 파티: 유닛들로 파티 구성
	public static void RecvGuildWarMatchParty(ref GUILD_WAR_MATCH_PARTY_RES_S_TO_C recv)
	{
		m_WarEnemyParty = new CPartyInfo();
		for (int i = 0; i < recv.aUnit.Length && i < (int)eSlot.UnitCnt; ++i)
		{
			if (recv.aUnit[i].wIdx == 0)
				continue;
			CUnitInfo unit = new CUnitInfo();
			unit.data = new UNIT_DATA(recv.aUnit[i]);
			unit.tbl = UnitTbl.GetData(unit.data.wIdx);
			m_WarEnemyParty.CurParty[i].unit = unit;
			m_WarEnemyParty.CurParty[i].bLeader = (i == recv.byLeaderIdx);
		}
		UpdateUI();	// 고른 상대가 길드전 리스트에 체크된다 (대전 화면은 길드전 스테이지에서)
	}

	// 상대 유닛 장비 (파티 슬롯별)
	public static UNIT_ITEM_DATA_S[][] m_aWarEnemyEquip = new UNIT_ITEM_DATA_S[(int)eSlot.UnitCnt][];
	public static void RecvGuildWarMatchPartyItem(ref GUILD_WAR_MATCH_ITEM_RES_S_TO_C recv)
	{
		if (recv.byPartyIdx < m_aWarEnemyEquip.Length)
			m_aWarEnemyEquip[recv.byPartyIdx] = recv.aEquip;
	}

	// 상대가 이미 전투중인지 확인
	public static void RecvGuildWarEnemyCheckData(ref GUILD_WAR_ENEMY_CHECK_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
		{
			Notice("STR_GUILDWAR_MSG05");
			return;
		}
		EnterStage("StageGw00");
	}

	public static void RecvGuildWarReward(ref GUILD_WAR_REWARD_RES_S_TO_C recv)
	{
		GUILD_MEMBER_DATA my = GetMyGuildInfo();
		if (my != null)
			my.byWarReward = 1;
		User.data.nMoney = recv.nMoney;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		UpdateUI();
	}

	public static void RecvGuildRaidReward(ref GUILD_RAID_REWARD_RES_S_TO_C recv)
	{
		GUILD_MEMBER_DATA my = GetMyGuildInfo();
		if (my != null)
			my.byRaidReward = 1;
		User.data.nMoney = recv.nMoney;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
		UpdateUI();
	}
	#endregion
}
