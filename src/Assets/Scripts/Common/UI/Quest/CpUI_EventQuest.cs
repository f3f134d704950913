/*
 * Shows an event quest window with a fixed first tab and up to five event tabs on the left. Each
 * event tab is placed by the slot type in the event quest table. Selecting a tab moves a highlight
 * slot over it and updates the date, the banner and the bottom quest panel. LoadRes builds the
 * window once, creating six tab instances whose CpCmd carries each tab's index. Show(true) loads
 * the window if needed and redraws it, and ClickEventSlot stores the chosen index and redraws.
 */
using System;
using UnityEngine;
using NETWORK; 
using NETWORK.Protocol;


public class CpUI_EventQuest : MonoBehaviour
{
	static public CpUI_EventQuest 		m_This;

	/// <summary>
	/// Highlight copy of a left tab. It is moved onto the selected tab's position on every redraw.
	/// </summary>
	public CpUI_EventQuest_Slot	m_SelectSlot;			// 왼쪽 슬롯(2)가 선택된 왼쪽슬롯
	[HideInInspector]
	public CpUI_EventQuest_Slot[]	m_LeftSlot = new CpUI_EventQuest_Slot[6];				// 왼쪽 슬롯(1)
	[HideInInspector]
	public int				m_nSlotIdx;				// 왼쪽 슬롯(1) 중 선택된 인덱스 번호 [0]: 이벤트 진행중인 퀘스트, [1~5]: 이벤트 퀘스트(표에서)

	// 우측 - 상단
	public UILabel			m_ulDate;				// 우상단 퀘스트 진행 기간
		public UITexture	m_utBanner;				// 우하단 텍스처

	// 우측 하단
	public GameObject		m_goQuestSlot;			// 우하단 슬롯
	public CpUI_Quest_Item	m_qiQuestSlot;			// 우하단 슬롯.qi
	public GameObject		m_goSlotList;			// 왼쪽 슬롯(1) [0]: 특별 퀘스트, [1~5]: 이벤트 퀘스트(표에서)
	public CpCmd			m_naviButton;			// ================port임시
	public CpCmd			m_rewardButton;			// ================port임시


	// 임시 데이터 - kw 이벤트퀘스트네
	public UILabel[]		m_ulHotTimeDate = new UILabel[3] {null, null, null};


	// 런타임 전용
	public static void LoadRes()
	{
		// Instantiates the window, then creates one tab per m_LeftSlot entry under m_goSlotList.
		// Each tab is named by its index and has that index stored in its CpCmd Value[0], so the
		// tab identifies itself when clicked.
		GameObject uiHotTimeEvent = ResourceMgr.Instantiate( "UI", "EventQuest", eLoadType.AssetBundle );
		m_This = uiHotTimeEvent.GetComponent<CpUI_EventQuest>();
		if( m_This == null ) {
			CpDebug.Log( "CpUI_Option is Nothing. Prefabs/UI/EventQuest" );
			return;
		}

		GameObject resHotTimeEventSlot = ( ResourceMgr.Load( "UI", "EventQuest_Slot", eLoadType.AssetBundle ) as GameObject );
		for( int i = 0; i < m_This.m_LeftSlot.Length; ++i )
		{
			GameObject eventSlot = GameObject.Instantiate( resHotTimeEventSlot ) as GameObject;
			eventSlot.transform.parent = m_This.m_goSlotList.transform;
			eventSlot.name = i.ToString();
			
			m_This.m_LeftSlot[i] = eventSlot.GetComponent<CpUI_EventQuest_Slot>();
			
			CpCmd eventCmd = eventSlot.GetComponent<CpCmd>();
			eventCmd.Value[0] = i;
		}

		// Parenting and the position, scale and size adjustments happen after the tabs are built.
		// The window is then faded in from alpha 0 over 0.3 seconds.
		uiHotTimeEvent.transform.parent = UIMgr.UIClipping.transform;
		uiHotTimeEvent.transform.localPosition = new Vector3(0f, -15f, -90f);
		uiHotTimeEvent.transform.localScale = Vector3.one;
		UIMgr.AdjustUISize( uiHotTimeEvent );
		CpTweenCmd.Alpha( m_This.gameObject, 0.3f, 1f, 0f );
	}	// LoadRes()


	public static CpUI_EventQuest Show( bool bShow ){
		// 종료
		if( !bShow ) {
			if( m_This == null ){
				return null;
			}

			// Closing destroys the window immediately and clears m_This, so the next Show(true)
			// calls LoadRes again.
			GameObject.Destroy( m_This.gameObject );
			m_This = null;

			return null;
		}

		if( m_This == null ){
			LoadRes();
		}
		m_This.UpdateUI();
		
		return m_This;
	}		// Show()

	public void ClickEventSlot( int nIndx )
	{
		// Any index is accepted. UpdateUI treats 0 as the fixed tab and any other value as event
		// table entry index-1.
		m_nSlotIdx = nIndx;
		UpdateUI();
	}

