// Stand-in for the game server's quest rewards (not the real server): QUEST_REWARD_REQ names the quest by its type;
// a quest whose goal is reached (Complete, or the count at the table's target) grants its reward once and becomes
// Clear, or moves on to its next step (Progress) where the table has one; asked again, it answers that the reward
// was already received.
using System;
using NETWORK.Protocol;

namespace GameServer
{
	public class QuestServer
	{
		const ushort REWARD_IDX = 1;					// the item a quest grants (Item table Idx)

		readonly GameServerHost m_Host;

		public QuestServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.QUEST, QUEST_MSG.QUEST_REWARD_REQ, OnQuestReward);
		}

		void OnQuestReward(Session s, byte[] body)
		{
			QUEST_REWARD_REQ_C_TO_S req = Packet.Parse<QUEST_REWARD_REQ_C_TO_S>(body);
			QUEST_REWARD_RES_S_TO_C res = Packet.New<QUEST_REWARD_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_FAILED;
			res.byQuestType = req.byQuestType;
			Account a = s.Account;
			Quest q = a?.Quests.Find(x => x.Type == req.byQuestType);
			TblRow row = q == null ? null : TblFile.Load("Quest").Find(r => r.Int("Type") == q.Type && r.Int("Step") == q.Step);
			if (q != null && q.State == (byte)eQuestState.Clear)
				res.nResult = (int)NET_RESULT.RES_ALREADY_RECEIVED_REWARD;
			else if (row != null && (q.State == (byte)eQuestState.Complete || q.GoalCnt >= row.Int("Target")))
			{
				q.State = (byte)eQuestState.Clear;
				Item item = new Item { Serial = m_Host.State.NewSerial(), Idx = REWARD_IDX, Date = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
				a.Items.Add(item);
				res.reward.byType = (byte)eRewardType.Item;
				res.reward.wIdx = item.Idx;
				res.reward.Serial = item.Serial;
				res.reward.nCnt = item.Count;
				res.reward.tDate = item.Date;
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
				if (TblFile.Load("Quest").Exists(r => r.Int("Type") == q.Type && r.Int("Step") == q.Step + 1))
				{
					q.Step++;
					q.State = (byte)eQuestState.Progress;
				}
			}
			if (q != null)
				res.Quest = GameLineServer.QuestData(q, res.Quest);
			s.Send(MSGT.QUEST, QUEST_MSG.QUEST_REWARD_RES, res);
		}
	}
}
