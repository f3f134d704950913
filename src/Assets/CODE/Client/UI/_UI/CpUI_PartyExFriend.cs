// CpUI_PartyEx 의 친구 선택 (Party.m_CpUI_Party.SelectFriend).
public static class CpUI_PartyExFriend
{
	// nIdx : Party.m_FriendList 의 인덱스, -1 = 선택 해제
	public static void SelectFriend(this CpUI_PartyEx ui, int nIdx)
	{
		Party.m_nCurSelFriendIdx = nIdx;
		if (nIdx < 0 || nIdx >= Party.m_FriendList.Count)
		{
			Party.m_nCurSelFriendIdx = -1;
			User.PartyFriendID = string.Empty;
		}
		else
		{
			User.PartyFriendID = Party.m_FriendList[nIdx].data.szFriendName;
			User.PartyFriendUnit = Party.m_FriendList[nIdx].LeaderUnit;
		}
		ui.UpdateUI();
	}
}
