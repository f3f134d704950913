/*
 * Shows one shared help popup that explains a game screen, chosen by a numeric state the caller
 * passes. Show builds the popup once from the "helpMsgBox" prefab, or reuses the live one, then
 * runs Init, UpdateUI and SetLabel in that order: Init hides the title, body and buttons, UpdateUI
 * picks which panels and extras to show, and SetLabel fills and reveals the text. The Battle Arena
 * state instead shows a four-tab page whose texts and images are stacked by UpdateUI_BAPanel.
 * Closing destroys the popup and runs ProcCloseUI to undo what the Chain state changed elsewhere.
 */
using UnityEngine;

public class CpUI_HelpMsgBox : MonoBehaviour {
	
	/// <summary>
	/// Show takes this as an int and casts it, so each member's position is its value; the default
	/// HelpState 0 is BattleArena. Adding a member anywhere but just before CNT renumbers every
	/// later member for callers that pass plain ints. CNT, or any int past it, matches no case in
	/// SetLabel, so the title and body stay hidden.
	/// </summary>
	public enum eHelpMsgState : int
	{
		BattleArena = 0,
		Raid,
		Endless,
		HallOfHeroes,
		Wanted,
		Labyrinth,
		Attendance,
		UnitUpgrade,
		UnitSuccession,		
		UnitEvolution,
		UnitTranscendence,
		NewAttendance,
		ComeBackAttendance,
		TrialTower,
		Store,
		Subscribe,
		GuildAttend,
		GuildContribute,
		GuildRaid,
		GuildStore,
		GuildWar,
		Chain,
		RefreshStore,
		DefenseDungeon,
		MedalUpgrade,
		UnitEnchant,
		Mission,
		EventAttendance,
		RealTimeRaid_Ranking,
		SoulScroll,
		SoulStoneMix,
		RealTimeRaid_StageSelect,
		AutoReplay,
		GuildBoard,
		GuildManager,
		CNT,
	}
	
	/// <summary>
	/// Main title label; Init hides it and SetLabel shows it again for each handled state.
	/// </summary>
	public UILabel m_ulTitle;
	/// <summary>
	/// Body text label; its rendered height also drives the vertical placement in UpdateUI_Pos.
	/// </summary>
	public UILabel m_ulInfo;
	public UILabel m_ulBAInfo;
	public GameObject m_goInfo;
	/// <summary>
	/// Both button objects must carry a CpCmd component, because the Subscribe state reads it with
	/// GetComponent and sets it with no null check.
	/// </summary>
	public GameObject m_goBtnLeft;
	public GameObject m_goBtnRight;
	public UILabel m_ulBtnLeft;
	public UILabel m_ulBtnRight;
	/// <summary>
	/// Description image; only the MedalUpgrade state turns it on and only BattleArena turns it
	/// off, so other states leave it as it was.
	/// </summary>
	public UITexture m_utDesc;

	/// <summary>
	/// Plain help body, shown in place of m_goBattleArena for every state except BattleArena.
	/// </summary>
	public GameObject m_goPanel_Info;

	// Battle Arena
	public GameObject m_goBattleArena;
	public GameObject m_goPanel_BARule;
	public GameObject m_goPanel_BAClassGift;
	public GameObject m_goPanel_BADailyGift;
	public GameObject m_goPanel_BASeasonGift;
	public UIPanel m_pnBattleArena;
	/// <summary>
	/// Indexed by eHelpBAState, so index 0 is the Rule tab through index 3 for SeasonGift; each
	/// array needs at least four elements.
	/// </summary>
	public UISprite[] m_usBattleArenaTab = new UISprite[4];
	public UILabel[] m_ulBattleArenaTab = new UILabel[4];
	
	/// <summary>
	/// Touch area of the Battle Arena content; UpdateUI_BAPanel resizes it to the height of the
	/// stacked items.
	/// </summary>
	public BoxCollider m_bcCalssTab;
	public UILabel m_ulClassTab_First;
	public UITexture m_utClassTab_First;
	public UILabel m_ulClassTab_Second;
	public UITexture m_utClassTab_Second;

	public UIDraggablePanel m_test;

