/*
 * Static state and network handlers for a per-unit comment board. Opening the UI, changing the
 * sort and pressing "more" send load requests. Write, recommend and delete send requests too. Each
 * successful response rebuilds the shared m_ContentsList and refreshes the UI. SetUnitInfo must
 * run before any request, because every send reads m_CharBoardUnitInfo.tbl.strBaseCode. After each
 * rebuild, a placeholder entry flagged eLast_Member may be appended to mark that more pages can be
 * loaded. The "more" request then takes its paging cursor from the entry just before that
 * placeholder.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System;
using NETWORK;
using NETWORK.Protocol;

public class CharBoard
{
	/// <summary>
	/// Sort order of the board; the ints passed to SortChange are cast straight to these values,
	/// and CNT counts the two modes.
	/// </summary>
	public enum eSortState
	{
		Recommend = 0,
		Day		= 1,
		CNT
	}

	/// <summary>
	/// Entries shown by the UI, replaced or extended by each response; when more pages may exist it
	/// ends with one placeholder whose byLast is eLast_Member.
	/// </summary>
	public static List<CHARBOARD_DATA> m_ContentsList = new List<CHARBOARD_DATA>();
	/// <summary>
	/// Decides which load type every write, recommend, delete and "more" request sends, so the list
	/// the server returns keeps the order the user is viewing.
	/// </summary>
	public static eSortState m_eCharBoardSortState = eSortState.Recommend;
	public static CpUI_CharBoard m_CpUI_CharBoard;
	/// <summary>
	/// Unit whose board is open; null after Init until SetUnitInfo stores one, and each request
	/// dereferences it.
	/// </summary>
	public static CUnitInfo m_CharBoardUnitInfo;
	/// <summary>
	/// Row index waiting for delete confirmation, or -1 when none is pending.
	/// </summary>
	public static int m_nDeleteIdx;

	#region 초기화
	/// <summary>
	/// Resets sort, unit and pending delete; m_ContentsList and the UI reference are left as they
	/// are.
	/// </summary>
	public static void Init()
	{
		m_eCharBoardSortState = eSortState.Recommend;
		m_CharBoardUnitInfo = null;
		m_nDeleteIdx = -1;
	}

	/// <summary>
	/// Showing keeps the returned UI reference for later UpdateUI calls and loads the first page in
	/// recommend order; hiding leaves m_CpUI_CharBoard set.
	/// </summary>
	public static void Show( bool bShow, int nState = 0, bool bDestroyImmediately = false)
	{
		if( bShow == true )
		{
			m_CpUI_CharBoard = CpUI_CharBoard.Show( bShow );
			SendCharBoardInfoReq( eCharBoardLoadType.eCL_Recommend );
		}
		else
		{
			CpUI_CharBoard.Show( bShow );
		}
	}

	/// <summary>
	/// Choosing the current mode again sends nothing; otherwise the mode is stored and the first
	/// page is reloaded in the new order. An int outside 0 and 1 is stored but matches no case, so
	/// nothing is sent.
	/// </summary>
	public static void SortChange( int nState )
	{
		if( m_eCharBoardSortState == (eSortState)nState )
			return;
		
		m_eCharBoardSortState = (eSortState)nState;
		switch( m_eCharBoardSortState )
		{
		case eSortState.Recommend:
			SendCharBoardInfoReq( eCharBoardLoadType.eCL_Recommend );
			break;
		case eSortState.Day:
			SendCharBoardInfoReq( eCharBoardLoadType.eCL_Day );
			break;
		}
	}

	/// <summary>
	/// Only the author may delete: the logged-in character name must equal the row's writer label
	/// text. The click is also ignored while a message box is open; otherwise the row index is kept
	/// and the confirm button issues eCmd.CB_Delete.
	/// </summary>
	public static void ClickDeleteButton( int nIdx )
	{
		if( User.data.chName != CpUI_CharBoard.m_This.m_aCharBoardItem[nIdx].m_ulWriter.text )
			return;
		
		if( MsgBox.bShow == true )
			return;
		m_nDeleteIdx = nIdx;
		
		MsgBox.Open(eMsgBoxType.TwoButton, KW.Get("STR_Review06"),"default",
		            eCmd.CB_Delete, eCmd.CloseMsgBox, KW.Get("STR_GUILD29"), KW.Get("STR_CANCLE"), "default" , -1, -1, "default" ,eGrade.CNT);

	}
	#endregion

	#region More Button
	/// <summary>
	/// Loads the next page in the current order; the paging cursor is filled in by
	/// SendCharBoardInfoReq.
	/// </summary>
	public static void CharBoardMoreInfo()
	{
		switch( m_eCharBoardSortState )
		{
		case eSortState.Recommend:
			SendCharBoardInfoReq( eCharBoardLoadType.eCL_More_Recommend );
			break;
		case eSortState.Day:
			SendCharBoardInfoReq( eCharBoardLoadType.eCL_More_Day );
			break;
		}
	}
	#endregion

	#region 캐릭방명록 보기
	/// <summary>
	/// Shows the connecting indicator, then sends the unit code and load type. For the two "more"
	/// types, the cursor is the recommend count and log time of the entry at Count - 2. The list
	/// ends with the placeholder, so that entry is the last real one. For example, 10 entries plus
	/// the placeholder give Count 11, so index 9 is used.
	/// </summary>
	public static void SendCharBoardInfoReq( eCharBoardLoadType  type )
	{
		Connecting.Show( true, 10);
		CHARBOARD_INFO_REQ_C_TO_S send = new CHARBOARD_INFO_REQ_C_TO_S( true );
		send.szUnitBaseCode = m_CharBoardUnitInfo.tbl.strBaseCode;
		send.byLoadType = (byte)type;
		if( type == eCharBoardLoadType.eCL_More_Day ||
		   type == eCharBoardLoadType.eCL_More_Recommend )
		{
			send.nRecommend = m_ContentsList[ m_ContentsList.Count - 2 ].nRecommend;
			send.tLogTime = m_ContentsList[ m_ContentsList.Count - 2 ].tLogTime;
		}
		Net.Send (LINE.GAME, MSGT.CHARBOARD, (ushort)CHARBOARD_MSG.CHARBOARD_INFO_REQ, send);
	}
	
	/// <summary>
	/// SUCCESS and RES_CHARBOARD_LOAD_RECOMM start the list over; any other result keeps it, so a
	/// "more" page is appended after the existing entries.
	/// </summary>
	public static void RecvCharBoardInfoRes( ref CHARBOARD_INFO_RES_S_TO_C recv )
	{
		if( recv.nResult == (int)NET_RESULT.SUCCESS ||
		   recv.nResult == (int)NET_RESULT.RES_CHARBOARD_LOAD_RECOMM )
		{
			m_ContentsList.Clear();
		}

		CHARBOARD_DATA buffer = new CHARBOARD_DATA( true );
		// The response carries a fixed array of eMax_Page slots; slots with an empty name are
		// unused and skipped.
		for( int i = 0; i < (int)CCharBoardDefine.eMax_Page; ++i )
		{
			buffer = new CHARBOARD_DATA( recv.aCharBoardData[i] );
			if( buffer.szName == string.Empty )
				continue;
			
			m_ContentsList.Add( buffer );
		}

		// Drops placeholders left from the previous load so a fresh one can be placed at the end.
		for(int i=0; i < m_ContentsList.Count; ++i)
		{
			if( m_ContentsList[i].byLast == (int)CCharBoardDefine.eLast_Member )	{
				m_ContentsList.RemoveAt( i );
			}
		}


		// A placeholder is added only when at least a full page is held and the cap of eMax_Page *
		// eMax_PageCnt entries is not yet reached. A short page or a full cap means there is
		// nothing more to request.
		if( m_ContentsList.Count >= (int)CCharBoardDefine.eMax_Page &&
		   m_ContentsList.Count < (int)CCharBoardDefine.eMax_Page*(int)CCharBoardDefine.eMax_PageCnt )
		{
			buffer = new CHARBOARD_DATA( true );
			buffer.byLast = (int)CCharBoardDefine.eLast_Member;
			m_ContentsList.Add( buffer );
		}
		
		// The response can arrive after the board has been closed.
		if( m_CpUI_CharBoard != null )
			m_CpUI_CharBoard.UpdateUI();
	}
	#endregion
	
	#region 캐릭방명록 쓰기
	/// <summary>
	/// The text is checked before sending. Empty text shows a notice. Each slang table entry from
	/// index 1 is tried as a multiline regex against the text; the first match shows a warning,
	/// clears the input and stops.
	/// </summary>
	public static void SendCharBoardWriteReq()
	{
		if( m_CpUI_CharBoard == null )
			return;
		
		if( m_CpUI_CharBoard.m_InputContents.text == string.Empty ) 
		{
			MsgBox.Open (eMsgBoxType.OneButton, KW.Get ("STR_Review12"),"default",
			             eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default" , -1, -1, "default" ,eGrade.CNT);
			return;
		}
		for(int i = 1; i < SlangTbl.nCount; ++i)
		{
            if (Regex.IsMatch(m_CpUI_CharBoard.m_InputContents.text, SlangTbl.GetData((UInt16)i).strID, RegexOptions.Multiline))
			{
                MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILD38"), "default",
                eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT);
                m_CpUI_CharBoard.m_InputContents.text = string.Empty;
                return;
            }
		}	
		
		Connecting.Show( true, 10);
		
		CHARBOARD_WRITE_REQ_C_TO_S send = new CHARBOARD_WRITE_REQ_C_TO_S( true );
		send.szUnitBaseCode = m_CharBoardUnitInfo.tbl.strBaseCode;
		send.szContents = m_CpUI_CharBoard.m_InputContents.text;
		// Sends the current order so the first page returned after writing matches the view.
		if( m_eCharBoardSortState == eSortState.Day )
		{
			send.byLoadType = (byte)eCharBoardLoadType.eCL_Day;
		}
		else if( m_eCharBoardSortState == eSortState.Recommend )
		{
			send.byLoadType = (byte)eCharBoardLoadType.eCL_Recommend;
		}
		Net.Send (LINE.GAME, MSGT.CHARBOARD, (ushort)CHARBOARD_MSG.CHARBOARD_WRITE_REQ, send);
	}
	
	/// <summary>
	/// Success replaces the list with the returned first page and applies the same placeholder
	/// steps as RecvCharBoardInfoRes. RES_CHARBOARD_WRITE_END shows a two-line notice whose second
	/// line starts with a [FF0000] color tag. The UI is refreshed whatever the result.
	/// </summary>
	public static void RecvCharBoardWriteRes( ref CHARBOARD_WRITE_RES_S_TO_C recv )
	{
		switch( (NET_RESULT)recv.nResult )
		{
		case NET_RESULT.RES_SUCCESS:
			m_ContentsList.Clear();
			CHARBOARD_DATA buffer = new CHARBOARD_DATA( true );
			for( int i = 0; i < (int)CCharBoardDefine.eMax_Page; ++i )
			{
				buffer = new CHARBOARD_DATA( recv.aCharBoardData[i] );
				if( buffer.szName == string.Empty )
					continue;
				
				m_ContentsList.Add( buffer );
			}

			
			for(int i=0; i < m_ContentsList.Count; ++i)
			{
				if( m_ContentsList[i].byLast == (int)CCharBoardDefine.eLast_Member )	{
					m_ContentsList.RemoveAt( i );
				}
			}

			if( m_ContentsList.Count >= (int)CCharBoardDefine.eMax_Page &&
			   m_ContentsList.Count < (int)CCharBoardDefine.eMax_Page*(int)CCharBoardDefine.eMax_PageCnt )
			{
				buffer = new CHARBOARD_DATA( true );
				buffer.byLast = (int)CCharBoardDefine.eLast_Member;
				m_ContentsList.Add( buffer );
            }

            break;

		case NET_RESULT.RES_CHARBOARD_WRITE_END:
			MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_Review07") + '\n' + "[FF0000]" + KW.Get("STR_Review08"), "default",
			            eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default" ,eGrade.CNT);
			break;
		case NET_RESULT.RES_FAILED:
			break;
		}
        if (m_CpUI_CharBoard != null)
            m_CpUI_CharBoard.UpdateUI();
	}
	#endregion
	
	#region 캐릭방명록 추천
	/// <summary>
	/// A row whose count is already 9999 or more is not sent; a notice appears unless another box
	/// is open. The server identifies the entry by unit code, writer label text and log time.
	/// </summary>
	public static void SendCharBoardRecommendReq(int nIdx)
	{
		if( CpUI_CharBoard.m_This.m_aCharBoardItem[ nIdx ].nRecommend >= 9999 ) 
		{
			if( !MsgBox.bShow )
			{
				MsgBox.Open( eMsgBoxType.OneButton, KW.Get( "STR_Review10" ), "default", 
								eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default" , -1, -1, "default", eGrade.CNT );
			}
			return;
		}

		Connecting.Show( true, 10);
		CHARBOARD_RECOMMEND_REQ_C_TO_S send = new CHARBOARD_RECOMMEND_REQ_C_TO_S( true );
		send.szUnitBaseCode = m_CharBoardUnitInfo.tbl.strBaseCode ;
		send.szWriter = CpUI_CharBoard.m_This.m_aCharBoardItem[ nIdx ].m_ulWriter.text;
		send.tLogTime = CpUI_CharBoard.m_This.m_aCharBoardItem[ nIdx ].tLogTime;
		
		if( m_eCharBoardSortState == eSortState.Day )
		{
			send.byLoadType = (byte)eCharBoardLoadType.eCL_Day;
		}
		else if( m_eCharBoardSortState == eSortState.Recommend )
		{
			send.byLoadType = (byte)eCharBoardLoadType.eCL_Recommend;
		}
		Net.Send (LINE.GAME, MSGT.CHARBOARD, (ushort)CHARBOARD_MSG.CHARBOARD_RECOMMEND_REQ, send);
	}
	
	/// <summary>
	/// Success rebuilds the list like the other responses, and RES_CHARBOARD_SAME_RECOMMEND tells
	/// the user about the repeated recommendation.
	/// </summary>
	public static void RecvCharBoardRecommendRes( ref CHARBOARD_RECOMMEND_RES_S_TO_C recv )
	{
		switch( (NET_RESULT)recv.nResult )
		{
		case NET_RESULT.RES_SUCCESS:
			m_ContentsList.Clear();
			CHARBOARD_DATA buffer = new CHARBOARD_DATA( true );
			for( int i = 0; i < (int)CCharBoardDefine.eMax_Page; ++i )
			{
				buffer = new CHARBOARD_DATA( recv.aCharBoardData[i] );
				if( buffer.szName == string.Empty )
					continue;
				
				m_ContentsList.Add( buffer );
			}

			
			for(int i=0; i < m_ContentsList.Count; ++i)
			{
				if( m_ContentsList[i].byLast == (int)CCharBoardDefine.eLast_Member )	{
					m_ContentsList.RemoveAt( i );
				}
			}
			

			if( m_ContentsList.Count >= (int)CCharBoardDefine.eMax_Page &&
			   m_ContentsList.Count < (int)CCharBoardDefine.eMax_Page*(int)CCharBoardDefine.eMax_PageCnt )
			{
				buffer = new CHARBOARD_DATA( true );
				buffer.byLast = (int)CCharBoardDefine.eLast_Member;
				m_ContentsList.Add( buffer );
			}
			
			break;
		case NET_RESULT.RES_CHARBOARD_SAME_RECOMMEND:
			MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_Review09"), "default",
			            eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default" ,eGrade.CNT);
			break;
		case NET_RESULT.RES_FAILED:
			break;
		}
		
		if( m_CpUI_CharBoard != null )
			m_CpUI_CharBoard.UpdateUI();
	}
	#endregion

	#region 캐릭방명록 삭제
	/// <summary>
	/// Reads the index stored by ClickDeleteButton; -1 shows "Error_1" and sends nothing. The entry
	/// is identified by the unit code and the row's log time, and m_nDeleteIdx is not reset here.
	/// </summary>
	public static void SendCharBoardDeleteReq()
	{
		if( m_nDeleteIdx == -1 )
		{
            MsgBox.Open(eMsgBoxType.OneButton, "Error_1", "default", 
			            eCmd.CloseMsgBox, eCmd.CloseMsgBox, 
			            "default", "default", "default", -1, -1, "default", eGrade.CNT);
			return;
		}

		Connecting.Show( true, 10);
		CHARBOARD_DELETE_REQ_C_TO_S send = new CHARBOARD_DELETE_REQ_C_TO_S( true );
		send.szUnitBaseCode = m_CharBoardUnitInfo.tbl.strBaseCode;
		send.tLogTime = CpUI_CharBoard.m_This.m_aCharBoardItem[m_nDeleteIdx].tLogTime;
		
		if( m_eCharBoardSortState == eSortState.Day )
		{
			send.byLoadType = (byte)eCharBoardLoadType.eCL_Day;
		}
		else if( m_eCharBoardSortState == eSortState.Recommend )
		{
			send.byLoadType = (byte)eCharBoardLoadType.eCL_Recommend;
		}
		Net.Send (LINE.GAME, MSGT.CHARBOARD, (ushort)CHARBOARD_MSG.CHARBOARD_DELETE_REQ, send);
	}
	
	/// <summary>
	/// Success replaces the list with the returned page, using the same skip, placeholder-removal
	/// and placeholder-append steps as the other responses.
	/// </summary>
	public static void RecvCharBoardDeleteRes( ref CHARBOARD_DELETE_RES_S_TO_C recv )
	{
		switch( (NET_RESULT)recv.nResult )
		{
		case NET_RESULT.RES_SUCCESS:
			m_ContentsList.Clear();
			CHARBOARD_DATA buffer = new CHARBOARD_DATA( true );
			for( int i = 0; i < (int)CCharBoardDefine.eMax_Page; ++i )
			{
				buffer = new CHARBOARD_DATA( recv.aCharBoardData[i] );
				if( buffer.szName == string.Empty )
					continue;
				
				m_ContentsList.Add( buffer );
			}

			for(int i=0; i < m_ContentsList.Count; ++i)
			{
				if( m_ContentsList[i].byLast == (int)CCharBoardDefine.eLast_Member )	{
					m_ContentsList.RemoveAt( i );
				}
			}

			
			if( m_ContentsList.Count >= (int)CCharBoardDefine.eMax_Page &&
			   m_ContentsList.Count < (int)CCharBoardDefine.eMax_Page*(int)CCharBoardDefine.eMax_PageCnt )
			{
				buffer = new CHARBOARD_DATA( true );
				buffer.byLast = (int)CCharBoardDefine.eLast_Member;
				m_ContentsList.Add( buffer );
			}

			break;
		case NET_RESULT.RES_FAILED:
			break;
		}
		
		
		if( m_CpUI_CharBoard != null )
			m_CpUI_CharBoard.UpdateUI();
	}
	#endregion


	#region 기타
	/// <summary>
	/// A null unit shows "Error_2" and keeps the previously stored unit.
	/// </summary>
	public static void SetUnitInfo( CUnitInfo unitinfo )
	{
		if( unitinfo == null )
		{
            MsgBox.Open(eMsgBoxType.OneButton, "Error_2", "default", 
			            eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default" , -1, -1, "default" ,eGrade.CNT);
			return;
		}
		m_CharBoardUnitInfo = unitinfo;
	}
	#endregion

	/// <summary>
	/// Resets the board state through Init, then lets UIMgr.Return leave the screen.
	/// </summary>
	public static void CharBoardClose()
	{
		Init();
		UIMgr.Return();
	}
}
