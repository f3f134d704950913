// Stand-in for the game server's option settings (not the real server): the alarm switches the options screen
// uploads are kept with the account and answered back.
using NETWORK.Protocol;

namespace GameServer
{
	public class OptionServer
	{
		readonly GameServerHost m_Host;

		public OptionServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.USER, USER_MSG.USER_EVENTALRAM_REQ, OnEventAlarm);
		}

		void OnEventAlarm(Session s, byte[] body)
		{
			USER_EVENTALRAM_REQ_C_TO_S req = Packet.Parse<USER_EVENTALRAM_REQ_C_TO_S>(body);
			Account a = s.Account ?? m_Host.State.FindSession(req.c.nSessionKey);
			USER_EVENTALRAM_RES_S_TO_C res = Packet.New<USER_EVENTALRAM_RES_S_TO_C>();
			res.nResult = (int)NET_RESULT.RES_FAILED;
			if (a != null)
			{
				a.Option.Alarm_BattleRoom = res.byBoss = req.byBoss;
				a.Option.Alarm_Event = res.byEvent = req.byEvent;
				a.Option.Alarm_Gift = res.byGift = req.byGift;
				a.Option.Alarm_Battle = res.byJenia = req.byJenia;
				a.Option.Alarm_Note = res.byNote = req.byNote;
				a.Option.Alarm_Raid = res.byRaid = req.byRaid;
				a.Option.Alarm_Wanted = res.byWanted = req.byWanted;
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
			}
			s.Send(MSGT.USER, USER_MSG.USER_EVENTALRAM_RES, res);
		}
	}
}
