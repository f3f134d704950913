/*
 * Shows and fills a scrolling panel of posts about one unit, reading everything from static
 * CharBoard fields. Show creates or destroys the single shared instance and refreshes it. UpdateUI
 * sets the sort buttons and rebuilds the list. UpdateUI_Slot fills one pooled row for a given
 * index into CharBoard.m_ContentsList.
 */
using UnityEngine;
using LitJson;

public class CpUI_CharBoard : MonoBehaviour
{
	
 	public CpUIList                    m_CpUIList;
	public CpUI_UnitIcon				m_UnitIcon;
	
	public UILabel                  m_ulTitle;
	public UILabel                  m_ulUnitName;
	public UILabel                  m_ulBtnWrite;
	public UILabel                  m_ulInputContents;
	public UILabel                  m_ulBtnSortDay;
	public UILabel                  m_ulBtnSortRecommend;

	public UISprite 				m_usBtnSortDay;
	public UISprite 				m_usBtnSortRecommend;
		
	/// <summary>
	/// Fixed pool of reusable rows; UpdateUI_Slot maps a row index below this length onto a data
	/// index.
	/// </summary>
	public CpUI_CharBoard_Item[]	    m_aCharBoardItem = new CpUI_CharBoard_Item[8];
	public UIInput 					m_InputContents;
	
	public UIDraggablePanel 			m_DraggablePanelInfo;
	
   	/// <summary>
   	/// The one live instance; IsShow treats null as not shown.
   	/// </summary>
   	public static CpUI_CharBoard        m_This   = null;

	// 생존여부 확인준다.
	public static bool IsShow(){
		if(m_This == null) return false;
		return true;
	}
   	
	// 보여준다.
	public static CpUI_CharBoard Show( bool bShow ){

			// Hiding destroys the whole object and clears m_This, so the next Show(true) loads the
			// prefab again; hiding when nothing is shown just returns null.
			if( bShow == false )
			{//사라저라
				if(m_This == null) return null;
				
				GameObject.Destroy( m_This.gameObject );
				m_This = null;

				return null;
			}//if
			else
			{//보여줘
				if(m_This == null) {
					
					GameObject go = ResourceMgr.Instantiate( "UI", "CharBoard", eLoadType.AssetBundle );
					m_This = go.GetComponent<CpUI_CharBoard>();
					if( m_This == null )
					{
						CpDebug.Log("CpUI_CharBoard is Nothing. Prefabs/UI/CharBoard");
						return null;
					}//if
					
					// The slot callback is wired only when the prefab is created; a reused
					// instance keeps this one.
					m_This.m_CpUIList.onUpdateList = m_This.UpdateUI_Slot;
					
					go.transform.parent        = UIMgr.UIClipping.transform;
					go.transform.localPosition = new Vector3( 0 , 0, -220f );
					go.transform.localScale    = Vector3.one ;
					UIMgr.AdjustUISize( go );
				}
				
				m_This.m_ulInputContents.maxLineCount = 30;

				// Every show, even of an existing instance, refreshes the icon and the list from
				// current CharBoard data.
				m_This.m_UnitIcon.UpdateUI(CharBoard.m_CharBoardUnitInfo.tbl, false);

				m_This.UpdateUI();
				
				return m_This;
			}//if
	}//func

	public void UpdateUI()
	{

		if (CharBoard.m_eCharBoardSortState == CharBoard.eSortState.Day)
		{
			m_usBtnSortDay.spriteName = "ChkBtn_RN_01_Enable";
			m_usBtnSortRecommend.spriteName = "ChkBtn_RN_01_Disable";

			m_ulBtnSortDay.color = new Color(1, 0.72f, 0);
			m_ulBtnSortRecommend.color = new Color(1, 1, 1);
		}	
		else if (CharBoard.m_eCharBoardSortState == CharBoard.eSortState.Recommend)
		{
			m_usBtnSortDay.spriteName = "ChkBtn_RN_01_Disable";
			m_usBtnSortRecommend.spriteName = "ChkBtn_RN_01_Enable";

			m_ulBtnSortDay.color = new Color(1, 1, 1);
			m_ulBtnSortRecommend.color = new Color(1, 0.72f, 0);
		}

		m_InputContents.text = string.Empty;
		// The item count comes from the content list and the start line goes back to zero, so each
		// refresh scrolls to the first post.
		m_CpUIList.m_nItemCnt = CharBoard.m_ContentsList.Count;
		m_CpUIList.m_nStartLineIdx = 0;
		
		m_CpUIList.Reposition();
		m_CpUIList.UpdateListAll();
		
		m_DraggablePanelInfo.ResetPosition();
		
		m_This.UpdateKW(CharBoard.m_CharBoardUnitInfo.tbl);
		
	}
	
