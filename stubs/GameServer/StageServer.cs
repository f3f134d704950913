// Stand-in for the game server's stage entry (not the real server): ENTER_STAGE_REQ and LEAVE_STAGE_REQ. The arena
// stage spends a try and starts the cooldown (the opponent's units are the client's own match list); the endless
// dungeon's first floor starts a run and leaving it ends the run; a wanted target's stage counts a wanted entry; other
// stages enter with no enemies and no cost.
using NETWORK.Protocol;

namespace GameServer
{
	public class StageServer
	{
		public StageServer(GameServerHost host, Line line)
		{
			line.On(MSGT.EXPLORE, EXPLORE_MSG.ENTER_STAGE_REQ, OnEnterStage);
			line.On(MSGT.EXPLORE, EXPLORE_MSG.LEAVE_STAGE_REQ, OnLeaveStage);
		}

		void OnEnterStage(Session s, byte[] body)
		{
			ENTER_STAGE_REQ_C_TO_S req = Packet.Parse<ENTER_STAGE_REQ_C_TO_S>(body);
			Account a = s.Account;
			if (req.wStageIdx == ArenaServer.ARENA_STAGE)
				ArenaServer.EnterBattle(a);
			if (req.wStageIdx == EndlessServer.FIRST_FLOOR)
				EndlessServer.Enter(a);
			WantedServer.Enter(a, req.wStageIdx);
			ENTER_STAGE_RES_S_TO_C res = Packet.New<ENTER_STAGE_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_SUCCESS;
			res.nSp = a.Sp;
			s.Send(MSGT.EXPLORE, EXPLORE_MSG.ENTER_STAGE_RES, res);
		}

		void OnLeaveStage(Session s, byte[] body)
		{
			if (Packet.Parse<LEAVE_STAGE_REQ_C_TO_S>(body).wStageIdx == EndlessServer.FIRST_FLOOR)
				EndlessServer.Leave(s);
			LEAVE_STAGE_RES_S_TO_C res = Packet.New<LEAVE_STAGE_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_SUCCESS;
			s.Send(MSGT.EXPLORE, EXPLORE_MSG.LEAVE_STAGE_RES, res);
		}
	}
}
