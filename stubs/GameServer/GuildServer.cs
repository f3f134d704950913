// Stand-in for the game server's guild service (not the real server): finding, making and joining guilds, the
// master's management (applicants, grades, notice, kick), attendance, contribution, level, skills, raid and war
// entries (the war's rival member and its party), ranks and logs, the guild board and the guild store, answered
// from the guilds in the server's state.
using System;
using System.Collections.Generic;
using NETWORK.Protocol;

namespace GameServer
{
	public class GuildServer
	{
		// What a contribution of each type (GUILD_CONTRIBUTE_REQ byType) costs and gives.
		static readonly int[] s_aContributeGold = { Def.GUILD_CONTRIBUTE_COST1, Def.GUILD_CONTRIBUTE_COST2, 0 };
		static readonly int[] s_aContributeGem = { 0, 0, Def.GUILD_CONTRIBUTE_COST3 };
		static readonly int[] s_aContributePoint = { 10, 20, 30 };		// member's guild points and guild points
		static readonly int[] s_aContributeExp = { 100, 200, 300 };		// guild exp
		static readonly int[] s_aContributeCoin = { 100, 200, 300 };		// guild coin
		const int LV_UP_EXP = 100;			// exp a level-up spends, times the level
		const int RAID_CNT = 3;				// raid entries a day
		const int RAID_CNT_GEM = Def.GUILD_INIT_RAID_CNT_COST;		// gems to restore them (STR_GUILDRAID_MSG01)
		const int ATTEND_REWARD_POINT = 10;
		const int WAR_REWARD_GOLD = 10000;
		const int RAID_REWARD_GOLD = 10000;

		readonly GameServerHost m_Host;
		readonly HashSet<Session> m_Connected = new HashSet<Session>();	// sessions that had their first guild info

		ServerState State { get { return m_Host.State; } }