	// State
	public eHelpMsgState m_eHelpMsgState;

	/// <summary>
	/// The single live popup. Show creates it and clears it, and other static callers reach the
	/// instance through it.
	/// </summary>
	public static CpUI_HelpMsgBox m_This = null;

	/// <summary>
	/// With bShow false this closes the popup and returns null; with bShow true it creates or
	/// reuses the popup, reconfigures it for HelpState and returns it. nValue is only read by the
	/// Subscribe state.
	/// </summary>
	public static CpUI_HelpMsgBox Show( bool bShow, int HelpState = 0, int nValue = 0 )
	{
		if ( bShow == false )
		{
			if ( m_This == null)
			{
				return null;
			}
			// Unity only removes the object at the end of the frame, so ProcCloseUI can still read
			// m_eHelpMsgState on the next line.
			Destroy (m_This.gameObject);
			m_This.ProcCloseUI();
			// Clearing the reference makes the next Show build a fresh popup from the prefab.
			m_This = null;
			return null;
		}
		
		// A popup that is already open is not rebuilt; only its state and contents are refreshed
		// below.
		if ( m_This == null )
		{
			GameObject EventBaner = ResourceMgr.Instantiate("UI", "helpMsgBox" );
			m_This = EventBaner.GetComponent<CpUI_HelpMsgBox>();
			// Returns null when the prefab lacks this component, so callers must handle a null
			// result even when bShow is true.
			if ( m_This == null )
			{
				CpDebug.Log("CpUI_Chatting 없음 Prefabs/UI/helpMsgBox");
				return null;
			}
			// Parented under the shared UI clipping root at z -450; the Chain state later moves it
			// to z -170.
			EventBaner.transform.parent = UIMgr.UIClipping.transform;
			EventBaner.transform.localPosition = new Vector3( 0, 0, -450 );
			EventBaner.transform.localScale = new Vector3( 1, 1, 1 );
			UIMgr.AdjustUISize( EventBaner );
		}
		// The int is cast with no range check; values at or past CNT fall through every switch
		// without a match.
		m_This.m_eHelpMsgState = (eHelpMsgState)HelpState;
		// Init must run before UpdateUI, because UpdateUI and SetLabel only switch on what each
		// state needs and depend on everything else already being hidden.
		m_This.Init();
		m_This.UpdateUI(nValue);
		
		return m_This;
	}
	
	/// <summary>
	/// Hides the title, body and both buttons so a reused popup carries no leftovers from its
	/// previous state.
	/// </summary>
	public void Init()
	{
		m_ulTitle.gameObject.SetActive( false );
		m_ulInfo.gameObject.SetActive( false );
		m_goBtnLeft.SetActive( false );
		m_goBtnRight.SetActive( false );
	}
	
