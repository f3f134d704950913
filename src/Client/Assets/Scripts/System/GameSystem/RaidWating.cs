// 레이드 대기실 : 친구 초대 창.
public class RaidWating
{
	public static bool m_bInvite;

	public static void InviteFriend_Open()
	{
		m_bInvite = true;
		if (CpUI_RealTimeRaid.IsShow())
			CpUI_RealTimeRaid.m_This.UpdateUI();
	}

	public static void InviteFriend_Close()
	{
		m_bInvite = false;
		if (CpUI_RealTimeRaid.IsShow())
			CpUI_RealTimeRaid.m_This.UpdateUI();
	}
}
