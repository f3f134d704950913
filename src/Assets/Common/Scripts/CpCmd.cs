//using BLADE;
using UnityEngine;
using LitJson;
using NETWORK;
using System.Text.RegularExpressions;
using static Fenvirio.FenvirioSDK;
using GooglePlayGames;
using static FenvirioCommon;

public partial class CpCmd : IgnoreTimeScale
{
	/// <summary>
	/// Quits the application when Main.m_bGameOut is set. Otherwise it only opens the exit popup,
	/// so the player still has to confirm before the game closes.
	/// </summary>
	public static void Cmd_Destroy( )
	{
		if( Main.m_bGameOut == true )
			Application.Quit( );
		else
			InGameSP.showExitPopup( );
	}
	/// <summary>
	/// If the lobby scene is already loaded, only the Lobby UI is shown again and the scene is not
	/// reloaded. From any other scene it does a full scene change to the lobby.
	/// </summary>
	public static void Cmd_ToLobby( )
	{
		if( SceneMgr.CurScene == eScene.Lobby )
		{
			UIMgr.Show( eUI.Lobby, 0, true );
		}
		else
		{
			SceneMgr.ChangeScene( eScene.Lobby, eUI.Lobby, false, 0 );
		}
	}
	public static void Cmd_ToWorld( )
	{
		// The stage code is cleared before the scene change, so the world map opens with no stage
		// selected.
		Stage.m_strStageCode = string.Empty;
		SceneMgr.ChangeScene( eScene.Lobby, eUI.World, false, 0 );
	}
	/// <summary>
	/// The area string goes through WorldMap.Get_AreaCodeFromString, and the lobby BGM starts
	/// playing. Then the world UI opens in the lobby scene, with nValue passed as its UI parameter.
	/// </summary>
	public static void Cmd_ToArea( string strValue, int nValue )
	{
		WorldMap.Get_AreaCodeFromString( strValue );
		SoundMgr.PlayBGM( SoundMgr.BGM_LOBBY, 1, eLoadType.AssetBundle );
		SceneMgr.ChangeScene( eScene.Lobby, eUI.World, false, nValue );
	}
	public static void Cmd_OpenArea( int nValue )
	{
		// Opening the world UI is ignored while a battle message is playing or exploration is
		// active. It is also ignored when the user has no current area or that area has no table
		// data.
		if( BattleMsg.IsPlay == true || Stage.m_bExplore == true )
			return;

		if( User.CurArea == null || User.CurArea.tbl == null )
			return;

		UIMgr.Show( eUI.World, nValue, true );
	}
	/// <summary>
	/// The content commands share a gate pattern. If StageValidate fails, CSBox opens and nothing
	/// else happens. If CheckContentsClear fails, a one-button box shows that content's locked
	/// message and closes itself. Only when both pass does the content actually open.
	/// </summary>
	public static void Cmd_ToBattleArena( string strValue )
	{
		if( Stage.StageValidate( eStageType.BattleArena ) == false )
		{
			CSBox.Open( string.Empty );
			return;
		}

		if( Stage.CheckContentsClear( eStageType.BattleArena ) == false )
		{
			string str = KW.Get("STR_MESSAGE_73");
			MsgBox.Open( eMsgBoxType.OneButton, str, "default" , 
				eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
			return;
		}
		BattleArena.Init(); //필터 초기화

		// The rank request here is sent with 0, while Cmd_BattleArena_Refresh_MatchList sends the
		// same request with 1.
		BattleArena.SendBattleArenaUserRankReq(0);
	}
	public static void Cmd_ToTrialTower( )
	{
		UIMgr.Show( eUI.TrialTower, 0, true );
	}
	public static void Cmd_TrialTowerUp( )
	{
		TrialTower.TrialTowerUp( );
	}
	public static void Cmd_TrialTowerDown( )
	{
		TrialTower.TrialTowerDown( );
	}
	public static void Cmd_PT_OpenTrialTower()
	{
		TrialTower.Enter_Party_TrialTower();
	}
	public static void Cmd_TrialTowerSelect( int nValue )
	{
		TrialTower.SelectFloor( nValue );
	}
	public static void Cmd_TrialModeSelect(int nValue)
	{
		TrialTower.ModeSelect(nValue);
	}
    public static void Cmd_ToEventDungeon()
    {
        UIMgr.Show(eUI.EventDungeon, 0, true);
    }
    public static void Cmd_PT_OpenEventDungeon()
    {
        EventDungeonMgr.Enter_Party_Labyrinth();
    }
    public static void Cmd_PT_OpenLabyrinth()
	{
		// Auto replay is turned off before entering the party labyrinth. The solo labyrinth,
		// endless dungeon and this party path all turn it off on entry.
		User.bAutoReplay = false;
		Labyrinth.Enter_Party_Labyrinth( );
	}
	public static void Cmd_ToWanted( )
	{
		if( Stage.CheckContentsClear( eStageType.Wanted ) == false )
		{
			string str = KW.Get("STR_MESSAGE_33");
			MsgBox.Open( eMsgBoxType.OneButton, str, "default" , 
				eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
			return;
		}
		// The Wanted screen is not opened here. Only an info request is sent, so whatever opens
		// the screen runs after the server replies.
		WantedSys.SendWantedInfoReq( );
	}
	public static void Cmd_ToLabyrinth( )
	{
		if( Stage.CheckContentsClear( eStageType.Labyrinth ) == false )
		{
			string str = KW.Get("STR_MESSAGE_92");
			MsgBox.Open( eMsgBoxType.OneButton, str, "default" , 
				eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
			return;
		}
		User.bAutoReplay = false;
		UIMgr.Show( eUI.Labyrinth, 0, true );
	}
	public static void Cmd_HelpOpen( int nState )
	{ 
		CpUI_HelpMsgBox.Show( true, nState );
	}
	public static void Cmd_HelpClose( )
	{
		CpUI_HelpMsgBox.Show( false );
	}
	public static void Cmd_ToRefreshStore( int nState ) 		
	{ 
		// The store type is written to both the RefreshStore logic and the CpUI_RefreshStore UI.
		// The refresh check, the goods list update and the UI show that reads
		// CpUI_RefreshStore.m_eType then all use the same type.
		RefreshStore.m_Type = (eRefreshStore)nState;		
		CpUI_RefreshStore.m_eType = (eRefreshStore)nState;

		// When CheckRefresh is true, a gacha request is sent and the local list is left alone.
		// Otherwise the goods list is rebuilt locally.
		if( RefreshStore.CheckRefresh( ) )			
			RefreshStore.SendStoreGacha( );
		else 
		{
			RefreshStore.UpdateStoreGoodsList( );

			// If no store UI instance exists yet, it is opened through UIMgr. Otherwise the
			// existing instance is redrawn in place, so the window is not opened a second time.
			if( RefreshStore.m_CpUI_Store == null )
				UIMgr.Show( eUI.RefreshStore, (int)CpUI_RefreshStore.m_eType, true );
			else
			    CpUI_RefreshStore.m_This.UpdateUI();
		}
	}
	public static void Cmd_ToBattle( )
	{
		UIMgr.Show( eUI.Battle, 0, true );
	}
	/// <summary>
	/// Acts as the back command. The checks run from the top overlay down, and each one closes a
	/// single layer and returns, so one press closes only one overlay. The order decides which
	/// overlay wins when several are open at once.
	/// </summary>
	public static void Cmd_Return( )
	{
		if( Statistics.IsShow( ) == true ) 
		{
			Statistics.Show( false );
			return;
		}
		if( CpUI_Reward.IsPlay( ) ) 
		{
			// Pressing back while the reward screen is playing opens the exit popup. It does not
			// close the reward.
			InGameSP.showExitPopup( );
			return;
		}
		if( CpUI_Reward_Quest.IsPlay( ) ) 
		{
			RewardSys.End( );
			return;
		}
		if( CpUI_Exchange_Essence.IsShow( ) )
		{
			CpUI_Exchange_Essence.Show( false, 0 ); 
			return;
		}
		if( CpUI_Store_Reward.m_This != null ) 
		{
			// While the store reward window exists, back skips the store result animation instead
			// of navigating.
			Store.ProcSkipStoreResult( );
			return;
		}
        if( CpUI_Reward_ExtractUnit.m_This != null )
        {
            CpUI_Reward_ExtractUnit.Show( false );
            return;
        }
		if( GiftMsgBox.m_This != null ) 
		{
			GiftMsgBox.Show( false );
			return;
		}
		if( MsgBox.bShow ) 
		{
			MsgBox.Close( false );
			return;
		}
		if( CpUI_Select_Option.IsShow( ) )
		{
			CpUI_Select_Option.Show( false, null );
			return;
		}
		if( CpUI_Store_Gacha.IsShow( ) )			
		{			
			CpUI_Store_Gacha.Show( false, 4 );			
			return;		
		}
		if( CpUI_Reward_QuickBattle.m_This != null )
		{
			Cmd_AM_CloseQuickBattleReward( );
			return;
		}
		if( CpUI_WorldMap.m_This != null && CpUI_WorldMap.m_This.m_goStageInfo.activeSelf == true )
		{
			CpUI_WorldMap.m_This.m_goStageInfo.SetActive( false );
			return;
		}
		// For the unit upgrade screen, back only closes the result view. If no result is shown,
		// the chain goes on to the next check.
		if( CpUI_UnitUpgrade.IsShow( ) )
		{
			if( CpUI_UnitUpgrade.IsResult( ) )
			{
				CpUI_UnitUpgrade.ShowResult( false );
				return;
			}
		}
		if( CpUI_BattleArena_Efx.IsShow( ) )
		{
			CpGarbageEfx.Destroy(CpGarbageEfx.eType.BattleArena);
		    return;
		}
		if( CpUI_Option.m_This != null && CpUI_Option.m_This.m_goLanguage.activeSelf == true )
		{
			CpUI_Option.ShowLanguageList( false );
			return;
		}
		if( CpUI_Package.IsShow( ) )
		{
			CpUI_Package.Show( false );
			return;
		}
		if( CpUI_Reset_Item_Option.m_This != null )
		{
			CpUI_Reset_Item_Option.show(false);
			return;
		}
		if( CpUI_HelpMsgBox.m_This != null )
		{
			Cmd_HelpClose();
			return;
		}
		if( CpUI_Guild_War_Log.IsShow( ) )
		{
			CpUI_Guild_War_Log.Show( false );
			return;
		}
		// Once no overlay is left to close, back is blocked during battle messages or exploration.
		// This keeps the UI stack from being popped mid-battle.
		if( BattleMsg.IsPlay == true )
			return;

		if( Stage.m_bExplore == true )
			return;

		// These flags are reset before UIMgr.Return so the screen being left does not carry
		// upgrade, friend-refresh or package standby state into the previous screen.
		UnitUpgrade.m_bUpgrade = false;
		CpUI_Friend.m_bProventRefresh = false;
	    Package.m_bStandby = false;
		CenterMsg.Close( );
		UIMgr.Return( );
		// After navigating back, the next step of a tutorial chain may start. Equip_Item_10 starts
		// only when Equip_Item_0 through Equip_Item_9 are all done. Because of the else-if, the
		// upgrade chain is considered only after Equip_Item_10 itself is done.
		if( Tutorial.CheckTutorial( eTutorial_0.Equip_Item_10 ) == false ) 
		{
			if( Tutorial.CheckTutorial( eTutorial_0.Equip_Item_0 ) && 
				Tutorial.CheckTutorial( eTutorial_0.Equip_Item_1 ) && 
				Tutorial.CheckTutorial( eTutorial_0.Equip_Item_2 ) && 
				Tutorial.CheckTutorial( eTutorial_0.Equip_Item_3 ) && 
				Tutorial.CheckTutorial( eTutorial_0.Equip_Item_4 ) && 
				Tutorial.CheckTutorial( eTutorial_0.Equip_Item_5 ) && 
				Tutorial.CheckTutorial( eTutorial_0.Equip_Item_6 ) && 
				Tutorial.CheckTutorial( eTutorial_0.Equip_Item_7 ) && 
				Tutorial.CheckTutorial( eTutorial_0.Equip_Item_8 ) && 
				Tutorial.CheckTutorial( eTutorial_0.Equip_Item_9 ) )
			{
				Tutorial.StartTutorial( eTutorial_0.Equip_Item_10 );
			}
		}
		else if( Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_7 ) == false )
		{
			if( Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_0 ) &&
				Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_1 ) &&
				Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_2 ) &&
				Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_3 ) &&
				Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_4 ) &&
				Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_5 ) &&
				Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_6 ) )
			{
				Tutorial.StartTutorial( eTutorial_0.Upgrade_Unit_7 );
			}
		}
		else if( Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_8 ) == false )
		{
			if( Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_0 ) &&
				Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_1 ) &&
				Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_2 ) &&
				Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_3 ) &&
				Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_4 ) &&
				Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_5 ) &&
				Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_6 ) &&
				Tutorial.CheckTutorial( eTutorial_0.Upgrade_Unit_7 ) )
			{
				Tutorial.StartTutorial( eTutorial_0.Upgrade_Unit_8 );
			}
		}
	}
	/// <summary>
	/// Closes any message box and quest text, then shows the connecting overlay. It reconnects both
	/// lines, each with its own callback.
	/// </summary>
	public static void Cmd_ReStart( )
	{
		MsgBox.Close( false );
		CpUI_QuestMent.Close( );

		Connecting.Show( true, 10f );
		Publisher.m_bConvertAccount = false;
		Connecting.Show( true, 10f );
		// The game line uses the game server's wPort. The chat line uses the chat server entry's
		// wChatPort, not wPort.
		Net.Connect( LINE.GAME, Net.m_GameServer.szDomainName, Net.m_GameServer.szAddr, Net.m_GameServer.wPort, new Network.ConnectCallback( Net.GameLineCallback ) );
		Net.Connect( LINE.CHAT, Net.m_ChatServer.szDomainName, Net.m_ChatServer.szAddr, Net.m_ChatServer.wChatPort, new Network.ConnectCallback( Net.ConnectCallback ) );

	}
	public static void Cmd_ReStartPatch( )
	{
		Debug.Log( "####### [CMD] Cmd_ReStartPatch() #######" );
		// The patch OK button is hidden before the patch restarts, so it cannot be pressed again
		// while the restart is running.
		CpUI_Patch.m_This.m_goPatchOK.SetActive( false );

		PatchManager.Instance.ProcReStartPatch();
	}
	public static void Cmd_PatchStart()
	{
		Debug.Log( "####### [CMD] Cmd_PatchStart() #######" );
		// The download coroutine runs on the PatchManager instance, so it lives as long as that
		// object does, not this static command class.
		PatchManager.Instance.StartCoroutine(PatchManager.Instance.scDownloadPatch());
	}

	public static void Cmd_TUI_ToggleQuickMenu()
	{
		CpUI_TrayUserInfo.ToggleQuickMenu();
	}

	public static void Cmd_TUI_OpenPopupMenu()
	{
		CpUI_LobbyPopupMenu.OpenPopupMenu();
	}

	public static void Cmd_TUI_ClosePopupMenu()
	{
		CpUI_LobbyPopupMenu.ClosePopupMenu();
	}

	public static void Cmd_TUI_ToggleGoogleMenu()
	{
		CpDebug.Log("Google Toggle Click");
		// Does nothing on any platform other than Android.
		if (Application.platform == RuntimePlatform.Android)
		{
			// When already signed in, the Google menu toggles. When not signed in, only a sign-in
			// attempt is made, and the menu does not open even if it succeeds, so the player has
			// to press again.
			if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated() == true)
			{
				CpUI_TrayUserInfo.ToggleGoogleMenu();
			}
			else
			{
				// 로그인 안됬다면 명시적 로그인 시도
				GooglePlayGames.PlayGamesPlatform.Instance.Authenticate(
					(bool success) => {
						if (success == true)
						{
							CpDebug.Log("Toggle - Google login success");
						}
						else
						{
							CpDebug.Log("Toggle - Google login fail");
						}
					}
				);
			}
		}
	}

	public static void Cmd_AC_CloseAttendance( int nValue )
	{
		CpUI_Attendance.Show( false, nValue );
	}
	public static void Cmd_AC_OpenAttendance( int nValue )
	{
		CpUI_Attendance.Show( true, nValue );
	}
	public static void Cmd_BR_OpenBattleRecord( int nValue )
	{
		// Uses the same validate-then-content-clear gate as the other content entries, with the
		// HallOfHeroes stage type.
		if( Stage.StageValidate( eStageType.HallOfHeroes ) == false )
		{
			CSBox.Open( string.Empty );
			return;
		}

		if( Stage.CheckContentsClear( eStageType.HallOfHeroes ) == false )
		{
			string str = KW.Get("STR_MESSAGE_90");
			MsgBox.Open( eMsgBoxType.OneButton, str, "default" , 
				eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
			return;
		}

		BattleRecord.ProcOpenBattleRecord( nValue );
	}
	public static void Cmd_BR_ShowRecordInfo( int nValue, string strValue )
	{
		// Ignored during battle messages, exploration or a Battle stage state. Otherwise the
		// record info request is sent and the local record view is updated right away for the same
		// index.
		if( BattleMsg.IsPlay == true
			|| Stage.m_bExplore == true
			|| Stage.m_eState == Stage.eState.Battle )
			return;

		BattleRecord.SendShowBRInfoReq( nValue, strValue );
		BattleRecord.UpdateBattleRecordInfo( nValue);
	}

	public static void Cmd_BR_RefreshBattleRecord( )
	{
		CpUI_HallOfHeroes.Show( true );
	}

	public static void Cmd_BR_JoinBattle( int nValue )
	{
		// The room serial and stage index come from the record info that is currently selected.
		// They are stored in Party before the explorer info request, so that request uses the
		// recorded battle.
		Party.m_BattleRoomSerial = BattleRecord.m_BattleRecordInfo.m_BRData.RoomSerial;
		// 파티 전투에 입장하면 이상한 값이 들어오므로, 서버에 요청할 변수에 입력 해 줍니다.
		Party.m_nCurrentStageIndex = BattleRecord.m_BattleRecordInfo.m_BRData.wStageIdx;
		Party.SendExplorerInfoReq( 0 );
	}

	public static void Cmd_BR_Reward( int nValue )
	{
		BattleRecord.SendRewardReq( nValue );
	}
	public static void Cmd_BR_AdditionalReward( int nValue )//추가 획득자인지
	{
		BattleRecord.SendRewardReq(nValue, true);
	}

	public static void Cmd_BR_RewardAll( )
	{
		MsgBox.Open( eMsgBoxType.Dev, " 개발중", "[BUG]", 
			eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
	}

	public static void Cmd_BR_OpenSummonInfo( )
	{
		UIMgr.Show( eUI.BattleRecord, 2 );
	}

	public static void Cmd_BR_SummonHero( )
	{
		BattleRecord.SendSummonHeroReq( );
	}

	public static void Cmd_BR_ClickHero( int nValue )
	{
		BattleRecord.SelectHero( nValue );
	}

	public static void Cmd_BR_ShowResetSummonLevel( )
	{
		// A reset offer with the gem cost is shown only when the hero stone level is above 1. At
		// level 1 an informational one-button box is shown instead. Confirming the two-button box
		// runs the BR_ResetSummonLevel command.
		if( User.data.wHeroStoneLevel > 1 )
		{
			string strText = string.Format( KW.Get("STR_MSG_HOH10"), Def.HERO_SUMMON_RESET_LEVEL_COST );
			MsgBox.Open( eMsgBoxType.ConfirmItem_TwoBtn, strText, KW.Get("STR_MSG_HOH09"),
				eCmd.BR_ResetSummonLevel, eCmd.CloseMsgBox, "default", "default", "default", 
				Def.HERO_SUMMON_RESET_LEVEL_COST, -1, "IGem00000", eGrade.Normal );
		}
		else
		{
			MsgBox.Open( eMsgBoxType.OneButton, KW.Get("STR_MSG_HOH11"), "default" , 
				eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
		}
	}

	public static void Cmd_BR_ShowResetSummonCount( )
	{
		// The cost constant is formatted into the text and also passed to the box as the item
		// amount, next to the item code. Confirming runs BR_ResetSummonCount.
		string strText = string.Format( KW.Get("STR_MSG_HOH03"), Def.HERO_SUMMON_RESET_COUNT_COST );
		MsgBox.Open( eMsgBoxType.ConfirmItem_TwoBtn, strText, KW.Get("STR_MSG_HOH02"),
				eCmd.BR_ResetSummonCount, eCmd.CloseMsgBox, "default", "default", "default", 
				Def.HERO_SUMMON_RESET_COUNT_COST, -1, "IGem00000", eGrade.Normal );
	}

	public static void Cmd_BR_ShowResetSummonCooldown( )
	{
		string strText = string.Format( KW.Get("STR_MSG_HOH05"), Def.HERO_SUMMON_RESET_COOLTIME_COST );
		// The box text includes the cooldown cost, but unlike the other reset boxes no item amount
		// is passed (-1). Confirming runs BR_ResetSummonCooldown.
		MsgBox.Open( eMsgBoxType.TwoButtonWithImg, strText, KW.Get("STR_MSG_HOH04"),
			eCmd.BR_ResetSummonCooldown, eCmd.CloseMsgBox, "default", "default", "default", 
			-1, -1, "default", eGrade.CNT );
	}

	public static void Cmd_BR_ResetSummonCount( )
	{
		BattleRecord.SendResetSummonCountReq( );
	}

	public static void Cmd_BR_ResetSummonCooldown( )
	{
		BattleRecord.SendResetSummonCooldownReq( );
	}

	public static void Cmd_BR_ResetSummonLevel( )
	{
		BattleRecord.SendResetSummonLevelReq( );
	}

	public static void Cmd_BR_ReceiveReward( int nValue )
	{
		BattleRecord.SendReceiveSummonRewardReq(nValue);
	}

	public static void Cmd_BR_ShowSummonHeroReward(int nValue)
	{
		// A nonzero value closes the hero reward panel. Zero requests the reward data with
		// argument 0, and the refresh command below sends the same request with 1.
		if (nValue != 0)
		{
			CpUI_HallOfHeroes.ShowHeroReward(false, 0);
		}
		else
		{
			BattleRecord.SendShowSummonRewardReq(0);
		}
	}
	public static void Cmd_BR_RefreshSummonHeroReward()
	{
		BattleRecord.SendShowSummonRewardReq(1);
	}

	public static void Cmd_StartGame()
	{
		SceneMgr.ChangeScene( eScene.Lobby, eUI.Lobby, false, 0 );
	}
	
	public static void Cmd_OpenLanguage( )
	{
		CpUI_Patch.ShowLanguage( );
	}

	public static void Cmd_SelectLanguage( int nValue )
	{
		CpUI_Patch.SelectLanguage( nValue );
	}

	public static void Cmd_LI_CheckTerms( int nValue )
	{
		// Value 0 opens the normal login view and 1 opens the guest login view. Any other value
		// does nothing.
		switch( nValue )
		{
		case 0:
			Fenvirio.FenvirioSDK.Auth.showLoginView();
			break;
		case 1:
			Fenvirio.FenvirioSDK.Auth.showGuestLoginView();
			break;
		}
	}

	public static void Cmd_LI_OpenLogIn( int nValue )
	{
		// The "Install" key marks that a language has been picked. Without it, the language UI
		// opens and the current language is stored under that key, so the next call takes the
		// login branch.
		if( PlayerPrefs.HasKey( "Install" ) == false )
		{
			// If the key is still missing while the language UI is already showing, the player is
			// asked to select a language and no login happens.
			if( CpUI_Patch.m_UIState == CpUI_Patch.eUIState.Language )
			{
				MsgBox.Open( eMsgBoxType.OneButton, "Select Your Language", string.Empty, 
					eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
				
				return;
			}

			CpUI_Patch.Show( true, (int)CpUI_Patch.eUIState.Language );
			PlayerPrefs.SetInt( "Install", ( int )Main.m_eLanguage );
		}
		else
		{
			// On later launches, the patch UI is switched to state 10 and the login UI to Fenvirio
			// login. The login request is then sent under the connecting overlay.
			Connecting.Show( true, 20f );
			CpUI_Patch.Show( true, 10);
			LogIn.Show( true, LogIn.eUISubState.LogInFenvirio );
			LogIn.SendLogIn( );
			Connecting.Show( true, 10f );
		}
	}

	public static void Cmd_LI_TermsToLogIn( )
	{
		CpUI_Patch.Show( false, 0 );
	}

	public static void Cmd_LI_LogIn( )
	{
		// Either field is rejected when it has more than 13 characters and its character at index
		// 13 is not the zero character. Example: a 14-character ID is rejected, while a
		// 13-character ID passes this check.
		if( ( LogIn.m_This.m_LogInID.text.Length > 13 && LogIn.m_This.m_LogInID.text[13] != 0 )
			|| ( LogIn.m_This.m_LogInPW.text.Length > 13 && LogIn.m_This.m_LogInPW.text[13] != 0 ) )
		{
			MsgBox.Open( eMsgBoxType.OneButton, KW.Get("STR_MSG_NICKNAME_04"), "default", 
				eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
			return;
		}

		LogIn.SendLogIn( );
		Connecting.Show( true, 10f );
	}

	public static void Cmd_LI_RegistAccount( )
	{
		// Each check that fails clears the ID field, so the player has to type the account ID
		// again from scratch.
		if( LogIn.m_This.m_AccountID_Fenvirio.text.Length > 13 )
		{
			MsgBox.Open( eMsgBoxType.OneButton, KW.Get("STR_MSG_NICKNAME_04"), "default" , 
				eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
			LogIn.m_This.m_AccountID_Fenvirio.text = string.Empty;
			return;
		}

		if( LogIn.CheckID( LogIn.m_This.m_AccountID_Fenvirio.text ) == false )
		{
			MsgBox.Open( eMsgBoxType.OneButton, KW.Get("STR_MSG_NICKNAME_02"), "default" , 
				eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
			LogIn.m_This.m_AccountID_Fenvirio.text = string.Empty;
			return;
		}

		// Each slang table entry from index 1 up to nCount minus 1 is used as a case-insensitive
		// regular expression against the ID. Entry 0 is never tested.
		for( int i = 1; i < SlangTbl.nCount; i++ )
		{
			if( Regex.IsMatch( LogIn.m_This.m_AccountID_Fenvirio.text, SlangTbl.GetData( ( ushort )i ).strID, RegexOptions.IgnoreCase ) )
			{
				MsgBox.Open( eMsgBoxType.OneButton, KW.Get("STR_MSG_NICKNAME_02"), "default" , 
					eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
				LogIn.m_This.m_AccountID_Fenvirio.text = string.Empty;
				return;
			}
		}

		LogIn.ProcRegistAccount( );
		Connecting.Show( true, 10f );
	}

	public static void Cmd_LI_SelectKingdom( int nValue )
	{
	}

	public static void Cmd_GoogleStore()
	{
		// Opens the store page that matches the market id. For AppStore and any other id no page
		// opens, but the application still quits in every case.
		switch (FenvirioSDKAndroidManager.instance.MarketId)
		{
			case GameMarketId.GOOGLE_PLAY:
				Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_GOOGLE_PLAY_APP_ID");
				break;
			case GameMarketId.ONE_STORE:
				Application.OpenURL("http://tsto.re/YOUR_ONE_STORE_APP_ID");
				break;
			case GameMarketId.AppStore:
				break;
			default:
				break;
		}
		
		Application.Quit();
	}


	public static void Cmd_LI_GoogleLogin()
	{
		LogIn.m_This.RestartGoogleLogin();
	}

	public static void Cmd_LI_OpenChannel()
	{
		Channel.Show( true );
	}

	public static void Cmd_LI_CloseChannel()
	{
		Channel.Show( false );
	}

	public static void Cmd_LI_SelectMenu( int nValue )
	{
		Channel.SelectMenu( nValue );
	}

	public static void Cmd_LI_SelectChannel( int nValue )
	{
		Channel.SelectChannel( nValue );
	}

	public static void Cmd_EnterMission( int nValue, int nListNumber )
	{
		Stage.ProcEnterStage( nValue, nListNumber );
	}

	public static void Cmd_ED_OpenEndlessDungeonInfo( int nValue )
	{
		if( Stage.StageValidate( eStageType.EndlessDungeon ) == false )
		{
			CSBox.Open( string.Empty );
			return;
		}

		if( Stage.CheckContentsClear( eStageType.EndlessDungeon ) == false )
		{
			string str = KW.Get("STR_MESSAGE_80");
			MsgBox.Open( eMsgBoxType.OneButton, str, "default" , 
				eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
			return;
		}
		User.bAutoReplay = false;
		UIMgr.Show( eUI.EndlessDungeon, nValue, true );
	}

	public static void Cmd_ED_ReceiveReward( )
	{
		EndlessDungeon.SendReceiveEndlessDungeonRewardReq( );
	}

	public static void Cmd_ED_ShowSelectParty( )
	{
		UIMgr.Show( eUI.Battle, 5, true );
	}

	/// <summary>
	/// Closes the endless battle UI and then re-runs the endless dungeon entry at page 0. That
	/// repeats the validation gate before the info screen shows.
	/// </summary>
	public static void Cmd_ED_Leave( )
	{
		CpUI_BattleEndless.Show( false );
		Cmd_ED_OpenEndlessDungeonInfo( 0 );
	}

	public static void Cmd_ED_Giveup( )
	{
		EndlessDungeon.GiveUpEndlessDungeon( );
	}

	public static void Cmd_EnterRaid( string strArea )
	{
		Stage.EnterRaid( strArea );
	}

	public static void Cmd_UseRaidObject( int nValue )
	{
		Stage.ProcUseRaidObject( nValue );
	}

	public static void Cmd_OpenRaidInfo( int nValue )
	{
		// The raid info and raid select commands both use the Raid content-clear check. Only after
		// it passes does the requested UI open.
		if( Stage.CheckContentsClear( eStageType.Raid ) == false )
		{
			string str = KW.Get("STR_MESSAGE_91");
			MsgBox.Open( eMsgBoxType.OneButton, str, "default" , 
				eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
			return;
		}
		UIMgr.Show( eUI.BattleInfo, nValue, true );
	}

	public static void Cmd_ReceiveRaidReward( int nValue )
	{
		AreaMap.SendReceiveRaidRewardReq( );
	}

	public static void Cmd_RD_Select_Raid( )
	{
		if( Stage.CheckContentsClear( eStageType.Raid ) == false )
		{
			string str = KW.Get("STR_MESSAGE_91");
			MsgBox.Open( eMsgBoxType.OneButton, str, "default" , 
				eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
			return;
		}
		UIMgr.Show( eUI.SelectRaid, 0, true );
	}

	public static void Cmd_RD_OpenPartyRaid( )
	{
		BattleInfo.OpenPartyRaid( );
	}

	public static void Cmd_RD_SelectRTimeRaid_Stage( int nValue )
	{
		RealTimeRaid.SelectRTimeRaid_Stage( nValue );
	}

	public static void Cmd_RD_EnterWait( )
	{
		RealTimeRaid.SendEnterWait( );
	}

	public static void Cmd_RD_Invite_Win( int nValue )
	{
		// Zero opens the friend invite window, and any other value closes it.
		if( nValue == 0 )
			RaidWating.InviteFriend_Open( );
		else
			RaidWating.InviteFriend_Close( );
	}

	public static void Cmd_RD_ResetRealRaidCnt( )
	{
		RealTimeRaid.ResetRealRaidCntReq( );
	}

	public static void Cmd_RD_Invite_Win_Close( )
	{
		RaidWating.InviteFriend_Close( );
	}

	public static void Cmd_BattleArenaVisitUser( int nValue )
	{
		BattleArena.SendBattleArenaVisitUserReq( nValue );
	}

	public static void Cmd_BattleArenaVisitUser2( )
	{
		// Visits the current arena enemy by name. The overload above visits by an integer value
		// instead.
		BattleArena.SendBattleArenaVisitUserReq( BattleArena.m_Enemy.strName );
	}
	public static void Cmd_BattleArenaGradeUpReward( string strValue )
	{
		// The arena effect is destroyed first, whether or not a reward box follows.
		CpGarbageEfx.Destroy(CpGarbageEfx.eType.BattleArena);

		// All three rankings are converted to arena classes for comparison. If the previous best
		// class is greater than the new class, the first-reward box opens. Otherwise, if the old
		// class is greater than the stored arena class, the class-up box opens. Example: max 3 and
		// new 2 open the first-reward box. Max 2, new 2, old 3 and stored class 2 open the
		// class-up box. If neither holds, no box opens.
		byte byMaxClass = (byte)BattleArena.GetArenaClass( BattleArena.m_nOldMaxRanking );
		byte byNewClass = (byte)BattleArena.GetArenaClass( User.BattleArenaData.nRanking );
		byte byOldClass = (byte)BattleArena.GetArenaClass( User.BattleArenaData.nOldRanking );

		if( byMaxClass > byNewClass )
			MsgBox.Open( eMsgBoxType.BattleArenaFirstReward, strValue, "default" , 
				eCmd.Event_ProcTutorial, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
		else
		if( byOldClass > User.BattleArenaData.byArenaClass )
			MsgBox.Open( eMsgBoxType.BattleArenaCalssUpReward, strValue, "default" , 
				eCmd.Event_ProcTutorial, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
	}

	public static void Cmd_EnterBattleArena( int nValue )
	{
		// Entering a match sends the count update with code 2 and the selected enemy index. The
		// cooldown reset and remaining-count reset send the same request with codes 0 and 1, both
		// with -1 as the index.
		BattleArena.SendBattleArenaCountUpdateReq(2, BattleArena.m_nEIdx);
	}

	public static void Cmd_BA_OpenScore( int nValue )
	{
		// Zero hides the score panel, and any nonzero value shows it.
		CpUI_Area_Arena_ScoreUp.Show( nValue == 0 ? false : true );
	}

	public static void Cmd_BA_Receive( )
	{
		BattleArena.SendReceiveBattleArenaRewardReq( );
	}

	public static void Cmd_BA_IncreaseBattleArenaScore( )
	{
		// A request is sent only when the input field exists and has text. The text is parsed as
		// an integer. An empty or missing field shows a message instead.
		if( CpUI_Area_Arena_ScoreUp.Input != null && CpUI_Area_Arena_ScoreUp.Input.text.Length > 0 )
		BattleArena.SendIncreaseArenaScoreReq( int.Parse(CpUI_Area_Arena_ScoreUp.Input.text) );
		else
			MsgBox.Open( eMsgBoxType.OneButton, " [Test] 올바르지않은 정보", "default", 
				eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT );
	}

	public static void Cmd_BA_IncreaseBattleArenaScoreMacro( int nValue )
	{
		// Macro buttons write nValue into the score input, and only when the input exists. Nothing
		// is sent until Cmd_BA_IncreaseBattleArenaScore runs.
		if( CpUI_Area_Arena_ScoreUp.Input != null )
			CpUI_Area_Arena_ScoreUp.SetScore( nValue );
	}

	public static void Cmd_BattleArena_Init_Cooltime()
	{
		BattleArena.SendBattleArenaCountUpdateReq(0, -1);
	}

	public static void Cmd_BattleArena_Init_RemainCnt()
	{
		BattleArena.SendBattleArenaCountUpdateReq(1, -1);
	}

	public static void Cmd_BattleArena_Refresh_MatchList()
	{
		BattleArena.SendBattleArenaUserRankReq(1);
	}

	public static void Cmd_BattleArena_Show_Ranking()
	{
		CpDebug.Log("Show Ranking");
		BattleArena.SendBattleArenaRankListReq();
	}

	public static void Cmd_BattleArena_Show_Record()
	{
		CpDebug.Log("Show Record");
		BattleArena.SendBattleArenaRecordListReq();
	}
	
	public static void Cmd_BattleArena_Show_Season_Rank()
	{
		BattleArena.SendBattleArenaSeasonRankListReq();
	}

	public static void Cmd_BattleArena_Show_UserInfo(int nValue)
	{
		CpDebug.Log("Show UserInfo");
		BattleArena.SendUserInfoReq(nValue);
	}

	public static void Cmd_BattleArena_Close_Ranking()
	{
		CpUI_BattleArena_Rank.Show( false, CpUI_BattleArena_Rank.eUIState.Rank);
	}

	public static void Cmd_BA_Close_Record()
	{
		CpUI_BattleArena_Record.Show(false);
	}

	public static void Cmd_BattleArena_Close_UserInfo()
	{
		// Closing the arena user info passes the RANK type and -1, the same -1 the player info
		// view uses as its index.
		CpUI_BattleArena_UserInfo.Show(false, CpUI_BattleArena_UserInfo.eInfoType.RANK, -1 );
	}

	public static void Cmd_BA_Move_UserProfile()
	{
		UIMgr.Show( eUI.UserProfile, 2, true );
	}

	public static void Cmd_BA_Show_EnemyInfo( int nValue )
	{
		// Enemy info uses nValue as the index. Player info below passes -1 because it shows the
		// player's own data.
		CpUI_BattleArena_UserInfo.Show( true, CpUI_BattleArena_UserInfo.eInfoType.ENEMY, nValue );
	}

	public static void Cmd_BA_Show_PlayerInfo()
	{
		CpUI_BattleArena_UserInfo.Show(true, CpUI_BattleArena_UserInfo.eInfoType.PLAYER, -1);
	}
	
}