	/// <summary>
	/// Sets the title and body from localized keys for the current state and reveals them. It runs
	/// at the end of UpdateUI, after the per-state panel setup. Some states choose their keys by
	/// reading static state on other screens, such as the battle-info mode, the upgrade target type
	/// or the mission tab.
	/// </summary>
	public void SetLabel()
	{
		switch( m_eHelpMsgState )
		{
		// Battle Arena shows only the title; its tab page replaces the body text, so m_ulInfo
		// stays hidden from Init.
		case eHelpMsgState.BattleArena	:
		{
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_BA_RULENAME" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_utDesc.gameObject.SetActive( false );
		}
			break;
		case eHelpMsgState.Endless : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_MSG_HINTDIMENSION00" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_HINTDIMENSION00" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );
		}
			break;
		case eHelpMsgState.HallOfHeroes : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_MSG_HINTHEROARENA00" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_HINTHEROARENA00" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );
		}
			break;
		case eHelpMsgState.Labyrinth : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_MSG_HINTLABYRINTH00" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_HINTLABYRINTH00" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );
		}
			break;
		// During the real-time raid ranking and reward views this uses the same keys as the
		// RealTimeRaid_Ranking state; otherwise it uses the normal raid hint.
		case eHelpMsgState.Raid : 
		{
			if( CpUI_BattleInfo.m_UIState == CpUI_BattleInfo.eUIState.Real_Raid_Rank_Friend ||
				CpUI_BattleInfo.m_UIState == CpUI_BattleInfo.eUIState.Real_Raid_Rank_Total ||
				CpUI_BattleInfo.m_UIState == CpUI_BattleInfo.eUIState.Real_Raid_Reward )
			{
				Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_RAID_STRING00" ) );
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_RAID_STRING01" ) );
				m_ulTitle.gameObject.SetActive( true );
				m_ulInfo.gameObject.SetActive( true );
			}
			else
			{
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_MSG_HINTRAID00" ) );
				Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_HINTRAID00" ) );
				m_ulTitle.gameObject.SetActive( true );
				m_ulInfo.gameObject.SetActive( true );
			}
		}
			break;
		case eHelpMsgState.Wanted : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_MSG_HINTWANTED00" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_HINTWANTED00" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );
		}
			break;
		case eHelpMsgState.Attendance : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_MSG_HINTATTENDANCE00" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_MSG_HINTATTENDANCE01" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );
		}
			break;
		case eHelpMsgState.UnitUpgrade : 
		{
			// Pet upgrades swap only the body key; both branches share the same title key.
			if( UnitUpgrade.m_eUpGradeUnit == UnitUpgrade.eUpGradeUnit.Pet )
			{
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_PET19" ) );
				Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_UNITUPGRADE_Info01" ) );
			}
			else 
			{
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_UNITUPGRADE_Info00" ) );
				Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_UNITUPGRADE_Info01" ) );
			}
			
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );
		}
			break;
		case eHelpMsgState.UnitSuccession : 
		{
			// Each unit screen below checks its own static unit type, so a pet target gets the pet
			// text keys.
			if( UnitSuccession.m_eUnit == eUnitDataType.Pet )
			{
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_PET27" ) );
				Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_PET26" ) );
			}
			else 
			{
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_SUCCESSION_Info00" ) );
				Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_SUCCESSION_Info01" ) );
			}
			
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );
		}
			break;
		case eHelpMsgState.UnitEvolution : 
		{
			if( UnitEvolution.m_eUnit == eUnitDataType.Pet )
			{
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_PET18" ) );
				Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_PET25" ) );
			}
			else 
			{
				// The current evolution screen state picks one of three key pairs; any state not
				// listed falls to the plain evolution text.
				switch( CpUI_UnitEvolution.UIState )
				{
				// 진화, 각성이랑 영웅 변경이랑 용어가 다름.
				case CpUI_UnitEvolution.eState.Awaken_BaseUnit	:
				case CpUI_UnitEvolution.eState.Awaken_Material	:
				case CpUI_UnitEvolution.eState.Awaken_Result	:
				case CpUI_UnitEvolution.eState.Awaken_Default	:
					{
						Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_AROUSAL04" ) );
						Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_AROUSAL05" ) );
					}
					break;
				case CpUI_UnitEvolution.eState.Change_BaseUnit	:
				case CpUI_UnitEvolution.eState.Change_Material	:
				case CpUI_UnitEvolution.eState.Change_Result	:
				case CpUI_UnitEvolution.eState.Change_Default	:
					{
						Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_CHANGE_HERO04" ) );
						Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_CHANGE_HERO05" ) );
					}
					break;
				default :
					{
						Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_UNITEVOLUTION_Info01" ) );
						Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_UNITEVOLUTION_Info00" ) );
					}
					break;
				}				
			}
			
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );
		}
			break;
		case eHelpMsgState.UnitEnchant : 
		{
			if( UnitEnchant.m_eUnit == eUnitDataType.Pet )
			{
			}
			else 
			{
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_ENHANCE05" ) );
				Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_ENHANCE06" ) );
			}
			
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );
		}
			break;
		case eHelpMsgState.UnitTranscendence : 
		{
			if( UnitTranscendence.m_eUnit == eUnitDataType.Pet )
			{
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_PET17" ) );
				Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_PET24" ) );
			}
			else 
			{
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_TRANSCENDENCE_Info00" ) );
				Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_TRANSCENDENCE_Info01" ) );
			}
			
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );
		}
			break;
		case eHelpMsgState.NewAttendance : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_MSG_ATTENDANCENEW02" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_ATTENDANCENEW02" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );	
		}			
			break;
		case eHelpMsgState.ComeBackAttendance : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_MSG_ATTENDANCENEW03" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_ATTENDANCENEW03" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );	
		}			
			break;
		case eHelpMsgState.TrialTower : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_MSG_TRIALTOWER00" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_TRIALTOWER01" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );	
		}			
			break;
		case eHelpMsgState.GuildStore : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_GUILD81" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_GUILD45" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );	
		}			
			break;
		case eHelpMsgState.GuildWar : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_GUILD80" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_GUILD74" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );	
		}			
			break;
		case eHelpMsgState.Chain : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_CHAIN_05" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_CHAIN_04" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );		
		}
			break;
		case eHelpMsgState.Store : 
		{
			// Store supplies both strings: the help is a key looked up through KW.Get, while the
			// title is set exactly as given with no lookup.
			Utility.SetTextWithFont( m_ulInfo, KW.Get( Store.m_strHelp ) );
			Utility.SetTextWithFont( m_ulTitle, Store.m_strTitle );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );		
		}
			break;
		case eHelpMsgState.Subscribe : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_SUBSCRIBE_MSG01" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_SUBSCRIBE_MSG00" ) );
			// Subscribe also labels the two buttons, which UpdateUI turns on and wires to
			// commands.
			Utility.SetTextWithFont( m_ulBtnLeft, KW.Get( "STR_HEROBUYBT00" ) );
			Utility.SetTextWithFont( m_ulBtnRight, KW.Get( "HT_MESSAGE_8_3" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );		
		}
			break;
		case eHelpMsgState.GuildAttend : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_MSG_GUILD46" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_GUILD48" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );		
		}
			break;
		case eHelpMsgState.GuildContribute : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_MSG_GUILD47" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_GUILD53" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );		
		}
			break;
		case eHelpMsgState.GuildRaid : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_GUILDRAID_MSG03" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_GUILD72" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );		
		}
			break;
		case eHelpMsgState.RefreshStore : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_REFRESHSTORE_04" ) );
			Utility.SetTextWithFont (m_ulTitle, KW.Get( "STR_REFRESHSTORE_03" ) );
			m_ulTitle.gameObject.SetActive (true);
			m_ulInfo.gameObject.SetActive (true);
		}
			break;
		case eHelpMsgState.DefenseDungeon : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_DefenseDungeon_05" ) );
			Utility.SetTextWithFont (m_ulTitle, KW.Get( "STR_DefenseDungeon_04" ) );
			m_ulTitle.gameObject.SetActive (true);
			m_ulInfo.gameObject.SetActive (true);
		}
			break;
		case eHelpMsgState.MedalUpgrade : 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_GRADE0015" ) );
			Utility.SetTextWithFont (m_ulTitle, KW.Get( "STR_GRADE0014" ) );
			m_ulTitle.gameObject.SetActive (true);
			m_ulInfo.gameObject.SetActive (true);
		}
			break;
		case eHelpMsgState.Mission :
			// Only the Knight and Guild mission tabs set text; for any other tab the labels are
			// still turned on below.
			switch(CpUI_Mission.m_tabState)
			{
			case CpUI_Mission.eTabType.Knight:
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_Mission028" ) );
				Utility.SetTextWithFont (m_ulTitle, KW.Get( "STR_Mission026" ) );
				break;
			case CpUI_Mission.eTabType.Guild:
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_Mission029" ) );
				Utility.SetTextWithFont (m_ulTitle, KW.Get( "STR_Mission027" ) );
				break;			
			}
			m_ulTitle.gameObject.SetActive (true);
			m_ulInfo.gameObject.SetActive (true);
			break;
		case eHelpMsgState.RealTimeRaid_Ranking:
		{
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_RAID_STRING00" ) );
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_RAID_STRING01" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );
		}
			break;
		case eHelpMsgState.EventAttendance: 
		{
			Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_EVENT_ATTENDANCE01" ) );
			Utility.SetTextWithFont( m_ulTitle, KW.Get( "STR_EVENT_ATTENDANCE00" ) );
			m_ulTitle.gameObject.SetActive( true );
			m_ulInfo.gameObject.SetActive( true );
			}
			break;
		case eHelpMsgState.SoulScroll :
			{
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_SOUL19" ) );
				Utility.SetTextWithFont (m_ulTitle, KW.Get( "STR_SOUL18" ) );
				m_ulTitle.gameObject.SetActive (true);
				m_ulInfo.gameObject.SetActive (true);
			}
			break;

		case eHelpMsgState.SoulStoneMix :
			{
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_SOUL22" ) );
				Utility.SetTextWithFont (m_ulTitle, KW.Get( "STR_SOUL21" ) );
				m_ulTitle.gameObject.SetActive (true);
				m_ulInfo.gameObject.SetActive (true);
			}
			break;
		case eHelpMsgState.RealTimeRaid_StageSelect:
			{
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_RAID_STRING05" ) );
				Utility.SetTextWithFont (m_ulTitle, KW.Get( "STR_RAID_STRING04" ) );
				m_ulTitle.gameObject.SetActive (true);
				m_ulInfo.gameObject.SetActive (true);
			}
			break;
		case eHelpMsgState.AutoReplay :
			{
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_AUTO_02" ) );
				Utility.SetTextWithFont (m_ulTitle, KW.Get( "STR_AUTO_01" ) );
				m_ulTitle.gameObject.SetActive (true);
				m_ulInfo.gameObject.SetActive (true);
			}
			break;
		case eHelpMsgState.GuildBoard :
			{
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_GUILD90" ) );
				Utility.SetTextWithFont (m_ulTitle, KW.Get( "STR_GUILD89" ) );
				m_ulTitle.gameObject.SetActive (true);
				m_ulInfo.gameObject.SetActive (true);
			}
			break;
		case eHelpMsgState.GuildManager :
			{
				Utility.SetTextWithFont( m_ulInfo, KW.Get( "STR_GUILD93" ) );
				Utility.SetTextWithFont (m_ulTitle, KW.Get( "STR_GUILD92" ) );
				m_ulTitle.gameObject.SetActive (true);
				m_ulInfo.gameObject.SetActive (true);
			}
			break;
		}
	}
	
	/// <summary>
	/// Resets the panels to the plain help layout, applies the extra setup for states that need it,
	/// then fills the text and positions the description. nValue is passed on only to the Subscribe
	/// buttons.
	/// </summary>
	public void UpdateUI( int nValue )
	{
		m_goPanel_Info.SetActive( true );
		// All four Battle Arena sub-panels start hidden, so only the BattleArena case can bring
		// the tab page back.
		m_goBattleArena.SetActive( false );

		m_goPanel_BARule.SetActive( false );
		m_goPanel_BAClassGift.SetActive( false );
		m_goPanel_BADailyGift.SetActive( false );
		m_goPanel_BASeasonGift.SetActive( false );

		switch( m_eHelpMsgState )
		{
		case eHelpMsgState.BattleArena	:
		{
			m_goPanel_Info.SetActive( false );
			m_goBattleArena.SetActive( true );	
			// Always opens on the Rule tab.
			UpdatgeUI_BAHelpTab( eHelpBAState.Rule );
		}
			break;
		case eHelpMsgState.Subscribe : 
		{
			// The left button runs the "UseStore" command with nValue as its first argument, and
			// the right button runs "HelpClose". Value must already have at least one slot.
			m_goBtnLeft.GetComponent<CpCmd>().UICmd = "UseStore";
			m_goBtnLeft.GetComponent<CpCmd>().Value[ 0 ] = nValue;
			m_goBtnRight.GetComponent<CpCmd>().UICmd = "HelpClose";
			m_goBtnLeft.SetActive( true );
			m_goBtnRight.SetActive( true );
		}
			break;
		case eHelpMsgState.Chain:
		{
			// Chain moves the popup to the GUI_TOP_TRAY layer and nearer the camera at z -170, and
			// hides the unit tooltip's camera while open. ProcCloseUI turns that camera back on
			// when the popup closes.
			Utility.SetLayer( m_This.gameObject, LayerMask.NameToLayer( "GUI_TOP_TRAY" ) );
			m_This.transform.localPosition = new Vector3( 0, 0, -170 );
			if( TooltipUnit.IsShow() == true )
			{
				TooltipUnit.GetThis().m_UnitCam.gameObject.SetActive( false );
			}
		}
			break;
		case eHelpMsgState.MedalUpgrade:
		{
			m_utDesc.gameObject.SetActive( true );
			
			string strIconName = string.Empty;
			// Chooses the description image by language; any language not listed uses the English
			// image.
			switch( Main.m_eLanguage )
			{
			case eLanguage.KR   : strIconName = "Icon_GradeInfo_Kr"; break;
			case eLanguage.JP   : strIconName = "Icon_GradeInfo_Jp"; break;
			case eLanguage.CH   : strIconName = "Icon_GradeInfo_Ch"; break;
			default             : strIconName = "Icon_GradeInfo_En"; break;
			}
			CpTweenCmd.Texture(   m_utDesc.gameObject, "UITexture_Icon_Rank", strIconName );
		}
			break;
		}
		// SetLabel has to run before UpdateUI_Pos, because the layout reads the body label's size
		// after its text is set.
		SetLabel();
		UpdateUI_Pos();
	}

	/// <summary>
	/// Places the description image below the body text, using the label's height, which is its
	/// relativeSize.y times its scale.y.
	/// </summary>
	public void UpdateUI_Pos()
	{
		Vector3 vPos = m_goInfo.transform.localPosition;
		float fheight = ( m_ulInfo.relativeSize.y * m_ulInfo.transform.localScale.y ) * 0.95f;
		vPos.y -= fheight;

		Vector3 vDesc = m_utDesc.gameObject.transform.localPosition;
		// The new y depends on the image's current y. With a body height of 200 and a current y of
		// -50 it becomes -(200 - 50 + 100) = -250.
		vDesc.y = -( m_ulInfo.relativeSize.y * m_ulInfo.gameObject.transform.localScale.y + vDesc.y + 100 );
		m_utDesc.gameObject.transform.localPosition = vDesc;
	}
	
	/// <summary>
	/// Undoes the Chain state's change to the unit tooltip; other states need no cleanup. Show
	/// calls it while closing.
	/// </summary>
	public void ProcCloseUI()
	{
		if( m_eHelpMsgState == eHelpMsgState.Chain )
		{
			if( TooltipUnit.IsShow() == true )
			{
				TooltipUnit.GetThis().m_UnitCam.gameObject.SetActive( true );
			}
		}
	}

	// Battle Arena
	public enum eHelpBAState
	{
		/// <summary>
		/// Each value also indexes the four-element tab sprite and label arrays, so only Rule
		/// through SeasonGift are valid tab states; CNT is past the end.
		/// </summary>
		Rule = 0,
		Calss,
		DailyGift,
		SeasonGift,
		CNT,
	}

	/// <summary>
	/// Selects one Battle Arena tab. It relabels and highlights the tabs, fills the shared content
	/// panel, restacks its items and resets the scroll view.
	/// </summary>
	public void UpdatgeUI_BAHelpTab( eHelpBAState nTabState )
	{
		// 탭버튼
		Utility.SetTextWithFont( m_ulBattleArenaTab[ (int)eHelpBAState.Rule ], KW.Get( "STR_BATTLE_INFO_TAP_00" ) );
		Utility.SetTextWithFont( m_ulBattleArenaTab[ (int)eHelpBAState.Calss ], KW.Get( "STR_BATTLE_INFO_TAP_01" ) );
		Utility.SetTextWithFont( m_ulBattleArenaTab[ (int)eHelpBAState.DailyGift ], KW.Get( "STR_BATTLE_INFO_TAP_02" ) );
		Utility.SetTextWithFont( m_ulBattleArenaTab[ (int)eHelpBAState.SeasonGift ], KW.Get( "STR_BATTLE_INFO_TAP_03" ) );
		// The four tab labels are given a fixed 24 by 24 scale on every call.
		m_ulBattleArenaTab[ (int)eHelpBAState.Rule ].transform.localScale = new Vector3( 24.0f, 24.0f, 1.0f );
		m_ulBattleArenaTab[ (int)eHelpBAState.Calss ].transform.localScale = new Vector3( 24.0f, 24.0f, 1.0f );
		m_ulBattleArenaTab[ (int)eHelpBAState.DailyGift ].transform.localScale = new Vector3( 24.0f, 24.0f, 1.0f );
		m_ulBattleArenaTab[ (int)eHelpBAState.SeasonGift ].transform.localScale = new Vector3( 24.0f, 24.0f, 1.0f );

		// Every tab is first set to the disabled sprite and then only the chosen one is enabled,
		// so exactly one tab looks selected.
		for( int cnt = 0; cnt < m_usBattleArenaTab.Length; ++cnt )
		{
			m_usBattleArenaTab[ cnt ].spriteName = "Btn_BA_Help_Tab_Disable";
		}
		m_usBattleArenaTab[ (int)nTabState ].spriteName = "Btn_BA_Help_Tab_Enable";

		m_goPanel_BARule.SetActive( false );
		m_goPanel_BAClassGift.SetActive( false );
		m_goPanel_BADailyGift.SetActive( false );
		m_goPanel_BASeasonGift.SetActive( false );

		switch( nTabState )
		{
		case eHelpBAState.Rule : 	// 규칙
			{
				// Each of the four tabs reuses the class-gift panel for its content; the rule,
				// daily and season panels stay hidden here.
				m_goPanel_BAClassGift.SetActive( true );
				m_ulClassTab_First.gameObject.SetActive( true );
				m_utClassTab_First.gameObject.SetActive( false );
				m_ulClassTab_Second.gameObject.SetActive( false );
				m_utClassTab_Second.gameObject.SetActive( false );

				Utility.SetTextWithFont( m_ulClassTab_First, KW.Get( "STR_BA_RULE" ) );
			}
			break;
		case eHelpBAState.Calss : 	// 계급별 보상
			{
				m_goPanel_BAClassGift.SetActive( true );
	
				Utility.SetTextWithFont( m_ulClassTab_First, KW.Get( "STR_BTA_INFO00" ) );
				Utility.SetTextWithFont( m_ulClassTab_Second, KW.Get( "STR_BTA_INFO01" ) );
				m_ulClassTab_First.gameObject.SetActive( true );
				m_utClassTab_First.gameObject.SetActive( true );
				m_ulClassTab_Second.gameObject.SetActive( true );
				m_utClassTab_Second.gameObject.SetActive( true );

				// The suffix follows the language, with CH and any unlisted language both using
				// "_EN"; KR, for example, gives "Bta_Grade_Reward00_KR".
				string strTextureName = "Bta_Grade_Reward00";
				switch( Main.m_eLanguage )
				{
				case eLanguage.KR:
					strTextureName += "_KR";
					break;
				case eLanguage.JP:
					strTextureName += "_JP";
					break;
				case eLanguage.CH:
					strTextureName += "_EN";
					break;
				default :
					strTextureName += "_EN";
					break;
				}
				// Loads the named image from the "UITexture_Etc" group into the first image slot.
				CpTweenCmd.Texture( m_utClassTab_First.gameObject, "UITexture_Etc", strTextureName );

				strTextureName = "Bta_Grade_Reward01";
				switch( Main.m_eLanguage )
				{
				case eLanguage.KR:
					strTextureName += "_KR";
					break;
				case eLanguage.JP:
					strTextureName += "_JP";
					break;
				case eLanguage.CH:
					strTextureName += "_EN";
					break;
				default :
					strTextureName += "_EN";
					break;
				}
				CpTweenCmd.Texture( m_utClassTab_Second.gameObject, "UITexture_Etc", strTextureName );	
			}
			break;
		case eHelpBAState.DailyGift : 	// 일일 정산
			{
				// Daily and season tabs show a single text and image, so the second pair is
				// hidden.
				m_goPanel_BAClassGift.SetActive( true );
				Utility.SetTextWithFont( m_ulClassTab_First, KW.Get( "STR_BTA_INFO02" ) );
				m_ulClassTab_First.gameObject.SetActive( true );
				m_utClassTab_First.gameObject.SetActive( true );
				m_ulClassTab_Second.gameObject.SetActive( false );
				m_utClassTab_Second.gameObject.SetActive( false );

				string strTextureName = "Bta_Daily_Reward00";
				switch( Main.m_eLanguage )
				{
				case eLanguage.KR:
					strTextureName += "_KR";
					break;
				case eLanguage.JP:
					strTextureName += "_JP";
					break;
				case eLanguage.CH:
					strTextureName += "_EN";
					break;
				default :
					strTextureName += "_EN";
					break;
				}
				CpTweenCmd.Texture( m_utClassTab_First.gameObject, "UITexture_Etc", strTextureName );
			}
			break;
		case eHelpBAState.SeasonGift : 	// 시즌 정산
			{
				m_goPanel_BAClassGift.SetActive( true );
				Utility.SetTextWithFont( m_ulClassTab_First, KW.Get( "STR_BTA_INFO03" ) );
				m_ulClassTab_First.gameObject.SetActive( true );
				m_utClassTab_First.gameObject.SetActive( true );
				m_ulClassTab_Second.gameObject.SetActive( false );
				m_utClassTab_Second.gameObject.SetActive( false );

				string strTextureName = "Bta_Season_Reward00";
				switch( Main.m_eLanguage )
				{
				case eLanguage.KR:
					strTextureName += "_KR";
					break;
				case eLanguage.JP:
					strTextureName += "_JP";
					break;
				case eLanguage.CH:
					strTextureName += "_EN";
					break;
				default :
					strTextureName += "_EN";
					break;
				}
				CpTweenCmd.Texture( m_utClassTab_First.gameObject, "UITexture_Etc", strTextureName );
			}
			break;
		}

		// Restacking happens after the texts are set, because the stacking reads each label's
		// rendered size.
		UpdateUI_BAPanel();

		// Resets the content panel's y to 110 and the clip centre's y to -215 together, so each
		// tab opens at the same scroll position.
		m_goPanel_BAClassGift.transform.localPosition = new Vector3( m_goPanel_BAClassGift.transform.localPosition.x, 110.0f, m_goPanel_BAClassGift.transform.localPosition.z );
		m_pnBattleArena.clipRange = new Vector4( m_pnBattleArena.clipRange.x, -215.0f, m_pnBattleArena.clipRange.z, m_pnBattleArena.clipRange.w );
	}

	/// <summary>
	/// Stacks first label, first image, second label and second image from the top down, then fits
	/// the touch box to the total height. Labels add relativeSize.y times scale.y and images add
	/// their scale.y. For example, a 30 label puts image one at -30, a 200 image puts label two at
	/// -230, a 30 label puts image two at -260, and a 300 image ends at -560.
	/// </summary>
	public void UpdateUI_BAPanel()
	{
		m_ulClassTab_First.transform.localPosition = new Vector3( -380.0f, 0, 0 );
		float fHeight = -( m_ulClassTab_First.relativeSize.y * m_ulClassTab_First.transform.localScale.y );
		m_utClassTab_First.transform.localPosition = new Vector3( 0, fHeight, m_utClassTab_First.transform.localPosition.z );

		fHeight = m_utClassTab_First.transform.localPosition.y - m_utClassTab_First.transform.localScale.y;
		m_ulClassTab_Second.transform.localPosition = new Vector3( -380.0f, fHeight, m_utClassTab_Second.transform.localPosition.z );
		fHeight = m_ulClassTab_Second.transform.localPosition.y - ( m_ulClassTab_Second.relativeSize.y * m_ulClassTab_Second.transform.localScale.y );
		m_utClassTab_Second.transform.localPosition = new Vector3( 0, fHeight, m_utClassTab_Second.transform.localPosition.z );

		fHeight = m_utClassTab_Second.transform.localPosition.y - m_utClassTab_Second.transform.localScale.y;
		// Continuing that example, the box becomes 560 tall with its centre y at -280, so it runs
		// from 0 down to the bottom of the last image.
		m_bcCalssTab.size = new Vector3( m_bcCalssTab.size.x, -fHeight, m_bcCalssTab.size.z );
		m_bcCalssTab.center = new Vector3( m_bcCalssTab.transform.localPosition.x, -(m_bcCalssTab.size.y / 2.0f), m_bcCalssTab.transform.localPosition.z );
	}
}
