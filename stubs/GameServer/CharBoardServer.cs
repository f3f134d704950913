// Stand-in for the game server's character board (not the real server): the posts about a unit, sorted by recommends
// or by time and sent a page at a time; write, recommend (once per player) and delete one's own post.
using System;
using System.Collections.Generic;
using NETWORK.Protocol;

namespace GameServer
{
	public class CharBoardServer
	{
		const int PAGE = (int)CCharBoardDefine.eMax_Page;
		const int NEXT_PAGE = 53;						// a result other than a first page's: the client appends the rows

		readonly GameServerHost m_Host;

		public CharBoardServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.CHARBOARD, CHARBOARD_MSG.CHARBOARD_INFO_REQ, OnInfo);
			line.On(MSGT.CHARBOARD, CHARBOARD_MSG.CHARBOARD_WRITE_REQ, OnWrite);
			line.On(MSGT.CHARBOARD, CHARBOARD_MSG.CHARBOARD_RECOMMEND_REQ, OnRecommend);
			line.On(MSGT.CHARBOARD, CHARBOARD_MSG.CHARBOARD_DELETE_REQ, OnDelete);
		}

		static bool ByRecommend(byte byLoadType)
		{
			return byLoadType == (byte)eCharBoardLoadType.eCL_Recommend || byLoadType == (byte)eCharBoardLoadType.eCL_More_Recommend;
		}

		// The unit's posts in the order asked: most recommended first (then newest), or newest first.
		List<BoardPost> Sorted(string unit, bool bRecommend)
		{
			List<BoardPost> list = m_Host.State.Board.FindAll(p => p.Unit == unit);
			list.Sort((a, b) => bRecommend && a.Recommenders.Count != b.Recommenders.Count
				? b.Recommenders.Count.CompareTo(a.Recommenders.Count) : b.Time.CompareTo(a.Time));
			return list;
		}

		// One page from index start into the 30 rows of a response.
		static void Fill(List<BoardPost> list, int start, CHARBOARD_DATA_S[] rows)
		{
			for (int i = 0; i < PAGE && start + i < list.Count; ++i)
			{
				BoardPost p = list[start + i];
				rows[i].szName = p.Writer;
				rows[i].szContents = p.Contents;
				rows[i].byLv = p.Level;
				rows[i].nRecommend = p.Recommenders.Count;
				rows[i].tLogTime = p.Time;
			}
		}

		// A change answers RES_SUCCESS and the first page in the order the client shows.
		int Changed(string unit, byte byLoadType, CHARBOARD_DATA_S[] rows)
		{
			Fill(Sorted(unit, ByRecommend(byLoadType)), 0, rows);
			return (int)NET_RESULT.RES_SUCCESS;
		}

		// A first page answers RES_SUCCESS, or RES_CHARBOARD_LOAD_RECOMM in recommend order; a next page starts after
		// the post the client names by its recommends and time.
		void OnInfo(Session s, byte[] body)
		{
			CHARBOARD_INFO_REQ_C_TO_S req = Packet.Parse<CHARBOARD_INFO_REQ_C_TO_S>(body);
			CHARBOARD_INFO_RES_S_TO_C res = Packet.New<CHARBOARD_INFO_RES_S_TO_C>();
			bool bRecommend = ByRecommend(req.byLoadType);
			List<BoardPost> list = Sorted(req.szUnitBaseCode, bRecommend);
			int start = 0;
			if (req.byLoadType == (byte)eCharBoardLoadType.eCL_More_Recommend || req.byLoadType == (byte)eCharBoardLoadType.eCL_More_Day)
			{
				start = list.FindIndex(p => p.Time == req.tLogTime && p.Recommenders.Count == req.nRecommend) + 1;
				res.nResult = NEXT_PAGE;
			}
			else
				res.nResult = (int)(bRecommend ? NET_RESULT.RES_CHARBOARD_LOAD_RECOMM : NET_RESULT.RES_SUCCESS);
			Fill(list, start, res.aCharBoardData);
			s.Send(MSGT.CHARBOARD, CHARBOARD_MSG.CHARBOARD_INFO_RES, res);
		}

		// Posts of one writer keep distinct times: they name the post to recommend or delete.
		void OnWrite(Session s, byte[] body)
		{
			CHARBOARD_WRITE_REQ_C_TO_S req = Packet.Parse<CHARBOARD_WRITE_REQ_C_TO_S>(body);
			CHARBOARD_WRITE_RES_S_TO_C res = Packet.New<CHARBOARD_WRITE_RES_S_TO_C>();
			Account a = s.Account;
			if (a == null || req.szContents.Length == 0)
				res.nResult = (int)NET_RESULT.RES_FAILED;
			else
			{
				long time = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
				foreach (BoardPost p in m_Host.State.Board)
					time = Math.Max(time, p.Time + 1);
				m_Host.State.Board.Add(new BoardPost { Unit = req.szUnitBaseCode, Writer = a.Name, Level = a.Level, Contents = req.szContents, Time = time });
				res.nResult = Changed(req.szUnitBaseCode, req.byLoadType, res.aCharBoardData);
			}
			s.Send(MSGT.CHARBOARD, CHARBOARD_MSG.CHARBOARD_WRITE_RES, res);
		}

		void OnRecommend(Session s, byte[] body)
		{
			CHARBOARD_RECOMMEND_REQ_C_TO_S req = Packet.Parse<CHARBOARD_RECOMMEND_REQ_C_TO_S>(body);
			CHARBOARD_RECOMMEND_RES_S_TO_C res = Packet.New<CHARBOARD_RECOMMEND_RES_S_TO_C>();
			BoardPost post = m_Host.State.Board.Find(p => p.Unit == req.szUnitBaseCode && p.Writer == req.szWriter && p.Time == req.tLogTime);
			if (s.Account == null || post == null)
				res.nResult = (int)NET_RESULT.RES_FAILED;
			else if (post.Recommenders.Contains(s.Account.Name))
				res.nResult = (int)NET_RESULT.RES_CHARBOARD_SAME_RECOMMEND;
			else
			{
				post.Recommenders.Add(s.Account.Name);
				res.nResult = Changed(req.szUnitBaseCode, req.byLoadType, res.aCharBoardData);
			}
			s.Send(MSGT.CHARBOARD, CHARBOARD_MSG.CHARBOARD_RECOMMEND_RES, res);
		}

		void OnDelete(Session s, byte[] body)
		{
			CHARBOARD_DELETE_REQ_C_TO_S req = Packet.Parse<CHARBOARD_DELETE_REQ_C_TO_S>(body);
			CHARBOARD_DELETE_RES_S_TO_C res = Packet.New<CHARBOARD_DELETE_RES_S_TO_C>();
			BoardPost post = s.Account == null ? null
				: m_Host.State.Board.Find(p => p.Unit == req.szUnitBaseCode && p.Writer == s.Account.Name && p.Time == req.tLogTime);
			if (post == null)
				res.nResult = (int)NET_RESULT.RES_FAILED;
			else
			{
				m_Host.State.Board.Remove(post);
				res.nResult = Changed(req.szUnitBaseCode, req.byLoadType, res.aCharBoardData);
			}
			s.Send(MSGT.CHARBOARD, CHARBOARD_MSG.CHARBOARD_DELETE_RES, res);
		}
	}
}
