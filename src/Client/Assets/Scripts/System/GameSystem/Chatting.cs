/*
 * Keeps the client's chat state in static fields: three message lists, the open chat window, the
 * last clicked entry and the guild channel. Incoming server packets become CChatting entries and
 * most go through AddChattingMessage, which can split a long line in two via StrLengthCut, files
 * the entry into lists by type, and refreshes either the full window or the mini popup. Outgoing
 * requests go through Net.Send on the CHAT line, and guild messages are also sent on the GAME
 * line. The click handlers store the selected entry in m_PU_UserData, which Click_PU_Menu reads
 * afterwards, so a click must come before a menu action.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using NETWORK;
using NETWORK.Protocol;
using LitJson;

/// <summary>
/// One chat entry; m_nChatLine is 0 for a line not yet measured, 1 for the first half of a split
/// line and 2 for its continuation.
/// </summary>
public class CChatting
{
    public eChatting		m_eType;
	public eBA_Class		m_eClass;	
	public string			m_strID;
	public eEventAlarmType  m_EventType;
	public ushort			m_wIndex;
	public string			m_strMsg;
	public int				m_nChatLine;
	public long				m_tTime;
	
	
	public CChatting(){}
	/// <summary>
	/// Copy's result is ignored here, so copying from null leaves an entry with every field at its
	/// default.
	/// </summary>
	public CChatting(CChatting temp)
	{
		Copy(temp);
	}
	/// <summary>
	/// Copies every field one by one and returns false without touching this entry when temp is
	/// null.
	/// </summary>
	public bool Copy(CChatting temp)
	{
		if(temp == null) return false;
		
		m_eType			= temp.m_eType;
		m_eClass		= temp.m_eClass;
		m_strID			= temp.m_strID;
		m_EventType		= temp.m_EventType;
		m_wIndex		= temp.m_wIndex;
		m_strMsg		= temp.m_strMsg;
		m_nChatLine		= temp.m_nChatLine;
		m_tTime			= temp.m_tTime;
		return true;
	}
};

public class Chatting
{
    public static int nTestValue = 0;
	/// <summary>
	/// Entry picked by the last list click; Click_PU_Menu reads its m_strID to target user info,
	/// friend invites and notes.
	/// </summary>
	public static CChatting m_PU_UserData = null;
	
	public Chatting(){}

	/// <summary>
	/// Assigned by Show; while it is null, IsShow returns false, StrLengthCut does nothing and
	/// ChangeChatMode returns early.
	/// </summary>
	static CpUI_Chatting m_UI = null;

	/// <summary>
	/// Each list keeps at most 100 entries: at 100 the oldest (index 0) is removed before the new
	/// one is added, so the count stays at 100.
	/// </summary>
	public static List<CChatting> m_ChatList = new List<CChatting>();
	public static List<CChatting> m_GuildChatList = new List<CChatting>();
	public static List<CChatting> m_AlramChatList = new List<CChatting>();

	public static long	m_nGuildChannel = 0;
    
	public static void Init()
	{
	}
	public static bool IsShow()
	{
		if(null == m_UI) return false;
		return true;
	}
	/// <summary>
	/// Endless coroutine: waits 120 seconds, sends a live request on the CHAT line, yields one
	/// frame and repeats, so the first request goes out only after the first wait.
	/// </summary>
	public static IEnumerator CoUpdate()
	{
		while(true)
		{			
			yield return new WaitForSeconds(120f);
			LIVE_REQ_C_TO_S send = new LIVE_REQ_C_TO_S(true);
			Net.Send(LINE.CHAT, MSGT.CHATTING, CHAT_MSG.CHAT_LIVE_REQ, send);
			yield return null;
		}
	}
	public static void Show(bool bShow)
	{
		// Connects only while the chat line is still in INIT state, so repeated calls to Show
		// don't open a second connection.
		if(Net.m_Net[(int)eCHANNEL_TYPE.CHAT].m_eConnectState == NETWORK.CONNECT_STATE.INIT)
		{
			Net.Connect(LINE.CHAT, 
				Net.m_ChatServer.szDomainName, 
				Net.m_ChatServer.szAddr, 
				Net.m_ChatServer.wChatPort, 
				Net.ConnectCallback );
		}

		m_UI = CpUI_Chatting.Show(bShow);		
	}
	/// <summary>
	/// Stores the channel assigned by the server and adds the entry straight to m_ChatList,
	/// bypassing AddChattingMessage, so it is never split, never copied to the guild list and
	/// triggers only the channel-info refresh.
	/// </summary>
	public static void RecvChatInfo(ref CONNECT_RES_S_TO_C recv)
	{		
		User.wChatChannel = recv.wChannel;
		
		
		CChatting Message = new CChatting();
		Message.m_eType		= eChatting.SystemAlram;
		Message.m_strID		= string.Empty;
		Message.m_strMsg	= string.Format(KW.Get("STR_CHAT_ENTERCHANNEL"), User.wChatChannel);
		Message.m_nChatLine = 0;

		if(m_ChatList.Count >= 100)
			m_ChatList.Remove(m_ChatList[0]);
		
		m_ChatList.Add(Message);
		
		CpUI_Chatting.UpdateUI_ChannelInfo();
	}
	public static void Send_ChatChanel_Change(string str)
	{
		ushort wChannel;
		// Accepts channels 1 to 1000 inclusive; "25" sends wNewChannel 25, while "0", "1001", text
		// or an empty string add the STR_MESSAGE_4 line locally and send nothing.
		if(ushort.TryParse(str, out wChannel) && wChannel >= 1 && wChannel <= 1000 ) 
		{
			CHANGE_CHANNEL_REQ_C_TO_S send = new CHANGE_CHANNEL_REQ_C_TO_S(true);
        	send.wNewChannel = wChannel;
        	Net.Send ( LINE.CHAT, MSGT.CHATTING,CHAT_MSG.CHAT_CHANGE_CHANNEL_REQ, send );
		}
		else
		{
			CChatting Message = new CChatting();
			Message.m_eType		= eChatting.SystemAlram;
			Message.m_strID		= string.Empty;
			Message.m_strMsg	= KW.Get("STR_MESSAGE_4");
			Message.m_nChatLine = 0;
		
			if(m_ChatList.Count >= 100)
				m_ChatList.Remove(m_ChatList[0]);
			
			m_ChatList.Add(Message);
			
			CpUI_Chatting.UpdateUI_ChatList(eChatListType.Normal, false);
		}
	}
	/// <summary>
	/// Applies the new channel, adds an entry-notice line, opens the window if it is closed or else
	/// refreshes the normal list, and always returns true.
	/// </summary>
	public static bool Recv_ChatChanel_Change(ref CHANGE_CHANNEL_RES_S_TO_C recv)
	{
		User.wChatChannel = recv.wNewChannel;
		
		CChatting Message = new CChatting();
		Message.m_eType		= eChatting.SystemAlram;
		Message.m_strID		= string.Empty;
		Message.m_nChatLine = 0;
		Message.m_strMsg	= string.Format(KW.Get("STR_CHAT_ENTERCHANNEL"), User.wChatChannel);
		
		if(m_ChatList.Count >= 100)
			m_ChatList.Remove(m_ChatList[0]);
		
		m_ChatList.Add(Message);
		
		if(!CpUI_Chatting.IsShow())	CpUI_Chatting.Show(true);
		else CpUI_Chatting.UpdateUI_ChatList(eChatListType.Normal, false);
		
		CpUI_Chatting.UpdateUI_ChannelInfo();
		return true;
	}
	/// <summary>
	/// Filters slang, then sends the text on the CHAT line; guild messages carry the guild channel
	/// and guild name, and a second packet holding only the name and text also goes out on the GAME
	/// line.
	/// </summary>
	public static void SendChattingMsg(string str, eChatting type = eChatting.Defalut, ushort wIdx = 0)
	{
		MSG_REQ_C_TO_S send = new MSG_REQ_C_TO_S(true);
		
		MSG_GUILD_REQ_C_TO_S send2 = new MSG_GUILD_REQ_C_TO_S(true);

		if(type == eChatting.Guild)
		{
			send.nGuildChannel = m_nGuildChannel; 
			send.szSenderGuild = Guild.m_Guild.szName;	
			send2.szSenderGuild = Guild.m_Guild.szName;	
		}

		send.byType	= (byte)type;
		send.wIdx	= wIdx;
		
		string strRePlace = string.Empty;
		// Starts at table row 1, so row 0 is never used as a filter; each word for the current
		// language is used as a case-insensitive regex pattern.
		for(int i = 1; i < SlangTbl.nCount; i++)
		{
			if(Regex.IsMatch(str, SlangTbl.GetData((ushort)i).strWord[(int)Main.m_eLanguage], RegexOptions.IgnoreCase))
			{
				strRePlace = string.Empty;
				// The star count equals the pattern string's length, not the matched text's, so
				// the pattern "abc" turns "ABC" into "***".
				for(int j = 0; j < SlangTbl.GetData((ushort)i).strWord[(int)Main.m_eLanguage].Length; j++)
				{
					strRePlace += "*";
				}
				
				str = Regex.Replace(str, SlangTbl.GetData((ushort)i).strWord[(int)Main.m_eLanguage], 
                                     strRePlace, RegexOptions.IgnoreCase);
			}
		}
		
		send.szMsg	= str;
		send2.szMsg	= str;
		
		Net.Send ( LINE.CHAT, MSGT.CHATTING,CHAT_MSG.CHAT_MSG_REQ, send );
		
		if(type == eChatting.Guild)
			Net.Send ( LINE.GAME, MSGT.GUILD,GUILD_MSG.MSG_GUILD_REQ, send2 );
	}
	/// <summary>
	/// The type comes from the server's byte, while the event type is always set to Item.
	/// </summary>
	public static void RecvNoticeMsg(ref NOTICE_MSG_S_TO_C recv)
	{
		CChatting Message	= new CChatting();
		Message.m_eType		= (eChatting)recv.byType;
		Message.m_strID		= recv.szSendId;	
		Message.m_strMsg	= recv.szMsg;		
		Message.m_wIndex	= recv.wIdx;
		Message.m_nChatLine = 0;
		Message.m_eClass	= (eBA_Class)recv.byRank;
		Message.m_EventType	= eEventAlarmType.Item;
		Message.m_tTime		= recv.tTime;
		AddChattingMessage(Message);
	}
	/// <summary>
	/// Broadcast entries carry no text and a zero time; only the sender, rank, event type and index
	/// are filled in.
	/// </summary>
	public static void RecvBroadCastingMsg(ref BROADCASTING_MSG_S_TO_C recv)
	{
		CChatting Message	= new CChatting();
	
		Message.m_eType		= eChatting.EventAlram;
		Message.m_eClass	= (eBA_Class)recv.byUserRankClass;
        Message.m_strID		= recv.szSendId;
        Message.m_EventType	= (eEventAlarmType)recv.byType;  
        Message.m_wIndex	= recv.wIdx;
        Message.m_nChatLine = 0;
        Message.m_strMsg	= string.Empty;              
        Message.m_tTime		= 0;

        AddChattingMessage(Message);
	}
    /// <summary>
    /// Files one entry and refreshes the UI. The copy is taken before splitting, so a continuation
    /// line keeps every field of the original. The continuation is fed back through this method
    /// with m_nChatLine 2, so it is never split again and recursion stops after one level.
    /// </summary>
    public static void AddChattingMessage(CChatting Message)
    {
	    CChatting ChatSecondLine = new CChatting(Message);
	    // Entries that are already marked 1 or 2 skip measuring, which is what lets the
	    // continuation pass back through here unchanged.
	    if(Message.m_nChatLine == 0)
	    {
		    StrLengthCut(ref Message, ref ChatSecondLine);
	    }
	    
	    eChatListType eList = eChatListType.Normal;
	    // Notice, system and event alarms go to both the normal and guild lists; Item and Unit go
	    // only to the alarm list and switch the refresh target to Alarm; any other type is not
	    // stored but still reaches the UI step.
	    switch(Message.m_eType)
	    {
	        case eChatting.Defalut:
	        {
	            if(m_ChatList.Count >= 100)  m_ChatList.Remove(m_ChatList[0]);
	            m_ChatList.Add(Message);
	        }
	        break;
	        case eChatting.Guild:
	        {
	            if(m_GuildChatList.Count >= 100)  m_GuildChatList.Remove(m_GuildChatList[0]);
	            m_GuildChatList.Add(Message);
	        }
	        break;	
	        case eChatting.Notice:
	        case eChatting.SystemAlram:
	        case eChatting.EventAlram:
	        {
	            if(m_ChatList.Count >= 100)  m_ChatList.Remove(m_ChatList[0]);
	            m_ChatList.Add(Message);
	            if(m_GuildChatList.Count >= 100) m_GuildChatList.Remove(m_GuildChatList[0]);
	            m_GuildChatList.Add(Message);	
	        }
	        break;
	        case eChatting.Item:
	        case eChatting.Unit:
	        {
 	            if(m_AlramChatList.Count >= 100) m_AlramChatList.Remove(m_AlramChatList[0]);
	            m_AlramChatList.Add(Message);
	               
	            eList = eChatListType.Alarm;
	        }
	        break;    
	    }
	    
	    // With the full window closed, the continuation line is handled first, so the mini popup
	    // receives the second line before the first; the popup appears only in the Lobby, World,
	    // Battle and Guild states.
	    if(!CpUI_Chatting.IsShow())
	    {
		    if(Message.m_nChatLine == 1) AddChattingMessage(ChatSecondLine);
		    switch(UIMgr.CurUIState)
		    {
		    case eUI.Lobby:
		    case eUI.World:
		    case eUI.Battle:
		    case eUI.Guild:
		        CpUI_ChattingMini.Show(Message);
			    break;
		    default:
			    break;
		    }
	    }
	    else
	    {
		    // XOR: refreshes only when the message and the current tab are both guild or both
		    // non-guild; for example, a system alarm while the guild tab is open returns without a
		    // refresh, even though that alarm was added to the guild list.
		    if((Message.m_eType == eChatting.Guild) ^ (CpUI_Chatting.m_This.m_eChatTab == eChatTab.Guild))
		    {
				if(Message.m_nChatLine == 1) AddChattingMessage(ChatSecondLine);
				return;
		    }
		    
		    if(Message.m_nChatLine == 1) AddChattingMessage(ChatSecondLine);
		    
		    // In Total mode, the list is redrawn only if the list type on display matches this
		    // entry's list; other modes always redraw.
		    if(m_UI.m_eChatWndMode == eChatWndMode.Total)
		    {
                if(m_UI.m_eChatListType == eList)
				{
					CpUI_Chatting.UpdateUI_ChatList(eList, false);
				}
            }
            else
            {
			    CpUI_Chatting.UpdateUI_ChatList(eList, false);
            }
	    }	    
    }	
	public static void StrLengthCut(ref CChatting ChatFistLine, ref CChatting ChatSecondLine)
	{	
		if(null == m_UI) return;
		m_UI.m_ulTempLabel.font = GC_Font.m_aFont[(int)Main.m_eLanguage];

		
		string TempString			= string.Empty;
		string TempStringF			= string.Empty;
		string TempStringL			= string.Empty;

		string strLine				= string.Empty;
		string FirstLineID			= string.Empty;
		string SecondLineID			= string.Empty;
		
		strLine = ChatFistLine.m_strID + ": " + ChatFistLine.m_strMsg;
		m_UI.m_ulTempLabel.text = strLine;
		
		TempString	= strLine;
		FirstLineID	= ChatFistLine.m_strID;

		float fSelectRelativeSize	= 0;
		float fFirstLineLength		= m_UI.m_ulTempLabel.relativeSize.x * m_UI.m_ulTempLabel.transform.localScale.x;
		
		if(fFirstLineLength > 1100f)
		{
			m_UI.m_ulTempLabel.text = FirstLineID + ": ";    
			fFirstLineLength = m_UI.m_ulTempLabel.relativeSize.x * m_UI.m_ulTempLabel.transform.localScale.x;
            
			// Builds an ID made only of spaces that is at least as wide as "ID: ", so the
			// continuation is indented under the message; clicks on IDs that start with a space
			// are ignored in Click_Chat_Normal.
			FirstLineID = " ";
			m_UI.m_ulTempLabel.text = FirstLineID;
			fSelectRelativeSize = m_UI.m_ulTempLabel.relativeSize.x * m_UI.m_ulTempLabel.transform.localScale.x;
			
			while(fSelectRelativeSize < fFirstLineLength)
			{
				FirstLineID += " ";
				m_UI.m_ulTempLabel.text = FirstLineID;
				fSelectRelativeSize = m_UI.m_ulTempLabel.relativeSize.x * m_UI.m_ulTempLabel.transform.localScale.x;
			}
		      
			m_UI.m_ulTempLabel.text = TempString;
			
			int nCutIdx;
			// Starting guess for the cut, in characters: with localScale.x 20 it is 1135/20 =
			// 56.75, which becomes 56, and it is capped at the string length.
			nCutIdx = (int)( 1135f / m_UI.m_ulTempLabel.transform.localScale.x );
			nCutIdx = Mathf.Min(nCutIdx, TempString.Length);
			
			TempStringF = TempString.Substring(0, nCutIdx);
			m_UI.m_ulTempLabel.text = TempStringF;

			fFirstLineLength = m_UI.m_ulTempLabel.relativeSize.x * m_UI.m_ulTempLabel.transform.localScale.x;

			// Adds one character at a time until the measured width reaches 1100; the loop only
			// grows the cut and never moves it back.
			while(fFirstLineLength < 1100f)
			{
				TempStringF += TempString[nCutIdx];
				nCutIdx++;
				m_UI.m_ulTempLabel.text = TempStringF;
				fFirstLineLength = m_UI.m_ulTempLabel.relativeSize.x * m_UI.m_ulTempLabel.transform.localScale.x;
			}
	      
			TempStringL = TempString.Substring(nCutIdx, TempString.Length - nCutIdx);
			
			ChatFistLine.m_strMsg	= TempStringF;
			ChatFistLine.m_nChatLine = 1;

			ChatSecondLine.m_strID		= FirstLineID;		
			ChatSecondLine.m_strMsg		= TempStringL;
			ChatSecondLine.m_nChatLine	= 2;
		}
	}
	
	/// <summary>
	/// Sends the channel currently held in m_nGuildChannel.
	/// </summary>
	public static void GuildChannelDisconnet()
	{
		CHAT_GUILD_DISCONNECT_REQ_C_TO_S send = new CHAT_GUILD_DISCONNECT_REQ_C_TO_S(true);
		send.nChannel = m_nGuildChannel;
		Net.Send(LINE.CHAT, MSGT.CHATTING, CHAT_MSG.GUILD_DISCONNECT_REQ, send);
	}
	public static void ConnectGuildChannel()
	{
		CHAT_GUILD_CONNECT_REQ_C_TO_S send = new CHAT_GUILD_CONNECT_REQ_C_TO_S(true);
		Net.Send(LINE.CHAT, MSGT.CHATTING, CHAT_MSG.GUILD_CONNECT_REQ, send);
	}	
	/// <summary>
	/// Maps the clicked row to an index in m_ChatList and stores that entry before any check, so
	/// m_PU_UserData changes even when no popup opens.
	/// </summary>
	public static void Click_Chat_Normal(int nValue)
	{
		int ClickIndex = CpUI_Chatting.m_This.m_CpUIList_Normal.GetDataIdx(nValue);
        m_PU_UserData = m_ChatList[ClickIndex];
		if(m_PU_UserData.m_strID.Length == 0) return;
	    // The length check above must come first, because Substring(0,1) throws on an empty
	    // string; own messages and indented continuation lines open no popup.
	    if(User.data.chName == m_PU_UserData.m_strID || m_PU_UserData.m_strID.Substring(0,1).Equals(" ")) return;
		// System alarms reach this point only if they carry a non-empty ID, and they open the
		// CNT-style popup.
		if(m_PU_UserData.m_eType == eChatting.SystemAlram)
	    {
	        CpUI_Chatting.UpdateUI_PopUp(nValue, eChatListType.CNT);
	    }
	    else 
	    {
	        CpUI_Chatting.UpdateUI_PopUp(nValue, eChatListType.Normal);		
	    }
	}
	public static void Click_Chat_Alarm(int nValue)
	{
		CpUI_Chatting.UpdateUI_PopUp(nValue, eChatListType.Alarm);
	}
	public static void Click_PU_Menu(eChatPopMenu eMenu)
	{
		switch(eMenu)
		{
		// Not available in battle; otherwise it requests the user's info and closes the chat
		// window.
		case eChatPopMenu.Info: // 유저정보
			if(UIMgr.CurUIState == eUI.Battle)
				return;
				
			Friend.SendChatUserReq(m_PU_UserData.m_strID);
			Show(false);
			break;	
		case eChatPopMenu.Add: // 친구등록
			Friend.SendInviteFriendReq(m_PU_UserData.m_strID);
			break;
		case eChatPopMenu.Message: // 퀵메세지
			Friend.ChatNoteShow(true, m_PU_UserData.m_strID);
			break; 
		default:
			break;
		}
	}
	
	/// <summary>
	/// Hides the user menu even when the mode is unchanged; nValue2 is read as the list type only
	/// when switching to Total mode, and then the whole window is redrawn.
	/// </summary>
	public static void ChangeChatMode(int nValue1, int nValue2)
	{
	    if(null == m_UI) return;
	    
	    m_UI.m_UserMenu.SetActive(false);
	    
	    eChatWndMode eMode = (eChatWndMode)nValue1;
	    
	    if(m_UI.m_eChatWndMode == eMode) return;
	             
	    m_UI.m_eChatWndMode = eMode;
	    
	    if(eMode == eChatWndMode.Total)
        {
            m_UI.m_eChatListType = (eChatListType)nValue2;
        }

		m_UI.UpdateUI(true);
	}
	
	public static void RemoveMenu()
	{
		m_UI.RemoveMenu();
	}
	
	/// <summary>
	/// Uses m_CpUIList and picks the normal or guild list by the current tab; unlike
	/// Click_Chat_Normal, it has no check for empty or space-led IDs.
	/// </summary>
	public static void Click_Chat_Total(int nValue)
	{
		switch(m_UI.m_eChatListType)
		{
			case eChatListType.Normal:
			{
				int idx = CpUI_Chatting.m_This.m_CpUIList.GetDataIdx(nValue);
				if(CpUI_Chatting.m_This.m_eChatTab == eChatTab.Normal)
				{
					m_PU_UserData = m_ChatList[idx];				
				}
				else
				{
					m_PU_UserData = m_GuildChatList[idx];	
				}
		
				if(User.data.chName == m_PU_UserData.m_strID) return;

				if(m_PU_UserData.m_eType == eChatting.SystemAlram)
				{
					CpUI_Chatting.UpdateUI_PopUp(nValue, eChatListType.CNT);
				}
				else 
				{
					CpUI_Chatting.UpdateUI_PopUp(nValue, eChatListType.Normal);		
				}
			}
			break;
			case eChatListType.Alarm:
				CpUI_Chatting.UpdateUI_PopUp(nValue, eChatListType.Alarm);
				break;
			default:
				break;
		}
	}
	/// <summary>
	/// Loads the guild chat history in array order and stops at the first empty name; each row goes
	/// through AddChattingMessage, so it is capped, may be split and triggers a refresh.
	/// </summary>
	public static void RecvGuildChattingInfoRes(ref GUILD_CHAT_INFO_RES_S_TO_C recv)
	{		
		for( int i = 0; i < recv.aGuildChatData.Length; i++ )
		{		
			if(recv.aGuildChatData[i].szName == string.Empty)
			{
				break;
			}
			CChatting Message	= new CChatting();
			Message.m_eType		= eChatting.Guild;
			Message.m_strID		= recv.aGuildChatData[i].szName;							
			Message.m_strMsg	= recv.aGuildChatData[i].szMsg;				
			Message.m_nChatLine = 0;
			Message.m_wIndex    = 0;
			Message.m_eClass	= (eBA_Class)recv.aGuildChatData[i].byRank;
			Message.m_EventType	= eEventAlarmType.Item;
			Message.m_tTime		= recv.aGuildChatData[i].tLogTime;
			AddChattingMessage(Message);		
		}
	}
}
