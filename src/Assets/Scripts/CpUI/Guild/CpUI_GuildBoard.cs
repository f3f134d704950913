/*
 * Shows and hides one guild board window, kept in the static m_This. The first Show(true) builds
 * it from an asset bundle prefab, and Show(false) destroys it. Every Show(true) refreshes the
 * notice and calls UpdateUI. UpdateUI gives m_CpUIList the count of GuildBoard.m_ContentsList and
 * asks it to redraw. The list reports slot updates through the UpdateUI_Slot callback wired in
 * Show. UpdateUI_Slot fills one row: it sets the delete button from the viewer's guild grade and
 * the grade badge from the writer's grade.
 */
#define CommunityV3

#pragma warning disable 0168

using System;
using UnityEngine;
//using DRIVE;
using NETWORK.Protocol;

public class CpUI_GuildBoard : MonoBehaviour
{
	public CpUIList		m_CpUIList;
	public UILabel		m_ulTitle;
	public UILabel		m_ulNotice;
	public UILabel		m_ulBtnWrite;
	public UILabel		m_ulInputContents;
	public UIInput		m_InputContents;	// 내용 검색 input 창
	public GameObject	m_goBtnNotice;
	
	public UIDraggablePanel m_DraggablePanelInfo;

	/// <summary>
	/// The array starts with eight entries, but as a public serialized field the inspector can give
	/// it another length, so UpdateUI_Slot checks indexes against Length.
	/// </summary>
	public CpUI_GuildBoard_Item[]   m_aGuildBoardItem = new CpUI_GuildBoard_Item[8];		// 길드 게시판 아이템 8개

	/// <summary>
	/// IsShow reports whether this static is set.
	/// </summary>
	static public CpUI_GuildBoard m_This = null;

   	// Function /////////////////////
   	static public bool IsShow()
	{
		if(m_This == null)
			return false;
		else
			return true;
	}

    static public CpUI_GuildBoard Show(bool bShow)
    {
   		// Clearing the static after destroying means the next Show(true) instantiates a fresh
   		// prefab.
   		if(bShow == false)
   		{
   			if(m_This != null)
   			{
   				GameObject.Destroy(m_This.gameObject);
   				m_This = null;
   			}
   			return null;
   		}

	   	// An existing window is reused, so repeated Show(true) calls only refresh the notice and
	   	// the list.
	   	if(m_This == null)
		{
			GameObject goPrefab = ResourceMgr.Instantiate("UI", "GuildBoard", eLoadType.AssetBundle);
			m_This = goPrefab.GetComponent<CpUI_GuildBoard>();
			if(m_This == null)
			{
				CpDebug.Log("CpUI_GuildBoard is Nothing. Prefabs/UI/GuildBoard");
				return null;
			}
			
            // The callback must be set before UpdateUI runs, or the list's redraw would not reach
            // UpdateUI_Slot.
            m_This.m_CpUIList.onUpdateList = m_This.UpdateUI_Slot;
            
			goPrefab.transform.parent        = UIMgr.UIClipping.transform;
			goPrefab.transform.localPosition = new Vector3(0.0f, 0.0f, -220.0f);  //메시지 창 아래에 깔리게 z값을 줌으로서 deep값으로 설정.
            goPrefab.transform.localScale    = Vector3.one;
			UIMgr.AdjustUISize(goPrefab);		// 해상도에 따라, 비율 조절
		}
		
		m_This.m_ulInputContents.maxLineCount	= 39;
		
	    // A null notice is shown as an empty string.
	    if(Guild.m_Guild.szBoardNotice == null)
		    Utility.SetTextWithFont(m_This.m_ulNotice, string.Empty, true, true);
		else
		    Utility.SetTextWithFont(m_This.m_ulNotice, Guild.m_Guild.szBoardNotice, true, true);
		    
		m_This.UpdateUI();

       	return m_This;
    }
    
    public void UpdateUI()
    {
		// 등급이 0이면 길드 공지 버튼 활성화
		if(Guild.GetMyGuildInfo().nGrade == 0)
		{
			m_goBtnNotice.SetActive(true);
		}
		else
		{
			m_goBtnNotice.SetActive(false);
		}
		
		// The search input is emptied on every refresh.
		m_InputContents.text = string.Empty;

        // UITable에 게시물 수를 알려주고 Slot 개수만큼 아래에서 UpdateList를 통해 리스트가 갱신됨
        m_CpUIList.m_nItemCnt 		= GuildBoard.m_ContentsList.Count;
		m_CpUIList.m_nStartLineIdx  = 0;      	// 리스트의 시작 지점을 0으로 			
	    	
        // Reposition runs before UpdateListAll so that slots are laid out before they are filled.
        m_CpUIList.Reposition();
        m_CpUIList.UpdateListAll();	//	CpUIList.cs
        
        m_DraggablePanelInfo.ResetPosition();
        
        m_This.UpdateKW();
    }

	// 언어
    public void UpdateKW()
    {
		Utility.SetTextWithFont(m_ulTitle, KW.Get("STR_GUILD09"), true, true);
		Utility.SetTextWithFont(m_ulBtnWrite, KW.Get("STR_Review01"), true, true);
		Utility.SetTextWithFont(m_ulInputContents, KW.Get("STR_Review12"), true, true);
		// The placeholder copies the label text set on the line above, so that line must run
		// first.
		m_InputContents.defaultText = m_ulInputContents.text;
    }

