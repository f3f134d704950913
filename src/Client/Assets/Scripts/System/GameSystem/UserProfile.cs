using NETWORK.Protocol;

// 유저 정보 (코멘트, 대표 유닛). m_strUserName : 보고 있는 유저.
public class UserProfile
{
	public static string m_strUserName = string.Empty;

	public static void Init()
	{
		m_strUserName = string.Empty;
	}

	public static void RecvUpdateComment(ref UPDATE_COMMENT_RES_S_TO_C recv)
	{
		User.RecvUpdateComment(ref recv);
	}

	public static void RecvUpdateLeaderUnitRes(ref LEADER_UNIT_UPDATE_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.data.m_nLeaderUnitSerial = recv.nLeaderUnitSerial;
	}
}
