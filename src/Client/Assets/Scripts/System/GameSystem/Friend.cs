/*
 * Sends friend requests on the GAME line and applies the replies to the User friend lists, then
 * refreshes the friend window. Before adding, the reply handlers remove any entry with the same
 * name, so an entry is replaced rather than duplicated. Failure notices appear only when no
 * message box is already open. The accept and reject handlers recompute m_nAlarmCnt from the
 * accept list.
 */
using System.Collections.Generic;
using UnityEngine;
using NETWORK;
using NETWORK.Protocol;

// 친구: 친구 요청/수락/거절/삭제, 유저 정보보기, 쪽지 열기. 목록은 User.FriendList / FriendInviteList / FriendAcceptList
public class Friend
{
	public static int		m_nAlarmCnt = 0;		// 수락 대기중인 친구 요청 수
	public static VISIT_USER_RES_S_TO_C	m_VisitUser;	// 마지막으로 본 유저 정보

	public static void Init()
	{
		m_nAlarmCnt = 0;
	}

	/// <summary>
	/// Builds a list entry from the server record, copying the leader unit and looking up its table
	/// row by wIdx; type is always Friend, even for invite and search entries, and Init is not
	/// called, so strComment stays null.
	/// </summary>
	static CFriend NewFriend(FRIEND_DATA_S data)
	{
		CFriend friend = new CFriend();
		friend.data = new FRIEND_DATA(data);
		friend.LeaderUnit.data = new UNIT_DATA(data.leaderUnitData);
		friend.LeaderUnit.tbl = UnitTbl.GetData(friend.LeaderUnit.data.wIdx);
		friend.type = eFriendType.Friend;
		return friend;
	}

	/// <summary>
	/// Removes every entry whose name matches exactly (case-sensitive); it does nothing when no
	/// entry matches.
	/// </summary>
	static void Remove(List<CFriend> list, string szName)
	{
		list.RemoveAll(f => f.data.szFriendName == szName);
	}

	/// <summary>
	/// If a message box is already showing, the notice is dropped, not queued.
	/// </summary>
	static void Notice(string strMsg)
	{
		if (MsgBox.bShow == false)
			MsgBox.Open(eMsgBoxType.OneButton, strMsg, "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
	}

	// 수락 대기 알람 수 갱신
	public static void UpdateFriendAlarm()
	{
		m_nAlarmCnt = User.FriendAcceptList.Count;
	}

	public static void SendInviteFriendReq(string szName)
	{
		// Empty names and the player's own name return silently; only the already-friend and
		// list-full cases show a notice.
		if (string.IsNullOrEmpty(szName) || szName == User.data.chName)
			return;
		if (User.FriendList.Exists(f => f.data.szFriendName == szName))
		{
			Notice(KW.Get("STR_FRIEND_ALREADY"));
			return;
		}
		// Only confirmed friends count toward the limit; with byFriendMax 30 and 30 friends the
		// invite is blocked, and pending invites are not counted.
		if (User.FriendList.Count >= User.data.byFriendMax)
		{
			Notice(KW.Get("STR_FRIEND_FULL"));
			return;
		}
		INVITE_FRIEND_REQ_C_TO_S send = new INVITE_FRIEND_REQ_C_TO_S(true);
		send.szFriendName = szName;
		Net.Send(LINE.GAME, MSGT.FRIEND, FRIEND_MSG.INVITE_FRIEND_REQ, send);
	}

	// 친구 창: 이름으로 유저 찾기 (결과는 User.ExplorerList)
	public static void SendFindFriendReq(string szName)
	{
		Net.Send(LINE.GAME, MSGT.FRIEND, FRIEND_MSG.FIND_FRIEND_REQ, new FIND_FRIEND_REQ_C_TO_S(true) { szFriendName = szName });
	}

	// 친구 창: 받은 요청 수락
	public static void SendAcceptFriendReq(string szName)
	{
		Net.Send(LINE.GAME, MSGT.FRIEND, FRIEND_MSG.ACCEPT_FRIEND_REQ, new ACCEPT_FRIEND_REQ_C_TO_S(true) { szFriendName = szName });
	}

	// 친구 창: 받은 요청 거절, 보낸 요청 취소
	public static void SendRejectFriendReq(string szName)
	{
		Net.Send(LINE.GAME, MSGT.FRIEND, FRIEND_MSG.REJECT_FRIEND_REQ, new REJECT_FRIEND_REQ_C_TO_S(true) { szFriendName = szName });
	}

	// 친구 창: 친구 삭제
	public static void SendDeleteFriendReq(string szName)
	{
		Net.Send(LINE.GAME, MSGT.FRIEND, FRIEND_MSG.DELETE_FRIEND_REQ, new DELETE_FRIEND_REQ_C_TO_S(true) { szFriendName = szName });
	}

	// 친구 창: 친구에게 우정 포인트 보내기
	public static void SendHCoinToFriendReq(string szName)
	{
		Net.Send(LINE.GAME, MSGT.FRIEND, FRIEND_MSG.HCOIN_TO_FRIEND_REQ, new HCOIN_TO_FRIEND_REQ_C_TO_S(true) { szFriendName = szName });
	}

	// 채팅창 유저 정보보기
	public static void SendChatUserReq(string szName)
	{
		// Shows the connecting overlay, passing 10.0 as its time value, before the request goes
		// out.
		Connecting.Show(true, 10.0f);
		VISIT_USER_REQ_C_TO_S send = new VISIT_USER_REQ_C_TO_S(true);
		send.szUserName = szName;
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.VISIT_USER_REQ, send);
	}

