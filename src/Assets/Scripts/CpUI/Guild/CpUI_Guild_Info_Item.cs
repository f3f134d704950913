/*
 * Holds the labels, sprites and buttons for one guild member row. SendRequestShowUserInfo shows
 * the connecting indicator and sends a visit request to the game line for the member named in
 * m_ulName.
 */
#define NEW_LOGTIME

using UnityEngine;
//using DRIVE;
using NETWORK.Protocol;

// Info ///////////////////////////////////////

public class CpUI_Guild_Info_Item : MonoBehaviour
{
	public UILabel	   m_ulName;
	public UILabel	   m_ulLv;
	public UILabel     m_ulBtnInfo;
	public UILabel     m_ulBtnAccept;
	public UILabel     m_ulBtnCancle;
	
	public UILabel	   m_ulLastLoginTime;	// 마지막 접속
	public UILabel	   m_ulLastLogin;	// 접속중인가에 대한 여부
	
	public UISprite	   m_usGrade;

	public UISprite	   m_usCheck;
	
	public CpUI_UnitIcon  	m_Icon;
	
	public GameObject	   m_goBtnInfo;

	public UITexture	   m_utRank;
	public UILabel	   	   m_ulRank;
	public UILabel	   	   m_ulScore;
	
	// Function //////////////////////////////////////////////////////////////////

	// 길드원 정보보기
	public void SendRequestShowUserInfo()
	{
		Connecting.Show(true, 10.0f, false);
		
		// 보내기
		VISIT_USER_REQ_C_TO_S request = new VISIT_USER_REQ_C_TO_S(true);
		// The request uses the label's displayed text as the user name.
		request.szUserName = m_ulName.text;		
		NETWORK.Net.Send(NETWORK.LINE.GAME, NETWORK.Protocol.MSGT.USER, USER_MSG.VISIT_USER_REQ, request);
	}	
}	