		public GuildServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_INFO_REQ, OnInfo);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_RECOMMEND_REQ, OnRecommend);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_CREATE_REQ, OnCreate);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_FIND_REQ, OnFind);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_FIND_INFO_REQ, OnFindInfo);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_ASK_LIST_REQ, OnAskList);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_WAR_INFO_REQ, OnWarInfo);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_JOIN_REQ, OnJoin);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_JOIN_CANCLE_REQ, OnJoinCancle);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_STATE_CHANGE_REQ, OnStateChange);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_ACCEPT_REQ, OnAccept);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_REFUSAL_REQ, OnRefusal);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_SECEDE_REQ, OnSecede);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_INTRODUCE_CHANGE_REQ, OnIntroduce);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_NOTICE_CHANGE_REQ, OnNotice);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_MEMBER_KICK_REQ, OnKick);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_GRADE_CHANGE_REQ, OnGrade);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_ATTEND_REQ, OnAttend);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_ATTEND_REWARD_REQ, OnAttendReward);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_CONTRIBUTE_REQ, OnContribute);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_LV_UP_REQ, OnLvUp);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_SKILL_UP_REQ, OnSkillUp);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_SKILL_RESET_REQ, OnSkillReset);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_RAID_ENTER_REQ, OnRaidEnter);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_INIT_REMAIN_RAID_CNT_REQ, OnInitRaidCnt);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_RAID_RANK_REQ, OnRaidRank);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_RAID_REWARD_REQ, OnRaidReward);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_RANK_DATA_REQ, OnRank);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_WAR_MATCHING_REQ, OnWarMatching);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_WAR_MATCH_PARTY_REQ, OnWarMatchParty);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_WAR_ENEMY_CHECK_REQ, OnWarEnemyCheck);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_WAR_REWARD_REQ, OnWarReward);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_LOG_WAR_RESULT_REQ, OnWarLog);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_BOARD_INFO_REQ, OnBoardInfo);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_BOARD_WRITE_REQ, OnBoardWrite);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_BOARD_DELETE_REQ, OnBoardDelete);
			line.On(MSGT.GUILD, GUILD_MSG.GUILD_BOARD_NOTICE_REQ, OnBoardNotice);

			// The guild store's goods are bought through the store's USE_STORE_REQ: the guild's own goods here, the
			// rest to the store's handler.
			Handler store = line.Handler(MSGT.STORE, STORE_MSG.USE_STORE_REQ);
			line.On(MSGT.STORE, STORE_MSG.USE_STORE_REQ, (s, body) =>
			{
				if (OnGuildStore(s, body) == false && store != null)
					store(s, body);
			});
		}

		static long Now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		Guild Find(string name)
		{
			return State.Guilds.Find(g => g.Name == name);
		}

		static GuildMember Member(Guild g, string name)
		{
			return g == null ? null : g.Members.Find(m => m.Name == name);
		}

		// --- the data as the client reads it ---

		GUILD_DATA_S GuildData(Guild g, GUILD_DATA_S d)
		{
			d.nSeq = g.Seq;
			d.szName = g.Name;
			d.szIntroduce = g.Introduce;
			d.szNotice = g.Notice;
			d.byType = g.State;
			d.nLv = g.Level;
			d.nExp = g.Exp;
			d.nPoint = g.Point;
			d.nMemberCnt = g.Members.Count;
			d.szMaster = g.Master;
			GuildMember master = Member(g, g.Master);
			d.byMasterLv = master == null ? (byte)0 : master.Level;
			long today = Now() / 86400;
			d.wNowAttend = (ushort)g.Members.FindAll(m => m.AttendDay == today).Count;
			d.bySkillPoint = g.SkillPoint;
			for (int i = 0; i < g.Skills.Count && i < d.aSkill.Length; ++i)
				d.aSkill[i] = g.Skills[i];
			d.szWarName = g.WarName;
			d.szBoardNotice = g.BoardNotice;
			return d;
		}

		GUILD_MEMBER_DATA_S MemberData(GuildMember m, GUILD_MEMBER_DATA_S d)
		{
			d.szName = m.Name;
			d.byLv = m.Level;
			Account a = State.FindByName(m.Name);
			d.byState = (byte)(a != null ? 1 : 0);
			d.nGrade = m.Grade;
			if (a != null)
			{
				Unit leader = a.Units.Find(u => u.Serial == a.LeaderUnit);
				if (leader != null)
				{
					d.leaderUnitData.Serial = leader.Serial;
					d.leaderUnitData.wIdx = leader.Idx;
					d.leaderUnitData.byLevel = leader.Level;
				}
			}
			d.nLastLogin = m.LastLogin;
			d.nGuildPoint = m.Point;
			d.byAttend = m.Attend;
			d.byAttendReward = m.AttendReward;
			d.byContribute = m.Contribute;
			d.byRaidCnt = m.RaidCnt;
			d.nRaidPoint = m.RaidPoint;
			d.nTopRaidPoint = m.RaidPoint;
			d.byRaidReward = m.RaidReward;
			d.byWarReward = m.WarReward;
			return d;
		}

		// GUILD_INFO_RES (on the user line): the guild and the list (members or applicants).
		void SendInfo(Session s, NET_RESULT result, Guild g, List<GuildMember> list)
		{
			GUILD_INFO_RES_S_TO_C res = Packet.New<GUILD_INFO_RES_S_TO_C>();
			res.nResult = (int)result;
			if (g != null)
			{
				res.GuildData = GuildData(g, res.GuildData);
				for (int i = 0; i < list.Count && i < res.aGuildMemberData.Length; ++i)
					res.aGuildMemberData[i] = MemberData(list[i], res.aGuildMemberData[i]);
				res.nCnt = Math.Min(list.Count, res.aGuildMemberData.Length);
			}
			if (s.Account != null)
				res.nMoney = s.Account.Gold;
			s.Send(MSGT.USER, USER_MSG.GUILD_INFO_RES, res);
		}

		static void Reply(Session s, byte msg, NET_RESULT result)
		{
			GUILD_SECEDE_RES_S_TO_C res = Packet.New<GUILD_SECEDE_RES_S_TO_C>();	// every such answer is nResult alone
			res.nResult = (int)result;
			s.Send(MSGT.GUILD, msg, res);
		}

		// --- finding, making, joining ---

		void OnInfo(Session s, byte[] body)
		{
			GUILD_INFO_REQ_C_TO_S req = Packet.Parse<GUILD_INFO_REQ_C_TO_S>(body);
			Guild g = Find(req.szGuildName);
			// The first one on a connection is the login chain's (Net_NoteInfo).
			NET_RESULT result = m_Connected.Add(s) ? NET_RESULT.RES_GUILD_FRIST_CONNECT_SUCCESS : NET_RESULT.RES_GUILD_INFO_SUCCESS;
			SendInfo(s, g == null ? NET_RESULT.RES_FAILED : result, g, g == null ? null : g.Members);
		}

		void OnRecommend(Session s, byte[] body)
		{
			GUILD_RECOMMEND_RES_S_TO_C res = Packet.New<GUILD_RECOMMEND_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_SUCCESS;
			foreach (Guild g in State.Guilds)
			{
				if (res.nCnt >= res.aGuildData.Length)
					break;
				if (g.Name != s.Account.Guild)
					res.aGuildData[res.nCnt] = GuildData(g, res.aGuildData[res.nCnt++]);
			}
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_RECOMMEND_RES, res);
		}

		void OnCreate(Session s, byte[] body)
		{
			GUILD_CREATE_REQ_C_TO_S req = Packet.Parse<GUILD_CREATE_REQ_C_TO_S>(body);
			Account a = s.Account;
			if (Find(req.szGuildName) != null)
			{
				SendInfo(s, NET_RESULT.RES_GUILD_NAME_ORVERLAP, null, null);
				return;
			}
			if (a.Gold < Def.GUILD_FOUNDATION_COST)
			{
				SendInfo(s, NET_RESULT.RES_NEED_MORE_FOUND, null, null);
				return;
			}
			if (a.Guild != string.Empty || a.Level < Def.GUILD_FOUNDATION_LV)
			{
				SendInfo(s, NET_RESULT.RES_GUILD_CREATE_FAILED, null, null);
				return;
			}
			a.Gold -= Def.GUILD_FOUNDATION_COST;
			Guild g = new Guild();
			foreach (Guild other in State.Guilds)
				g.Seq = Math.Max(g.Seq, other.Seq);
			g.Seq++;
			g.Name = req.szGuildName;
			g.Introduce = req.szIntroduce;
			g.Master = a.Name;
			g.Members.Add(new GuildMember { Name = a.Name, Level = a.Level, Grade = (byte)eGuildGrade.eGD_Master, LastLogin = Now() });
			foreach (GuildMember m in State.GuildApplicants)
				g.Applicants.Add(new GuildMember { Name = m.Name, Level = m.Level, Grade = 2, LastLogin = m.LastLogin });
			State.Guilds.Add(g);
			a.Guild = g.Name;
			StoreServer.SendMoney(s);
			SendInfo(s, NET_RESULT.RES_GUILD_CREATE_SUCCESS, g, g.Members);
		}

		void OnFind(Session s, byte[] body)
		{
			Guild g = Find(Packet.Parse<GUILD_INFO_REQ_C_TO_S>(body).szGuildName);
			SendInfo(s, g == null ? NET_RESULT.RES_FAILED : NET_RESULT.RES_GUILD_FIND_SUCCESS, g, g == null ? null : g.Members);
		}

		void OnFindInfo(Session s, byte[] body)
		{
			Guild g = Find(Packet.Parse<GUILD_INFO_REQ_C_TO_S>(body).szGuildName);
			SendInfo(s, g == null ? NET_RESULT.RES_FAILED : NET_RESULT.RES_GUILD_FIND_INFO_SUCESS, g, g == null ? null : g.Members);
		}

		void OnAskList(Session s, byte[] body)
		{
			Guild g = Find(s.Account.Guild);
			SendInfo(s, g == null ? NET_RESULT.RES_FAILED : NET_RESULT.RES_GUILD_ASK_LIST_SUCCESS, g, g == null ? null : g.Applicants);
		}

		void OnWarInfo(Session s, byte[] body)
		{
			Guild g = Find(Packet.Parse<GUILD_INFO_REQ_C_TO_S>(body).szGuildName);
			if (g == null)
				SendInfo(s, NET_RESULT.RES_GUILD_WAR_DATA_FAILED, null, null);
			else
				SendInfo(s, g.Name == s.Account.Guild ? NET_RESULT.RES_GUILD_WAR_MYGUILD_SUCCESS : NET_RESULT.RES_GUILD_WAR_WARGUILD_SUCCESS, g, g.Members);
		}

		void OnJoin(Session s, byte[] body)
		{
			GUILD_JOIN_REQ_C_TO_S req = Packet.Parse<GUILD_JOIN_REQ_C_TO_S>(body);
			Account a = s.Account;
			Guild g = Find(req.szGuildName);
			GUILD_JOIN_RES_S_TO_C res = Packet.New<GUILD_JOIN_RES_S_TO_C>();
			res.szGuildName = req.szGuildName;
			if (g == null || a.Guild != string.Empty || g.Members.Count >= Def.GUILD_MAX)
				res.nResult = (int)NET_RESULT.RES_FAILED;
			else
			{
				foreach (Guild other in State.Guilds)
					other.Applicants.RemoveAll(m => m.Name == a.Name);
				g.Applicants.Add(new GuildMember { Name = a.Name, Level = a.Level, Grade = 2, LastLogin = Now() });
				res.nResult = (int)NET_RESULT.RES_GUILD_JOIN_SUCCESS;
			}
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_JOIN_RES, res);
		}

		void OnJoinCancle(Session s, byte[] body)
		{
			Account a = s.Account;
			foreach (Guild g in State.Guilds)
				g.Applicants.RemoveAll(m => m.Name == a.Name);
			Reply(s, GUILD_MSG.GUILD_JOIN_CANCLE_RES, NET_RESULT.RES_GUILD_JOIN_CANCLE_SUCCESS);
		}

		// --- the master's management ---

		// The account's guild when its grade is at most the one named (master 0, vice master 1), else null.
		Guild Managed(Session s, eGuildGrade grade)
		{
			Guild g = Find(s.Account.Guild);
			GuildMember me = Member(g, s.Account.Name);
			return me != null && me.Grade <= (int)grade ? g : null;
		}

		void OnStateChange(Session s, byte[] body)
		{
			GUILD_STATE_CHANGE_REQ_C_TO_S req = Packet.Parse<GUILD_STATE_CHANGE_REQ_C_TO_S>(body);
			Guild g = Managed(s, eGuildGrade.eGD_ViceMaster);
			GUILD_STATE_CHANGE_RES_S_TO_C res = Packet.New<GUILD_STATE_CHANGE_RES_S_TO_C>();
			res.nResult = (int)(g == null ? NET_RESULT.RES_FAILED : NET_RESULT.RES_GUILD_STATE_CHANGE_SUCCESS);
			if (g != null)
				g.State = req.byType;
			res.byType = req.byType;
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_STATE_CHANGE_RES, res);
		}

		void OnAccept(Session s, byte[] body)
		{
			GUILD_ACCEPT_REQ_C_TO_S req = Packet.Parse<GUILD_ACCEPT_REQ_C_TO_S>(body);
			Guild g = Managed(s, eGuildGrade.eGD_ViceMaster);
			GuildMember m = g == null ? null : g.Applicants.Find(x => x.Name == req.szTargetName);
			GUILD_ACCEPT_RES_S_TO_C res = Packet.New<GUILD_ACCEPT_RES_S_TO_C>();
			res.szTargetName = req.szTargetName;
			if (m == null || g.Members.Count >= Def.GUILD_MAX)
				res.nResult = (int)NET_RESULT.RES_GUILD_ACCEPT_FAILED;
			else
			{
				g.Applicants.Remove(m);
				g.Members.Add(m);
				Account joined = State.FindByName(m.Name);
				if (joined != null)
					joined.Guild = g.Name;
				res.nResult = (int)NET_RESULT.RES_GUILD_ACCEPT_SUCCESS;
			}
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_ACCEPT_RES, res);
		}

		void OnRefusal(Session s, byte[] body)
		{
			GUILD_REFUSAL_REQ_C_TO_S req = Packet.Parse<GUILD_REFUSAL_REQ_C_TO_S>(body);
			Guild g = Managed(s, eGuildGrade.eGD_ViceMaster);
			GUILD_REFUSAL_RES_S_TO_C res = Packet.New<GUILD_REFUSAL_RES_S_TO_C>();
			res.szTargetName = req.szTargetName;
			res.nResult = (int)(g != null && g.Applicants.RemoveAll(x => x.Name == req.szTargetName) > 0 ? NET_RESULT.RES_GUILD_REFUSAL_SUCCESS : NET_RESULT.RES_FAILED);
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_REFUSAL_RES, res);
		}

		// Leaving: the guild goes with its last member; a master who leaves hands the guild to the next member.
		void OnSecede(Session s, byte[] body)
		{
			Account a = s.Account;
			Guild g = Find(a.Guild);
			if (g == null)
			{
				Reply(s, GUILD_MSG.GUILD_SECEDE_RES, NET_RESULT.RES_FAILED);
				return;
			}
			g.Members.RemoveAll(m => m.Name == a.Name);
			a.Guild = string.Empty;
			if (g.Members.Count == 0)
				State.Guilds.Remove(g);
			else if (g.Master == a.Name)
			{
				g.Members[0].Grade = (byte)eGuildGrade.eGD_Master;
				g.Master = g.Members[0].Name;
			}
			Reply(s, GUILD_MSG.GUILD_SECEDE_RES, NET_RESULT.RES_GUILD_SECEDE_SUCCESS);
		}

		void OnIntroduce(Session s, byte[] body)
		{
			GUILD_INTRODUCE_CHANGE_REQ_C_TO_S req = Packet.Parse<GUILD_INTRODUCE_CHANGE_REQ_C_TO_S>(body);
			Guild g = Managed(s, eGuildGrade.eGD_ViceMaster);
			GUILD_INTRODUCE_CHANGE_RES_S_TO_C res = Packet.New<GUILD_INTRODUCE_CHANGE_RES_S_TO_C>();
			res.nResult = (int)(g == null ? NET_RESULT.RES_FAILED : NET_RESULT.RES_GUILD_INTRODUCE_CHANGE_SUCCESS);
			if (g != null)
				g.Introduce = req.szIntroduce;
			res.szIntroduce = req.szIntroduce;
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_INTRODUCE_CHANGE_RES, res);
		}

		void OnNotice(Session s, byte[] body)
		{
			GUILD_NOTICE_CHANGE_REQ_C_TO_S req = Packet.Parse<GUILD_NOTICE_CHANGE_REQ_C_TO_S>(body);
			Guild g = Managed(s, eGuildGrade.eGD_ViceMaster);
			GUILD_NOTICE_CHANGE_RES_S_TO_C res = Packet.New<GUILD_NOTICE_CHANGE_RES_S_TO_C>();
			res.nResult = (int)(g == null ? NET_RESULT.RES_FAILED : NET_RESULT.RES_GUILD_NOTICE_CHANGE_SUCCESS);
			if (g != null)
				g.Notice = req.szNotice;
			res.szNotice = req.szNotice;
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_NOTICE_CHANGE_RES, res);
		}

		void OnKick(Session s, byte[] body)
		{
			GUILD_MEMBER_KICK_REQ_C_TO_S req = Packet.Parse<GUILD_MEMBER_KICK_REQ_C_TO_S>(body);
			Guild g = Managed(s, eGuildGrade.eGD_ViceMaster);
			GUILD_MEMBER_KICK_RES_S_TO_C res = Packet.New<GUILD_MEMBER_KICK_RES_S_TO_C>();
			res.szTargetName = req.szTargetName;
			res.nResult = (int)NET_RESULT.RES_FAILED;
			if (g != null && req.szTargetName != g.Master && g.Members.RemoveAll(m => m.Name == req.szTargetName) > 0)
			{
				Account kicked = State.FindByName(req.szTargetName);
				if (kicked != null)
					kicked.Guild = string.Empty;
				res.nResult = (int)NET_RESULT.RES_GUILD_MEMBER_KICK_SUCCESS;
			}
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_MEMBER_KICK_RES, res);
		}

		void OnGrade(Session s, byte[] body)
		{
			GUILD_GRADE_CHANGE_REQ_C_TO_S req = Packet.Parse<GUILD_GRADE_CHANGE_REQ_C_TO_S>(body);
			Guild g = Managed(s, eGuildGrade.eGD_Master);
			GuildMember m = Member(g, req.szTargetName);
			GUILD_GRADE_CHANGE_RES_S_TO_C res = Packet.New<GUILD_GRADE_CHANGE_RES_S_TO_C>();
			res.szTargetName = req.szTargetName;
			res.nGrade = req.nGrade;
			res.nResult = (int)NET_RESULT.RES_FAILED;
			if (m != null && m.Name != g.Master && req.nGrade > (int)eGuildGrade.eGD_Master)
			{
				m.Grade = (byte)req.nGrade;
				res.nResult = (int)NET_RESULT.RES_GUILD_GRADE_CHANGE_SUCCESS;
			}
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_GRADE_CHANGE_RES, res);
		}

		// --- attendance, contribution, level, skills ---

		void OnAttend(Session s, byte[] body)
		{
			GuildMember me = Member(Find(s.Account.Guild), s.Account.Name);
			long today = Now() / 86400;
			if (me == null || me.AttendDay == today)
			{
				Reply(s, GUILD_MSG.GUILD_ATTEND_RES, NET_RESULT.RES_GUILD_ATTEND_FAILED);
				return;
			}
			me.AttendDay = today;
			me.Attend++;
			Reply(s, GUILD_MSG.GUILD_ATTEND_RES, NET_RESULT.RES_GUILD_ATTEND_SUCCESS);
		}

		void OnAttendReward(Session s, byte[] body)
		{
			GuildMember me = Member(Find(s.Account.Guild), s.Account.Name);
			GUILD_ATTEND_REWARD_RES_S_TO_C res = Packet.New<GUILD_ATTEND_REWARD_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_GUILD_ATTEND_REWARD_FAILED;
			if (me != null && me.Attend >= Def.GUILD_ATTEND_CNT1 && me.AttendReward == 0)
			{
				me.AttendReward = 1;
				me.Point += ATTEND_REWARD_POINT;
				res.nResult = (int)NET_RESULT.RES_GUILD_ATTEND_REWARD_SUCCESS;
			}
			res.nGuildPoint = me == null ? 0 : me.Point;
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_ATTEND_REWARD_RES, res);
		}

		// A contribution pays gold or gems; the member gains guild points and guild coin, the guild exp and points.
		void OnContribute(Session s, byte[] body)
		{
			GUILD_CONTRIBUTE_REQ_C_TO_S req = Packet.Parse<GUILD_CONTRIBUTE_REQ_C_TO_S>(body);
			Account a = s.Account;
			Guild g = Find(a.Guild);
			GuildMember me = Member(g, a.Name);
			int t = req.byType;
			GUILD_CONTRIBUTE_RES_S_TO_C res = Packet.New<GUILD_CONTRIBUTE_RES_S_TO_C>();
			if (me == null || t >= s_aContributeGold.Length)
				res.nResult = (int)NET_RESULT.RES_GUILD_CONTRIBUTE_FAILED;
			else if (a.Gold < s_aContributeGold[t] || a.Gems < s_aContributeGem[t])
				res.nResult = (int)NET_RESULT.RES_GUILD_CONTRIBUTE_MORE_COST;
			else
			{
				a.Gold -= s_aContributeGold[t];
				a.Gems -= s_aContributeGem[t];
				a.GuildCoin += s_aContributeCoin[t];
				me.Point += s_aContributePoint[t];
				me.Contribute++;
				g.Point += s_aContributePoint[t];
				g.Exp += s_aContributeExp[t];
				res.nResult = (int)NET_RESULT.RES_GUILD_CONTRIBUTE_SUCCESS;
			}
			res.nGuildPoint = me == null ? 0 : me.Point;
			res.nMoney = a.Gold;
			res.nGem = a.Gems;
			res.nExp = g == null ? 0 : g.Exp;
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_CONTRIBUTE_RES, res);
			if (res.nResult == (int)NET_RESULT.RES_GUILD_CONTRIBUTE_SUCCESS)
			{
				GUILD_UPDATE_EXP_POINT_RES_S_TO_C update = Packet.New<GUILD_UPDATE_EXP_POINT_RES_S_TO_C>();
				update.nResult = (int)NET_RESULT.RES_GUILD_UPDATE_EXP_POINT_SUCCESS;
				update.nExp = g.Exp;
				update.nPoint = g.Point;
				s.Send(MSGT.GUILD, GUILD_MSG.GUILD_UPDATE_EXP_POINT_RES, update);
				StoreServer.SendMoney(s);
			}
		}

		// A level spends the guild's exp (level x LV_UP_EXP) and gives a skill point.
		void OnLvUp(Session s, byte[] body)
		{
			Guild g = Managed(s, eGuildGrade.eGD_ViceMaster);
			GUILD_LV_UP_RES_S_TO_C res = Packet.New<GUILD_LV_UP_RES_S_TO_C>();
			if (g == null)
				res.nResult = (int)NET_RESULT.RES_GUILD_LV_UP_FAILED;
			else if (g.Exp < g.Level * LV_UP_EXP)
				res.nResult = (int)NET_RESULT.RES_GUILD_LV_UP_MORE_EXP;
			else
			{
				g.Exp -= g.Level * LV_UP_EXP;
				g.Level++;
				g.SkillPoint++;
				res.nResult = (int)NET_RESULT.RES_GUILD_LV_UP_SUCCESS;
			}
			if (g != null)
			{
				res.nLv = g.Level;
				res.nExp = g.Exp;
				res.bySkillPoint = g.SkillPoint;
			}
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_LV_UP_RES, res);
		}

		// A skill level spends a skill point and the guild's points (the client's Guild.GetSkillUpCost).
		void OnSkillUp(Session s, byte[] body)
		{
			GUILD_SKILL_UP_REQ_C_TO_S req = Packet.Parse<GUILD_SKILL_UP_REQ_C_TO_S>(body);
			Guild g = Managed(s, eGuildGrade.eGD_ViceMaster);
			GUILD_SKILL_UP_RES_S_TO_C res = Packet.New<GUILD_SKILL_UP_RES_S_TO_C>();
			int idx = req.bySkillIdx;
			res.bySkillIdx = req.bySkillIdx;
			if (g == null || idx >= Def.GUILD_SKILL_MAX)
				res.nResult = (int)NET_RESULT.RES_GUILD_SKILL_UP_FAILED;
			else
			{
				while (g.Skills.Count <= idx)
					g.Skills.Add(0);
				int cost = global::Guild.GetSkillUpCost(g.Skills[idx]);
				if (g.SkillPoint == 0)
					res.nResult = (int)NET_RESULT.RES_GUILD_SKILL_UP_MORE_SP;
				else if (g.Point < cost)
					res.nResult = (int)NET_RESULT.RES_GUILD_SKILL_UP_MORE_GP;
				else
				{
					g.SkillPoint--;
					g.Point -= cost;
					g.Skills[idx]++;
					res.nResult = (int)NET_RESULT.RES_GUILD_SKILL_UP_SUCCESS;
				}
				res.bySkillLv = g.Skills[idx];
			}
			if (g != null)
			{
				res.bySkillPoint = g.SkillPoint;
				res.nPoint = g.Point;
			}
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_SKILL_UP_RES, res);
		}

		// A reset gives back every skill level as skill points.
		void OnSkillReset(Session s, byte[] body)
		{
			Guild g = Managed(s, eGuildGrade.eGD_Master);
			GUILD_SKILL_RESET_RES_S_TO_C res = Packet.New<GUILD_SKILL_RESET_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_GUILD_SKILL_RESET_FAILED;
			if (g != null)
			{
				foreach (byte lv in g.Skills)
					g.SkillPoint += lv;
				g.Skills.Clear();
				res.nResult = (int)NET_RESULT.RES_GUILD_SKILL_RESET_SUCCESS;
				res.bySkillPoint = g.SkillPoint;
				res.nPoint = g.Point;
			}
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_SKILL_RESET_RES, res);
		}

		// --- raid and war ---

		void OnRaidEnter(Session s, byte[] body)
		{
			GuildMember me = Member(Find(s.Account.Guild), s.Account.Name);
			bool bEnter = me != null && me.RaidCnt > 0;
			if (bEnter)
				me.RaidCnt--;
			Reply(s, GUILD_MSG.GUILD_RAID_ENTER_RES, bEnter ? NET_RESULT.RES_SUCCESS : NET_RESULT.RES_FAILED);
		}

		void OnInitRaidCnt(Session s, byte[] body)
		{
			Account a = s.Account;
			GuildMember me = Member(Find(a.Guild), a.Name);
			GUILD_INIT_REMAIN_RAID_CNT_RES_S_TO_C res = Packet.New<GUILD_INIT_REMAIN_RAID_CNT_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_FAILED;
			if (me != null && a.Gems >= RAID_CNT_GEM)
			{
				a.Gems -= RAID_CNT_GEM;
				me.RaidCnt = RAID_CNT;
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
			}
			res.byRaidCnt = me == null ? (byte)0 : me.RaidCnt;
			res.nGem = a.Gems;
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_INIT_REMAIN_RAID_CNT_RES, res);
		}

		void OnRaidRank(Session s, byte[] body)
		{
			Guild g = Find(s.Account.Guild);
			GUILD_RAID_RANK_RES_S_TO_C res = Packet.New<GUILD_RAID_RANK_RES_S_TO_C>();
			res.nResult = (int)(g == null ? NET_RESULT.RES_GUILD_RAID_RANK_DATA_FAILED : NET_RESULT.RES_GUILD_RAID_RANK_DATA_SUCCESS);
			if (g != null)
			{
				for (int i = 0; i < g.Members.Count && i < res.aMemberData.Length; ++i)
					res.aMemberData[i] = MemberData(g.Members[i], res.aMemberData[i]);
				res.nCnt = Math.Min(g.Members.Count, res.aMemberData.Length);
			}
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_RAID_RANK_RES, res);
		}

		void OnRaidReward(Session s, byte[] body)
		{
			Account a = s.Account;
			GuildMember me = Member(Find(a.Guild), a.Name);
			GUILD_RAID_REWARD_RES_S_TO_C res = Packet.New<GUILD_RAID_REWARD_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_GUILD_RAID_REWARD_FAILED;
			if (me != null && me.RaidReward == 0 && me.RaidPoint > 0)
			{
				me.RaidReward = 1;
				a.Gold += RAID_REWARD_GOLD;
				res.nResult = (int)NET_RESULT.RES_GUILD_RAID_REWARD_SUCCESS;
			}
			res.nMoney = a.Gold;
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_RAID_REWARD_RES, res);
		}

		// Every guild by its points.
		void OnRank(Session s, byte[] body)
		{
			List<Guild> list = new List<Guild>(State.Guilds);
			list.Sort((x, y) => y.Point.CompareTo(x.Point));
			GUILD_RANK_RES_S_TO_C res = Packet.New<GUILD_RANK_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_GUILD_RANK_DATA_SUCCESS;
			for (int i = 0; i < list.Count && i < res.aRankData.Length; ++i)
			{
				res.aRankData[i].nRanking = i + 1;
				res.aRankData[i].szGuildName = list[i].Name;
				res.aRankData[i].nLv = list[i].Level;
				res.aRankData[i].nPoint = list[i].Point;
				res.nCnt++;
			}
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_RANK_DATA_RES, res);
		}

		// The war matches the guild with the next guild by points; the match goes to both guilds' logs.
		void OnWarMatching(Session s, byte[] body)
		{
			Guild g = Managed(s, eGuildGrade.eGD_ViceMaster);
			GUILD_WAR_MATCHING_RES_S_TO_C res = Packet.New<GUILD_WAR_MATCHING_RES_S_TO_C>();
			Guild enemy = null;
			if (g != null)
				foreach (Guild other in State.Guilds)
					if (other != g && (enemy == null || Math.Abs(other.Point - g.Point) < Math.Abs(enemy.Point - g.Point)))
						enemy = other;
			if (enemy == null)
				res.nResult = (int)NET_RESULT.RES_GUILD_WAR_MATCHING_FAILED;
			else
			{
				g.WarName = enemy.Name;
				enemy.WarName = g.Name;
				g.Logs.Insert(0, new GuildWarLog { Guild = enemy.Name, Level = enemy.Level });
				enemy.Logs.Insert(0, new GuildWarLog { Guild = g.Name, Level = g.Level });
				res.nResult = (int)NET_RESULT.RES_GUILD_WAR_MATCHING_SUCCESS;
				res.szWarName = enemy.Name;
				res.byWarState = 1;
			}
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_WAR_MATCHING_RES, res);
		}

		// The rival member picked for the war: its party, the member's leader unit when the member plays on this server
		// (the data file's members have no units); failed when the guild has no such member.
		void OnWarMatchParty(Session s, byte[] body)
		{
			GUILD_WAR_MATCH_PARTY_REQ_C_TO_S req = Packet.Parse<GUILD_WAR_MATCH_PARTY_REQ_C_TO_S>(body);
			GuildMember m = Member(Find(req.szGuildName), req.szTargetName);
			GUILD_WAR_MATCH_PARTY_RES_S_TO_C res = Packet.New<GUILD_WAR_MATCH_PARTY_RES_S_TO_C>();
			res.nResult = (int)(m == null ? NET_RESULT.RES_FAILED : NET_RESULT.RES_SUCCESS);
			Account a = m == null ? null : State.FindByName(m.Name);
			Unit leader = a == null ? null : a.Units.Find(u => u.Serial == a.LeaderUnit);
			if (leader != null)
				res.aUnit[0] = GameLineServer.UnitData(leader, res.aUnit[0]);
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_WAR_MATCH_PARTY_RES, res);
		}

		void OnWarEnemyCheck(Session s, byte[] body)
		{
			GUILD_WAR_ENEMY_CHECK_REQ_C_TO_S req = Packet.Parse<GUILD_WAR_ENEMY_CHECK_REQ_C_TO_S>(body);
			Guild enemy = Find(req.szGuildName);
			Reply(s, GUILD_MSG.GUILD_WAR_ENEMY_CHECK_RES, Member(enemy, req.szTargetName) != null ? NET_RESULT.RES_SUCCESS : NET_RESULT.RES_FAILED);
		}

		void OnWarReward(Session s, byte[] body)
		{
			Account a = s.Account;
			Guild g = Find(a.Guild);
			GuildMember me = Member(g, a.Name);
			GUILD_WAR_REWARD_RES_S_TO_C res = Packet.New<GUILD_WAR_REWARD_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_GUILD_WAR_REWARD_FAILED;
			if (me != null && me.WarReward == 0 && g.Logs.Exists(l => l.WinLose == 1))
			{
				me.WarReward = 1;
				a.Gold += WAR_REWARD_GOLD;
				res.nResult = (int)NET_RESULT.RES_GUILD_WAR_REWARD_SUCCESS;
			}
			res.nMoney = a.Gold;
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_WAR_REWARD_RES, res);
		}

		void OnWarLog(Session s, byte[] body)
		{
			Guild g = Find(s.Account.Guild);
			GUILD_LOG_WAR_RESULT_RES_S_TO_C res = Packet.New<GUILD_LOG_WAR_RESULT_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_GUILD_LOG_WAR_MEMBER_RESULT_SUCCESS;
			for (int i = 0; g != null && i < g.Logs.Count && i < res.aLogData.Length; ++i)
			{
				res.aLogData[i].szGuildName = g.Logs[i].Guild;
				res.aLogData[i].nLv = g.Logs[i].Level;
				res.aLogData[i].nWarPoint = g.Logs[i].WarPoint;
				res.aLogData[i].byWinLose = g.Logs[i].WinLose;
				res.nCnt++;
			}
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_LOG_WAR_RESULT_RES, res);
		}

		// --- the guild board ---

		static GUILDBOARD_DATA_S[] Board(Guild g, GUILDBOARD_DATA_S[] d)
		{
			for (int i = 0; g != null && i < g.Board.Count && i < d.Length; ++i)
			{
				d[i].szName = g.Board[i].Name;
				d[i].byLv = g.Board[i].Level;
				d[i].nGrade = g.Board[i].Grade;
				d[i].szContents = g.Board[i].Contents;
				d[i].tLogTime = g.Board[i].Time;
				d[i].byLast = (byte)(i == g.Board.Count - 1 ? 1 : 0);
			}
			return d;
		}

		void OnBoardInfo(Session s, byte[] body)
		{
			Guild g = Find(s.Account.Guild);
			GUILD_BOARD_INFO_RES_S_TO_C res = Packet.New<GUILD_BOARD_INFO_RES_S_TO_C>();
			res.nResult = (int)(g == null ? NET_RESULT.RES_FAILED : NET_RESULT.RES_SUCCESS);
			res.aGuildBoardData = Board(g, res.aGuildBoardData);
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_BOARD_INFO_RES, res);
		}

		void OnBoardWrite(Session s, byte[] body)
		{
			GUILD_BOARD_WRITE_REQ_C_TO_S req = Packet.Parse<GUILD_BOARD_WRITE_REQ_C_TO_S>(body);
			Account a = s.Account;
			Guild g = Find(a.Guild);
			GuildMember me = Member(g, a.Name);
			GUILD_BOARD_WRITE_RES_S_TO_C res = Packet.New<GUILD_BOARD_WRITE_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_GUILD_BOARD_WRITE_FAILED;
			if (me != null && req.szContents != string.Empty)
			{
				// Two posts in one second would share their key (writer, time): the later one takes the next second.
				long time = Math.Max(Now(), g.Board.Count > 0 ? g.Board[0].Time + 1 : 0);
				g.Board.Insert(0, new GuildPost { Name = a.Name, Level = a.Level, Grade = me.Grade, Contents = req.szContents, Time = time });
				res.nResult = (int)NET_RESULT.RES_GUILD_BOARD_WRITE_SUCCESS;
			}
			res.aGuildBoardData = Board(g, res.aGuildBoardData);
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_BOARD_WRITE_RES, res);
		}

		// The writer deletes a post, and so does the master (any) or the vice master (members' posts).
		void OnBoardDelete(Session s, byte[] body)
		{
			GUILD_BOARD_DELETE_REQ_C_TO_S req = Packet.Parse<GUILD_BOARD_DELETE_REQ_C_TO_S>(body);
			Account a = s.Account;
			Guild g = Find(a.Guild);
			GuildMember me = Member(g, a.Name);
			GuildPost post = g == null ? null : g.Board.Find(p => p.Name == req.szName && p.Time == req.tLogTime);
			GUILD_BOARD_DELETE_RES_S_TO_C res = Packet.New<GUILD_BOARD_DELETE_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_GUILD_BOARD_DELETE_FAILED;
			if (post != null && me != null && (post.Name == a.Name || me.Grade == (int)eGuildGrade.eGD_Master
				|| (me.Grade == (int)eGuildGrade.eGD_ViceMaster && post.Grade > (int)eGuildGrade.eGD_ViceMaster)))
			{
				g.Board.Remove(post);
				res.nResult = (int)NET_RESULT.RES_GUILD_BOARD_DELETE_SUCCESS;
			}
			res.aGuildBoardData = Board(g, res.aGuildBoardData);
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_BOARD_DELETE_RES, res);
		}

		void OnBoardNotice(Session s, byte[] body)
		{
			GUILD_BOARD_NOTICE_REQ_C_TO_S req = Packet.Parse<GUILD_BOARD_NOTICE_REQ_C_TO_S>(body);
			Guild g = Managed(s, eGuildGrade.eGD_Master);
			GUILD_BOARD_NOTICE_RES_S_TO_C res = Packet.New<GUILD_BOARD_NOTICE_RES_S_TO_C>();
			res.nResult = (int)(g == null ? NET_RESULT.RES_GUILD_BOARD_DELETE_FAILED : NET_RESULT.RES_GUILD_BOARD_NOTICE_SUCCESS);
			if (g != null)
				g.BoardNotice = req.szNotice;
			res.szNotice = g == null ? string.Empty : g.BoardNotice;
			s.Send(MSGT.GUILD, GUILD_MSG.GUILD_BOARD_NOTICE_RES, res);
		}

		// --- the guild store ---

		// A guild good (the data file's GuildGoods) paid in guild coin, for a member with the guild points it asks;
		// false for any other good.
		bool OnGuildStore(Session s, byte[] body)
		{
			USE_STORE_REQ_C_TO_S req = Packet.Parse<USE_STORE_REQ_C_TO_S>(body);
			GuildGood good = State.GuildGoods.Find(x => x.Idx == req.wStoreIdx);
			if (good == null)
				return false;
			Account a = s.Account;
			GuildMember me = Member(Find(a.Guild), a.Name);
			USE_STORE_RES_S_TO_C res = Packet.New<USE_STORE_RES_S_TO_C>();
			if (me == null || me.Point < good.GuildPoint || a.GuildCoin < good.Cost)
				res.nResult = (int)NET_RESULT.RES_FAILED;
			else
			{
				a.GuildCoin -= good.Cost;
				Item it = a.Essences.Find(x => x.Idx == good.Item);
				if (it == null)
					a.Essences.Add(it = new Item { Serial = State.NewSerial(), Idx = good.Item, Count = 0, Date = Now() });
				it.Count += good.Count;
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				res.reward.byType = (byte)eRewardType.Item;
				res.reward.wIdx = good.Item;
				res.reward.Serial = it.Serial;
				res.reward.nCnt = it.Count;
			}
			s.Send(MSGT.STORE, STORE_MSG.USE_STORE_RES, res);
			StoreServer.SendMoney(s);
			return true;
		}
	}

	// A guild store good (the store table's Guild row): its price in guild coin, the guild points it asks, the essence
	// item it gives.
	public class GuildGood
	{
		public ushort Idx;
		public int Cost;
		public int GuildPoint;
		public ushort Item;
		public int Count = 1;
	}
}
