/*
 * Static state and network handlers for the guild comment board, following the same request and
 * response pattern without sort modes or a unit. Changing the notice takes two calls. The first
 * opens an input message box whose confirm issues eCmd.GB_NoticeWriting. A call while a box is
 * shown reads that input, checks it against the slang table and sends it. Load, write and delete
 * responses rebuild m_ContentsList from a fixed array. When a full page is held they append an
 * extra empty entry, then refresh the UI if it is open.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System;
using NETWORK;
using NETWORK.Protocol;

public class GuildBoard : MonoBehaviour
{
	/// <summary>
	/// Entries shown by the guild board UI, replaced by each successful load, write or delete
	/// response.
	/// </summary>
	public static List<GUILDBOARD_DATA> m_ContentsList = new List<GUILDBOARD_DATA> ();
	public static CpUI_GuildBoard m_CpUI_GuildBoard;
	/// <summary>
	/// Row index stored by ClickDeleteButton for SendDeleteBoardDeleteReq; -1 means none.
	/// </summary>
	public static int m_nDeleteIdx;

#region 초기화
	public static void Init()
{
		m_nDeleteIdx = -1;
	}

	/// <summary>
	/// Showing keeps the UI reference for later refreshes and loads the board.
	/// </summary>
	public static void Show(bool bShow, int nState = 0, bool bDestroyImmediately = false)
	{
		if( bShow == true )
		{
			m_CpUI_GuildBoard = CpUI_GuildBoard.Show( bShow );
			SendGuildBoardInfoReq();
		}
		else
		{
			CpUI_GuildBoard.Show( bShow );
		}
	}
	
	/// <summary>
	/// Ignored while a message box is open; otherwise the row index is stored and the confirm
	/// button issues eCmd.GB_Delete.
	/// </summary>
	public static void ClickDeleteButton( int nIdx )
	{
		if( MsgBox.bShow == true )
			return;
		m_nDeleteIdx = nIdx;

        MsgBox.Open(eMsgBoxType.TwoButton, KW.Get("STR_Review06"),"default",
		            eCmd.GB_Delete, eCmd.CloseMsgBox, KW.Get("HT_MESSAGE_8_7"), KW.Get("STR_CANCLE"), "default" , -1, -1, "default" ,eGrade.CNT);
	}
#endregion

#region 공지사항 변경
	/// <summary>
	/// MsgBox.bShow selects the step. When no box is open, the input box is opened. When one is
	/// open, its text is checked and sent. A slang match shows a warning, clears the input and
	/// sends nothing.
	/// </summary>
	public static void SendGuildBoardNoticeChangReq()
	{
		if( MsgBox.bShow == true )
        {
            for (int i = 1; i < SlangTbl.nCount; ++i)
            {
                if (Regex.IsMatch(MsgBox.Input.text, SlangTbl.GetData((ushort)i).strID, RegexOptions.Multiline))
                {
                    MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILD38"), "default",
                    eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT);

                    MsgBox.Input.text = string.Empty;
                    return;
                }
            }

            Connecting.Show(true, 10);
			GUILD_BOARD_NOTICE_REQ_C_TO_S send = new GUILD_BOARD_NOTICE_REQ_C_TO_S( true );
			send.szNotice = MsgBox.Input.text;
			Net.Send (LINE.GAME, MSGT.GUILD, (ushort)GUILD_MSG.GUILD_BOARD_NOTICE_REQ, send);
		}
		else
		{
			// Input starts empty and is limited to 45 characters.
			MsgBox.Open(eMsgBoxType.Input, KW.Get("STR_GUILD91"), "default",
			            eCmd.GB_NoticeWriting, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default" ,eGrade.CNT);
			MsgBox.Input.defaultText = "";
			MsgBox.Input.maxChars = 45;
		}
	}

	/// <summary>
	/// Nothing happens if the board is closed, not even the cached notice update. On success both
	/// the label and Guild.m_Guild.szBoardNotice take the server's text.
	/// </summary>
	public static void RecvGuildBoardNoticeRes( ref GUILD_BOARD_NOTICE_RES_S_TO_C recv )
	{
        if (m_CpUI_GuildBoard == null)
            return;

		switch( (NET_RESULT)recv.nResult )
		{
		case NET_RESULT.RES_GUILD_BOARD_NOTICE_SUCCESS:
			Utility.SetTextWithFont( m_CpUI_GuildBoard.m_ulNotice, recv.szNotice );
            Guild.m_Guild.szBoardNotice = recv.szNotice;
			break;
		case NET_RESULT.RES_GUILD_BOARD_DELETE_FAILED:
			break;
        }

        if (m_CpUI_GuildBoard != null)
            m_CpUI_GuildBoard.UpdateUI();
    }
#endregion

#region 방명록 보기
	/// <summary>
	/// The request has no paging fields; the server decides which entries to return.
	/// </summary>
	public static void SendGuildBoardInfoReq()
	{
		Connecting.Show( true, 10);
		GUILD_BOARD_INFO_REQ_C_TO_S send = new GUILD_BOARD_INFO_REQ_C_TO_S( true );
		Net.Send (LINE.GAME, MSGT.GUILD, (ushort)GUILD_MSG.GUILD_BOARD_INFO_REQ, send);
	}

	/// <summary>
	/// RES_GUILDBOARD_DELETE_NOT_BASELINE leaves the list and UI untouched. Any other result
	/// replaces the list with the non-empty slots of the response.
	/// </summary>
	public static void RecvGuildBoardInfoRes( ref GUILD_BOARD_INFO_RES_S_TO_C recv )
	{
		if( recv.nResult == (int)NET_RESULT.RES_GUILDBOARD_DELETE_NOT_BASELINE )
			return;
		
		m_ContentsList.Clear();
		GUILDBOARD_DATA buffer = new GUILDBOARD_DATA( true );
		for( int i = 0; i < (int)CGuildDefine.eMax_Page; ++i )
		{
			buffer = new GUILDBOARD_DATA( recv.aGuildBoardData[i] );
			if( buffer.szName == string.Empty )
				continue;
			
			m_ContentsList.Add( buffer );
		}

        // Entries with a zero log time are dropped before the count check below.
        for (int i = 0; i < m_ContentsList.Count; ++i)
        {
			if( m_ContentsList[i].tLogTime == 0 )
			{
				m_ContentsList.RemoveAt( i );
			}
        }

		// A full page gets one extra default entry appended after the real ones.
		if( m_ContentsList.Count >= (int)CGuildDefine.eMax_Page )
		{
			buffer = new GUILDBOARD_DATA( true );
			m_ContentsList.Add( buffer );
		}
		
		if( m_CpUI_GuildBoard != null )
			m_CpUI_GuildBoard.UpdateUI();
	}
#endregion

#region 방명록 쓰기
	public static void SendGuildBoardWriteReq()
	{
		if( m_CpUI_GuildBoard == null )
			return;

		if( m_CpUI_GuildBoard.m_InputContents.text == string.Empty ) 
		{
           MsgBox.Open (eMsgBoxType.OneButton, KW.Get ("STR_Review12"),"default",
			             eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default" , -1, -1, "default" ,eGrade.CNT);
			return;
		}

		for(int i = 1; i < SlangTbl.nCount; ++i)
		{
			if( Regex.IsMatch( m_CpUI_GuildBoard.m_InputContents.text, SlangTbl.GetData((UInt16)i).strID, RegexOptions.Multiline ) == true )
			{
				MsgBox.Open (eMsgBoxType.OneButton, KW.Get ("STR_MSG_GUILD38") ,"default",
				             eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default" , -1, -1, "default" ,eGrade.CNT);
				m_CpUI_GuildBoard.m_InputContents.text = string.Empty;
				return;
			}
		}
		
		Connecting.Show( true, 10);
		GUILD_BOARD_WRITE_REQ_C_TO_S send = new GUILD_BOARD_WRITE_REQ_C_TO_S( true );
		send.szContents = m_CpUI_GuildBoard.m_InputContents.text;
		Net.Send (LINE.GAME, MSGT.GUILD, (ushort)GUILD_MSG.GUILD_BOARD_WRITE_REQ, send);
	}
	
	/// <summary>
	/// Success rebuilds the list from the response's slots and appends the extra entry on a full
	/// page; RES_GUILD_BOARD_WRITE_FAILED shows a notice. The UI is refreshed in every case.
	/// </summary>
	public static void RecvGuildBoardWriteRes( ref GUILD_BOARD_WRITE_RES_S_TO_C recv )
	{
		switch( (NET_RESULT)recv.nResult )
		{
		case NET_RESULT.RES_GUILD_BOARD_WRITE_SUCCESS:
			m_ContentsList.Clear();
			GUILDBOARD_DATA buffer = new GUILDBOARD_DATA( true );
			for( int i = 0; i < (int)CGuildDefine.eMax_Page; ++i )
			{
				buffer = new GUILDBOARD_DATA( recv.aGuildBoardData[i] );
				if( buffer.szName == string.Empty )
					continue;
				
				m_ContentsList.Add( buffer );
			}

			if( m_ContentsList.Count >= (int)CGuildDefine.eMax_Page )
			{
				buffer = new GUILDBOARD_DATA( true );
				m_ContentsList.Add( buffer );
			}

			break;
		case NET_RESULT.RES_GUILD_BOARD_WRITE_FAILED:
			MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_Review07"), "default",
			            eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default" ,eGrade.CNT);
			break;
		}

		if( m_CpUI_GuildBoard != null )
			m_CpUI_GuildBoard.UpdateUI();
	}
#endregion

#region 방명록 삭제
	/// <summary>
	/// Uses the stored index, or shows "Error_1" when it is -1. The entry is identified by the
	/// row's writer label text and log time.
	/// </summary>
	public static void SendDeleteBoardDeleteReq()
	{
		if( m_nDeleteIdx == -1 )
        {
            MsgBox.Open(eMsgBoxType.OneButton, "Error_1", "default", 
			            eCmd.CloseMsgBox, eCmd.CloseMsgBox, 
			            "default", "default", "default", -1, -1, "default", eGrade.CNT);
			return;
		}

		Connecting.Show( true, 10);
		GUILD_BOARD_DELETE_REQ_C_TO_S send = new GUILD_BOARD_DELETE_REQ_C_TO_S( true );
		send.szName = CpUI_GuildBoard.m_This.m_aGuildBoardItem[m_nDeleteIdx].m_ulWriter.text;
		send.tLogTime = CpUI_GuildBoard.m_This.m_aGuildBoardItem[m_nDeleteIdx].tLogTime;
		Net.Send (LINE.GAME, MSGT.GUILD, (ushort)GUILD_MSG.GUILD_BOARD_DELETE_REQ, send);
	}

	/// <summary>
	/// Success rebuilds the list, drops entries whose log time is 1, and on a full page appends a
	/// default entry with byLast set to 1.
	/// </summary>
	public static void RecvGuildBoardDeleteRes( ref GUILD_BOARD_DELETE_RES_S_TO_C recv )
	{
		switch( (NET_RESULT)recv.nResult )
		{
		case NET_RESULT.RES_GUILD_BOARD_DELETE_SUCCESS:
			m_ContentsList.Clear();
			GUILDBOARD_DATA buffer = new GUILDBOARD_DATA( true );
			for( int i = 0; i < (int)CGuildDefine.eMax_Page; ++i )
			{
				buffer = new GUILDBOARD_DATA( recv.aGuildBoardData[i] );
				if( buffer.szName == string.Empty )
					continue;
				
				m_ContentsList.Add( buffer );
			}

            for(int i=0; i < m_ContentsList.Count; ++i)
            {
                if (m_ContentsList[i].tLogTime == 1)
				{
					m_ContentsList.RemoveAt( i );
				}
			}

            if (m_ContentsList.Count >= (int)CGuildDefine.eMax_Page)
			{
				buffer = new GUILDBOARD_DATA( true );
				buffer.byLast = 1;
				m_ContentsList.Add( buffer );
			}

            break;
		case NET_RESULT.RES_GUILD_BOARD_DELETE_FAILED:
			break;
		}

		if( m_CpUI_GuildBoard != null )
			m_CpUI_GuildBoard.UpdateUI();
	}
#endregion

	/// <summary>
	/// Only hides the UI; m_nDeleteIdx and m_ContentsList keep their values.
	/// </summary>
	public static void GuildBoardClose()
	{
		CpUI_GuildBoard.Show( false );
	}
}
