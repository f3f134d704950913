// Stand-in for the game server's part in the publisher SDK's jobs (not the real server): the device's push
// registration id and the user type of an account change are kept with the account.
using System.Runtime.InteropServices;
using NETWORK.Protocol;

namespace GameServer
{
	public class SdkServer
	{
		// The answer whose body the client doesn't read: the result alone.
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		struct RESULT_S_TO_C
		{
			public int nResult;
		}

		readonly GameServerHost m_Host;

		public SdkServer(GameServerHost host, Line line)
		{
			m_Host = host;
			line.On(MSGT.USER, USER_MSG.REGISTRATION_ID_REQ, OnRegistrationId);
			line.On(MSGT.USER, USER_MSG.ACCOUNT_CHANGE_REQ, OnAccountChange);
		}

		void OnAccountChange(Session s, byte[] body)
		{
			USER_ACCOUNT_CHANGE_REQ_C_TO_S req = Packet.Parse<USER_ACCOUNT_CHANGE_REQ_C_TO_S>(body);
			Account a = s.Account ?? m_Host.State.FindSession(req.c.nSessionKey);
			if (a != null)
				a.UserType = req.byUserType;
			s.Send(MSGT.USER, USER_MSG.ACCOUNT_CHANGE_RES, new RESULT_S_TO_C { nResult = (int)(a != null ? NET_RESULT.RES_SUCCESS : NET_RESULT.RES_FAILED) });
		}

		void OnRegistrationId(Session s, byte[] body)
		{
			UPDATE_REGISTRATIONID_REQ_C_TO_S req = Packet.Parse<UPDATE_REGISTRATIONID_REQ_C_TO_S>(body);
			Account a = s.Account ?? m_Host.State.FindSession(req.c.nSessionKey);
			RESULT_S_TO_C res = new RESULT_S_TO_C { nResult = (int)NET_RESULT.RES_FAILED };
			if (a != null)
			{
				a.PushToken = req.szRegistrationId;
				res.nResult = (int)NET_RESULT.RES_SUCCESS;
			}
			s.Send(MSGT.USER, USER_MSG.REGISTRATION_ID_RES, res);
		}
	}
}