    // Item Update ////////////////////////////////////////////////
	public void UpdateUI_Slot(int nListIdx, int nDataIdx)
	{
	    // A slot index outside the item array is only logged, and nothing is drawn.
	    if(nListIdx < 0 || nListIdx >= m_aGuildBoardItem.Length)
	    {
			CpDebug.Log(nDataIdx);
	        return;
	    }

	    // A data index past the content list hides the slot; with 5 posts, index 5 or more is
	    // hidden.
	    if(nDataIdx < 0 || GuildBoard.m_ContentsList.Count <= nDataIdx)
	    {
	        m_aGuildBoardItem[nListIdx].gameObject.SetActive(false);
	        return;
	    }

		m_aGuildBoardItem[nListIdx].gameObject.SetActive(true);
	    string szName    = GuildBoard.m_ContentsList[nDataIdx].szName;

		// The writer name is fitted to a 130 width by NameSizeOver before it is shown.
		Utility.SetTextWithFont(	  m_aGuildBoardItem[nListIdx].m_ulWriter, CpLabel.NameSizeOver(m_aGuildBoardItem[nListIdx].m_ulWriter, szName, 130f ), true, true);
		Utility.SetTextWithFont(	  m_aGuildBoardItem[nListIdx].m_ulLevel, "LV." + GuildBoard.m_ContentsList[nDataIdx].byLv, true, true);
		
		Utility.SetTextWithFont(	  m_aGuildBoardItem[nListIdx].m_ulContents, GuildBoard.m_ContentsList[nDataIdx].szContents, true, true);
		
		// 0레벨은 비활성화
		if (m_aGuildBoardItem[nListIdx].m_ulLevel.text == "LV.0")
		{
			// The check reads back the label text, so a post with byLv 0 ("LV.0") is hidden after
			// its fields were already written.
			m_aGuildBoardItem[nListIdx].gameObject.SetActive(false);
		}
		
		// 시간 표기를 위해 시간 입력
		m_aGuildBoardItem[nListIdx].tLogTime = GuildBoard.m_ContentsList[nDataIdx].tLogTime;
		

		////////////////////////////////////////////
		// 권한이 있는지 체크 ( 길마, 부길마, 장로, 일반인 )		
		switch(Guild.GetGuildGrade())
		{
			// The master sees a delete button on every post.
			case eGuildGrade.eGD_Master:
				m_aGuildBoardItem[nListIdx].m_goDeleteBtn.SetActive(true);
				break;
				
			// A vice master can delete their own posts, matched by name, or any post whose writer
			// grade is above 1.
			case eGuildGrade.eGD_ViceMaster:
				// 자기 거라면 지울 수 있음
				if(GuildBoard.m_ContentsList[nDataIdx].szName == User.data.chName)
				{
					m_aGuildBoardItem[nListIdx].m_goDeleteBtn.SetActive(true);
				}
				else
				{
					// 직책이 없다면 지울 수 있음
					if(GuildBoard.m_ContentsList[nDataIdx].nGrade > 1)
						m_aGuildBoardItem[nListIdx].m_goDeleteBtn.SetActive(true);
					// 직책이 있다면 지울 수 없음
					else
						m_aGuildBoardItem[nListIdx].m_goDeleteBtn.SetActive(false);
				}
				break;
			
			// Every other grade can delete only posts whose writer name equals the player's own
			// name.
			default:
				if(GuildBoard.m_ContentsList[nDataIdx].szName == User.data.chName)
				{
					m_aGuildBoardItem[nListIdx].m_goDeleteBtn.SetActive(true);
				}
				else
				{
					m_aGuildBoardItem[nListIdx].m_goDeleteBtn.SetActive(false);
				}					
				break;
		}
		
		
		// Writer grade 0 shows Img_guildM, grade 1 shows Img_guildM2, and any other grade hides
		// the badge.
		switch(GuildBoard.m_ContentsList[nDataIdx].nGrade)
		{
			case 0 :
				m_aGuildBoardItem[nListIdx].m_goGrade.SetActive(true);
				m_aGuildBoardItem[nListIdx].m_usGrade.spriteName = "Img_guildM";
				break;
			
			case 1 :
				m_aGuildBoardItem[nListIdx].m_goGrade.SetActive(true);
				m_aGuildBoardItem[nListIdx].m_usGrade.spriteName = "Img_guildM2";
				break;
			
			default :
				m_aGuildBoardItem[nListIdx].m_goGrade.SetActive(false);
				break;
		}
	}
}

public class CpUI_GuildBoard_Item : MonoBehaviour
{
	static public CpUI_GuildBoard_Item m_This;

	public UILabel		m_ulWriter;
	public UILabel		m_ulLevel;
	public UILabel		m_ulContents;
	public UISprite		m_usGrade;
	public GameObject	m_goGrade;
	public GameObject	m_goDeleteBtn;
	public GameObject	m_goContents;

	/// <summary>
	/// Receives the post's log time in UpdateUI_Slot.
	/// </summary>
	public long			tLogTime;
}