	public void UpdateKW(CUnitData unittbl)
	{
		// Pets get a different title string from other unit types; the other labels are the same
		// for every unit.
		if (unittbl.unitDataType == eUnitDataType.Pet)
			Utility.SetTextWithFont( m_ulTitle, KW.Get("STR_Review11"), true, true);
		else
			Utility.SetTextWithFont( m_ulTitle, KW.Get("STR_Review04"), true, true);
		Utility.SetTextWithFont( m_ulBtnWrite, KW.Get("STR_Review01"), true, true);
		Utility.SetTextWithFont( m_ulInputContents, KW.Get("STR_Review05"), true, true);
		Utility.SetTextWithFont( m_ulBtnSortDay, KW.Get("STR_Review02"), true, true);
		
		// The scale is reset to 24 by 24 before the text and ResizeLabel_X are applied, so every
		// call starts from the same scale.
		m_ulBtnSortRecommend.gameObject.transform.localScale = new Vector3(24, 24, 0);
		Utility.SetTextWithFont( m_ulBtnSortRecommend, KW.Get("STR_Review03"), true, true);
		CpLabel.ResizeLabel_X( m_ulBtnSortRecommend, 80.0f);
		
		Utility.SetTextWithFont( m_ulUnitName, unittbl.aName[(int)Main.m_eLanguage], true, true);

		m_InputContents.defaultText = m_ulInputContents.text;
	}
	
	public void UpdateUI_Slot( int nListIdx , int nDataIdx )
	{		
		// An out-of-pool row index is logged and ignored; a data index past the list end hides the
		// row, leaving rows beyond the last post empty.
		if( nListIdx < 0 || nListIdx >= m_aCharBoardItem.Length ) {
			CpDebug.Log( nDataIdx );
			return;
		}//if
		
		if( nDataIdx < 0 || nDataIdx >= CharBoard.m_ContentsList.Count )
		{
			m_aCharBoardItem[nListIdx].gameObject.SetActive(false);
			return;
		}
		else
		{
			m_aCharBoardItem[nListIdx].gameObject.SetActive(true);
		}

		// A post marked eLast_Member becomes a load-more button only while fewer than
		// CHAR_BOARD_CONTENTS_MAX posts are held; the text fields below are filled either way.
		if (CharBoard.m_ContentsList[nDataIdx].byLast == (int)CCharBoardDefine.eLast_Member && CharBoard.m_ContentsList.Count < Def.CHAR_BOARD_CONTENTS_MAX)
		{
			Utility.SetTextWithFont(m_aCharBoardItem[nListIdx].m_ulBtnMore, KW.Get("STR_Review13"), true, true);
			m_aCharBoardItem[nListIdx].m_goContents.SetActive(false);
			m_aCharBoardItem[nListIdx].m_goBtnMore.SetActive(true);
		}
		else
		{
			m_aCharBoardItem[nListIdx].m_goContents.SetActive(true);
			m_aCharBoardItem[nListIdx].m_goBtnMore.SetActive(false);
		}
		
		string dest_name = CharBoard.m_ContentsList[nDataIdx].szName;
		Utility.SetTextWithFont(m_aCharBoardItem[nListIdx].m_ulWriter, CpLabel.NameSizeOver(m_aCharBoardItem[nListIdx].m_ulWriter, dest_name, 130.0f), true, true);
		Utility.SetTextWithFont(m_aCharBoardItem[nListIdx].m_ulLevel, "LV." + CharBoard.m_ContentsList[nDataIdx].byLv.ToString(), true, true);
		Utility.SetTextWithFont(m_aCharBoardItem[nListIdx].m_ulContents, CharBoard.m_ContentsList[nDataIdx].szContents, true, true);
		Utility.SetTextWithFont(m_aCharBoardItem[nListIdx].m_ulRecommend, CharBoard.m_ContentsList[nDataIdx].nRecommend.ToString(), true, true);
		
		m_aCharBoardItem[nListIdx].nRecommend = CharBoard.m_ContentsList[nDataIdx].nRecommend;
		m_aCharBoardItem[nListIdx].tLogTime = CharBoard.m_ContentsList[nDataIdx].tLogTime;
		
		
		m_aCharBoardItem[nListIdx].m_usBest.gameObject.SetActive(false);
		
		// The best badge is cleared first, then shown only in recommend order for data indices 0
		// to 2.
		if (CharBoard.m_eCharBoardSortState == CharBoard.eSortState.Recommend)
		{
			if (nDataIdx == 0 || nDataIdx == 1 || nDataIdx == 2)
			{
				m_aCharBoardItem[nListIdx].m_usBest.gameObject.SetActive(true);
			}
		}
		
		// The delete button appears only when the writer name equals the current character name.
		if (CharBoard.m_ContentsList[nDataIdx].szName == User.data.chName)
		{
			m_aCharBoardItem[nListIdx].m_goDeleteBtn.SetActive(true);
		}
		else
		{
			m_aCharBoardItem[nListIdx].m_goDeleteBtn.SetActive(false);
		}

	}//func
	
}//class