	// 쪽지창: bWrite 이면 strTarget 에게 쓰기
	public static void ChatNoteShow(bool bWrite, string strTarget)
	{
		GiftNote.m_strNoteTarget = bWrite ? strTarget : string.Empty;
		GiftNote.Show(true, (int)GiftNote.eTab.Note);
	}

	public static void RecvFindFriendRes(ref FIND_FRIEND_RES_S_TO_C recv)
	{
		// On failure the previous search results stay in place; on success they are replaced by
		// exactly one entry.
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
		{
			Notice(KW.Get("STR_FRIEND_NOTFOUND"));
			return;
		}
		User.ExplorerList.Clear();
		User.ExplorerList.Add(NewFriend(recv.FriendData));
		CpUI_Friend.Refresh();
	}

	public static void RecvFindExplorerRes(ref FIND_EXPLORER_RES_S_TO_C recv)
	{
		User.ExplorerList.Clear();
		// Stops at the smaller of wCnt and the array length; unlike the single search, it does not
		// refresh the window.
		for (int i = 0; i < recv.wCnt && i < recv.aFriendData.Length; ++i)
			User.ExplorerList.Add(NewFriend(recv.aFriendData[i]));
	}

	public static void RecvInviteFriendRes(ref INVITE_FRIEND_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
		{
			Notice(KW.Get("STR_FRIEND_INVITE_FAIL"));
			return;
		}
		Remove(User.FriendInviteList, recv.FriendData.szFriendName);
		User.FriendInviteList.Add(NewFriend(recv.FriendData));
		CpUI_Friend.Refresh();
		Notice(string.Format(KW.Get("STR_FRIEND_INVITE"), recv.FriendData.szFriendName));
	}

	public static void RecvAcceptFriendRes(ref ACCEPT_FRIEND_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		// Removes the name from all three lists before adding it to the friend list, so an
		// accepted friend appears only there.
		Remove(User.FriendAcceptList, recv.FriendData.szFriendName);
		Remove(User.FriendInviteList, recv.FriendData.szFriendName);
		Remove(User.FriendList, recv.FriendData.szFriendName);
		User.FriendList.Add(NewFriend(recv.FriendData));
		UpdateFriendAlarm();
		CpUI_Friend.Refresh();
	}

	public static void RecvRejectFriendRes(ref REJECT_FRIEND_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		// Serves both reject and cancel by removing the name from both pending lists.
		Remove(User.FriendAcceptList, recv.szFriendName);
		Remove(User.FriendInviteList, recv.szFriendName);
		UpdateFriendAlarm();
		CpUI_Friend.Refresh();
	}

	public static void RecvDeleteFriendRes(ref DELETE_FRIEND_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		Remove(User.FriendList, recv.szFriendName);
		CpUI_Friend.Refresh();
	}

	// 친구에게 우정 포인트 보내기
	public static void RecvHCoinToFriendRes(ref HCOIN_TO_FRIEND_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		// The total from the server replaces the local coin value; nothing is subtracted on the
		// client.
		User.data.nHCoin = recv.nHCoin;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}

	// 유저 정보보기 결과
	public static void RecvVisitUserRes(ref VISIT_USER_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
		{
			Notice(KW.Get("STR_FRIEND_NOTFOUND"));
			return;
		}
		// Keeps the whole reply; with level 12 and comment "hi" the text becomes "LV.12\nhi", plus
		// the leader's name in the current language when its table row is found.
		m_VisitUser = recv;
		UserProfile.m_strUserName = recv.szName;
		CUnitData leader = UnitTbl.GetData(recv.leaderUnitData.wIdx);
		string strMsg = "LV." + recv.byLevel + "\n" + recv.szComment;
		if (leader != null)
			strMsg += "\n" + leader.aName[(int)Main.m_eLanguage];
		MsgBox.Open(eMsgBoxType.OneButton, strMsg, recv.szName, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
	}

	// 친구와 탐험: 친구 유닛을 파티에 등록
	public static void RecvExploreWithFriendRes(ref EXPLORE_WITH_FRIEND_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		// Replaces any previous party friend with this friend's name and a fresh copy of their
		// leader unit.
		User.PartyFriendID = recv.szFriendName;
		User.PartyFriendUnit = new CUnitInfo();
		User.PartyFriendUnit.data = new UNIT_DATA(recv.leaderUnitData);
		User.PartyFriendUnit.tbl = UnitTbl.GetData(User.PartyFriendUnit.data.wIdx);
	}
}