	public void UpdateUI(){
		// Tabs start hidden. Tab 0 is always shown, and the others are shown only when an event
		// quest maps to them.
		bool[] aLive = new bool[6] {false, false, false, false, false, false};
		
		// 임시
		aLive[0] = true;
		m_LeftSlot[0].gameObject.transform.localPosition = new Vector3( -487f, 263f, -50f );
		Utility.SetTextWithFont( m_LeftSlot[0].m_ulLeftSlot, KW.Get("STR_HOTTIME_00"), true, true );
		m_LeftSlot[0].m_usLeftSlot.spriteName = "Icon_Quest0027";
		m_LeftSlot[0].m_goAlarm.SetActive(false);
		
		// An event entry whose slot type is not one of SpecialEvent_0 to SpecialEvent_4 keeps the
		// slot index from the previous entry, starting at 1.
		int m_nSpecialSlotIdx = 1;
		
		for( int i=0; i<QuestTbl.m_aEventQuest.Count; ++i ){
			// 특별히 안보이는 슬롯임. 없애도 되는 슬롯임. 
			if( QuestTbl.m_aEventQuest[i].nType_Slot != -1 ){
				
				switch( (eQuest)QuestTbl.m_aEventQuest[i].nType_Slot )
				{
					case eQuest.SpecialEvent_0	:	m_nSpecialSlotIdx = 1;		break;
					case eQuest.SpecialEvent_1	:	m_nSpecialSlotIdx = 2;		break;
					case eQuest.SpecialEvent_2	:	m_nSpecialSlotIdx = 3;		break;
					case eQuest.SpecialEvent_3	:	m_nSpecialSlotIdx = 4;		break;
					case eQuest.SpecialEvent_4	:	m_nSpecialSlotIdx = 5;		break;
				}
				
				aLive[m_nSpecialSlotIdx] = true;
				// Tabs stack downward 132 units apart from y = 263. For example, slot 2 sits at
				// 263 - 264 = -1.
				m_LeftSlot[m_nSpecialSlotIdx].gameObject.transform.localPosition = new Vector3( -487f, 263f + ( -132f * m_nSpecialSlotIdx ), -50f );
				
				// 텍스트, 슬롯 아이콘 대입
				m_LeftSlot[m_nSpecialSlotIdx].m_ulLeftSlot.text		= QuestTbl.m_aEventQuest[i].aTip[ (int)Main.m_eLanguage ];
				m_LeftSlot[m_nSpecialSlotIdx].m_usLeftSlot.spriteName		= QuestTbl.m_aEventQuest[i].strEventQuestIcon;


				// The alarm reads quest state by the table loop index i, not by the tab slot.
				if( User.QuestInfo[17][i].m_Data.byState == (byte)eQuestState.Complete ) {
					// 알리미 표시
					m_LeftSlot[m_nSpecialSlotIdx].m_goAlarm.SetActive( true );

				} else {
					// 알리미 표시
					m_LeftSlot[m_nSpecialSlotIdx].m_goAlarm.SetActive( false );
				}
				
				
			}
		}
			
		for( int i=0; i<m_LeftSlot.Length; ++i )
		{
			m_LeftSlot[i].gameObject.SetActive( aLive[i] );
		}
		
		
		// The highlight is updated only when m_nSlotIdx is less than the number of event quests.
		// Otherwise it keeps its previous position and content.
		if( m_nSlotIdx < QuestTbl.m_aEventQuest.Count ){
			
			// 포지션 - 매번 갱신 해야 한다.( 슬롯 순서가 변경되면 Select가 그걸 따라가야 되니깐. )
			m_SelectSlot.gameObject.transform.localPosition	= m_LeftSlot[m_nSlotIdx].transform.localPosition;
			
			// 첫번째 슬롯(이벤트 퀘스트)는 다른 세팅한다.
			if( m_nSlotIdx == 0 ) {
				Utility.SetTextWithFont( m_SelectSlot.m_ulLeftSlot, KW.Get("STR_HOTTIME_00"), true, true );
				m_SelectSlot.m_usLeftSlot.spriteName = "Icon_Quest0026";
				
			// 이벤트 퀘스트 슬릇.
			} else {
			
				// 텍스트, 슬롯 아이콘 대입
				m_SelectSlot.m_ulLeftSlot.text			= QuestTbl.m_aEventQuest[m_nSlotIdx-1].aTip[ (int)Main.m_eLanguage ];
				m_SelectSlot.m_ulLeftSlot.gameObject.transform.localScale = new Vector3( 24f, 24f, 1f );
				
	            // Swaps each listed tab icon for its highlighted counterpart. An icon not listed
	            // leaves the previous sprite in place.
	            switch( QuestTbl.m_aEventQuest[m_nSlotIdx-1].strEventQuestIcon )
				{
					case "Icon_Quest0023"	:	m_SelectSlot.m_usLeftSlot.spriteName = "Icon_Quest0019";		break;
					case "Icon_Quest0024"	:	m_SelectSlot.m_usLeftSlot.spriteName = "Icon_Quest0010";		break;
					case "Icon_Quest0025"	:	m_SelectSlot.m_usLeftSlot.spriteName = "Icon_Quest0014";		break;
					case "Icon_Quest0027"	:	m_SelectSlot.m_usLeftSlot.spriteName = "Icon_Quest0026";		break;
					case "Icon_Quest0029"	:	m_SelectSlot.m_usLeftSlot.spriteName = "Icon_Quest0028";		break;
					case "Icon_Quest0031"	:	m_SelectSlot.m_usLeftSlot.spriteName = "Icon_Quest0030";		break;
				}
	             
			}
		}

		// 우측상단 날짜
		string strName = string.Empty;
		// The fixed tab hides the quest panel and the date, enlarges the banner to 664 units high
		// and shows the three hot-time labels. Event tabs do the reverse, using a 560-unit banner
		// raised by 53.
		if( m_nSlotIdx == 0 ) {
			m_goQuestSlot.gameObject.SetActive( false );
			m_ulDate.gameObject.SetActive( false );

			m_utBanner.transform.localPosition = new Vector3( 140f, 0f, m_utBanner.transform.localPosition.z );
			m_utBanner.transform.localScale = new Vector3( 970f, 664f, 1f );
			// 임시
			m_ulHotTimeDate[0].gameObject.SetActive( true );
			m_ulHotTimeDate[1].gameObject.SetActive( true );
			m_ulHotTimeDate[2].gameObject.SetActive( true );
			Utility.SetTextWithFont( m_ulHotTimeDate[0], KW.Get("STR_HOTTIME_DAY_00"), true, true );
			Utility.SetTextWithFont( m_ulHotTimeDate[1], KW.Get("STR_HOTTIME_DAY_01"), true, true );
			Utility.SetTextWithFont( m_ulHotTimeDate[2], KW.Get("STR_HOTTIME_DAY_02"), true, true );

			strName = "Img_EventBanner005";

		} else {
			m_goQuestSlot.gameObject.SetActive( true );
			m_ulDate.gameObject.SetActive( true );
			

			
			Utility.SetTextWithFont( m_ulDate, KW.Get(QuestTbl.m_aEventQuest[m_nSlotIdx - 1].strEventQuestTime), true, true );
			
			m_utBanner.transform.localPosition = new Vector3( 140f, 53f, m_utBanner.transform.localPosition.z );
			m_utBanner.transform.localScale = new Vector3( 970f, 560f, 1f );
			// 임시
			m_ulHotTimeDate[0].gameObject.SetActive( false );
			m_ulHotTimeDate[1].gameObject.SetActive( false );
			m_ulHotTimeDate[2].gameObject.SetActive( false );
			
			
			strName = QuestTbl.m_aEventQuest[m_nSlotIdx - 1].strEventQuestBanner;

		}

		// The banner name gets a language suffix, with English as the fallback. For example,
		// "Img_EventBanner005" becomes "Img_EventBanner005_KR" in Korean.
		switch( Main.m_eLanguage )
		{
			case eLanguage.KR				:	strName += "_KR";		break;
			case eLanguage.JP				:	strName += "_JP";		break;
			default							:	strName += "_EN";		break;
		}
		
		
		 // 배너
		CpTweenCmd.Texture( m_utBanner.gameObject, "UITexture_Etc", strName );
		
		
		// 하단 퀘스트
		if( m_nSlotIdx >= 1 ) {
			
			// 이벤트 퀘스트
			int nQuestType = 0;
			// Maps the slot type to a quest index from 0 to 4. That index selects the quest shown
			// at the bottom and is written into the navigation and reward buttons' Value[0].
			// Unlisted types stay at 0.
			switch( (eQuest)QuestTbl.m_aEventQuest[m_nSlotIdx-1].nType_Slot )
			{
				case eQuest.SpecialEvent_0	:	nQuestType = 0;		break;
				case eQuest.SpecialEvent_1	:	nQuestType = 1;		break;
				case eQuest.SpecialEvent_2	:	nQuestType = 2;		break;
				case eQuest.SpecialEvent_3	:	nQuestType = 3;		break;
				case eQuest.SpecialEvent_4	:	nQuestType = 4;		break;
			}
			
			CpUI_Quest.m_UIState	= CpUI_Quest.eUIState.SpecialEvent;
			m_qiQuestSlot.UpdateUI( User.QuestInfo[17][ nQuestType ] );
			m_naviButton.Value[0] = nQuestType;			
			m_rewardButton.Value[0] = nQuestType;
			
		}

	}		// UpdateUI()
	
}
