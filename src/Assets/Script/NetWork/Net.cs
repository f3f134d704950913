/*
 * Static hub for every server connection the client keeps. Init builds one Network per LINE value
 * and fills each line's handler table through RegistHandler, and Update drives all lines. Outgoing
 * packets go through Send. Incoming packets reach the Net_* handlers, which unpack bytes with
 * NetUtil.PACKET and pass the results to game systems such as User, Guild, Store or RealTimeRaid.
 * Login runs in a fixed order: the login reply, the server list, game and chat connects, then a
 * chain of info requests that ends in Net_NoteInfo entering the lobby. Server records, timing
 * fields and user state are shared static data.
 */
using UnityEngine;
using NETWORK.Protocol;
using NETWORK.Util;

namespace NETWORK
{
	// 전체 관리 하는 클래스
	class Net
	{
		/// <summary>
		/// Last line the connection callbacks switched to. Init and a login-line connect set it to
		/// LOGIN, and a game-line connect sets it to GAME. Only this class writes it.
		/// </summary>
		static LINE			m_eState;					// 네트워크 상태
		
		// 연결된 소켓
		public static Network[]		m_Net;										// 라인
		/// <summary>
		/// Chosen by Net_ServerInfoNotice from User.ServerInfo by matching wIndex against the
		/// indexes stored by Net_Login. Until then it holds default data, whose wIndex of 0 is what
		/// the checks after selection log as an error.
		/// </summary>
		public static Protocol.SERVER_DATA m_GameServer = new Protocol.SERVER_DATA();
		/// <summary>
		/// Chat server record. Every chat connect in this class uses its wChatPort, not wPort.
		/// </summary>
		public static Protocol.SERVER_DATA m_ChatServer = new Protocol.SERVER_DATA();
		/// <summary>
		/// Filled by the same wIndex match, against User.wBattleServerIdx.
		/// </summary>
		public static Protocol.SERVER_DATA m_BattleServer = new Protocol.SERVER_DATA();
		/// <summary>
		/// Seconds from Time.realtimeSinceStartup. start_time is stamped when the user-info reply
		/// arrives and end_time when Net_NoteInfo finishes, so their difference measures the whole
		/// login data download.
		/// </summary>
		public static float start_time = 0.0f;
		public static float end_time = 0.0f;

		/// <summary>
		/// Allocates LINE.CNT Network objects, gives each its slot index, then registers all
		/// handlers. The state is reset to LOGIN on every call.
		/// </summary>
		public static void Init()
		{
			m_eState	= LINE.LOGIN;
			// Line Count 만큼 생성
			m_Net		= new Network[(int)LINE.CNT];

			for( int i=0; i<(int)LINE.CNT; ++i )
			{
				m_Net[i]			= new Network();
				// The slot index stored on the line matches the position used to look it up in
				// m_Net.
				m_Net[i].nLine	= i;
			}
			
			// Call back 함수 등록~
			RegistHandler();
		}
		
		
		
		/// <summary>
		/// Walks every slot. Only a line whose state is CONNECT is disconnected and then released.
		/// Null slots and lines in any other state are left untouched.
		/// </summary>
		public static void Release()
		{
			// 모든 Socket 을 해제시킴
			for( int i=0; i<(int)LINE.CNT; ++i )
			{
				if ( m_Net[i] == null )
					continue;
				
				// Connetion 중인데
				if ( m_Net[i].m_eConnectState == CONNECT_STATE.CONNECT )
				{
					// Disconnect runs before Release on the same line.
					m_Net[i].Disconnect();
					m_Net[i].Release();
				}
			}
		}

		/// <summary>
		/// Stores fn in the chosen line's netHandler table at [message type, message id]. A later
		/// call with the same line, type and id replaces the earlier callback. It returns false
		/// without storing anything when the bounds test rejects the arguments, and true otherwise.
		/// RegistHandler ignores the result.
		/// </summary>
		public static bool AddHandler( LINE l, MSGT mtype,  byte msg, Network.Callback fn )
		{
			if ( (byte)l > (byte)LINE.CNT || (int)mtype > 22 || msg > 256 )
				return false;
			
			// The line index selects the Network, and the type and id are the two indexes of that
			// line's table. The same id under another line or type is a separate entry.
			m_Net[(int)l].netHandler[(int)mtype, msg]	= fn;
			
			return true;
		}

		/// <summary>
		/// Selects the line by (int)l and starts a connect. fn is the callback that later reports
		/// the outcome; ConnectCallback and GameLineCallback are the two used in this class.
		/// Net_ServerInfoNotice treats a false return as a failed attempt and disconnects the line
		/// at once.
		/// </summary>
		public static bool Connect( LINE l, string strDomain, string strAddr, int nPort, Network.ConnectCallback fn )
		{
			return m_Net[(int)l].Connect(strDomain, strAddr, nPort, fn, false);
		}
		
		
		/// <summary>
		/// Used to drop the login line once its work is done, to drop lines on server close
		/// notices, and after failed connects.
		/// </summary>
		public static void	Disconnect( LINE l ) 
		{ 
			m_Net[(int)l].Disconnect(); 
		}
		
		/// <summary>
		/// msg is narrowed to a byte, the same width as the message-id index of the handler tables.
		/// data is a packet object built with its (true) constructor and filled in before the call.
		/// The result of the line's Send is returned unchanged.
		/// </summary>
		public static bool Send( LINE l, MSGT mtype, int msg, object data  )
		{
			return m_Net[(int)l].Send(mtype, (byte)msg, data);
		}
		
		/// <summary>
		/// Calls Network.Update on every line once per call. Slots that are still null are skipped,
		/// so a partly built array does not stop the loop.
		/// </summary>
		public static void Update()
		{
			// 서비스 라인 체크
			for ( int i=0; i<(int)LINE.CNT; ++i )
			{
				if ( m_Net[i] == null )
					continue;
				
				m_Net[i].Update();
			}
		}

		/// <summary>
		/// Shared connect callback for the login, chat and battle lines; nLine says which one
		/// reported. On success, chat sends its channel-connect request and battle sends the
		/// dungeon enter-wait request. On failure the line retries while its retry count is below
		/// 3. After that, login and chat are disconnected and logged, and a battle failure past the
		/// limit gets no action. bAuto is not read here.
		/// </summary>
		public static void ConnectCallback( bool bConnect, int nLine, bool bAuto )
		{

			if ( bConnect )
			{
				switch ((LINE)nLine )
				{
				case LINE.LOGIN:
					CpDebug.Log( "LoginServer Connected");
					// A login connect only records the state. The actual login request is not sent
					// from this callback.
					m_eState		= LINE.LOGIN;	
					break;
				case LINE.CHAT:
					// Chat's first packet after connecting. Net_Chat_ConnectRes handles its reply.
					CHAT_CONNECT_REQ_C_TO_S send = new CHAT_CONNECT_REQ_C_TO_S(true);
					
					Send(LINE.CHAT, MSGT.CHATTING, Protocol.CHAT_MSG.CHAT_CONNECT_REQ, (object)send); // 채팅채널 접속메시지 보냄.
					break;
				case LINE.BATTLE:
					INDUN_ENTER_WAIT_REQ_C_TO_S enterWait = new INDUN_ENTER_WAIT_REQ_C_TO_S(true);
					
					// The wait request carries the user id and the index of
					// RealTimeRaid.m_SeletedStage. That stage has to be set before the battle line
					// is connected, because it is read at connect time. Net_InDunEnterWaitRes
					// receives the answer.
					enterWait.nID_Fenvirio = User.data.nID_Fenvirio;
					enterWait.nStageIdx = RealTimeRaid.m_SeletedStage.wIdx;					
					
					Net.Send(LINE.BATTLE, MSGT.RAID, RAID_MSG.RAID_INDUN_ENTER_WAIT_REQ, enterWait);
					break;
				}
			}
			else
			{
				// m_nRetryConnect is read here but is changed inside the line. With a limit of 3,
				// counts 0, 1 and 2 retry, and a count of 3 or more falls through to the
				// disconnect branch.
				if ( m_Net[nLine].m_nRetryConnect < 3 )
					m_Net[nLine].RetryConnect();
				else
				{
					switch( (LINE)nLine )
					{
					case LINE.LOGIN:
						Disconnect(LINE.LOGIN);
						CpDebug.Log( "LoginServer Connect fail");
						break;						
					case LINE.CHAT:
						Disconnect(LINE.CHAT);
						CpDebug.Log( "ChattingServer Connect fail");
						break;
					}
				}
			}
		}
		/// <summary>
		/// Connect callback for the game line. On success the state becomes GAME and one of two
		/// paths runs. An automatic reconnect (bAuto true) sends RECONNECT_REQ. A fresh connect
		/// starts the user-info download, unless one is already waiting or finished. Both paths
		/// then connect chat using the stored chat server record. On failure the line only retries
		/// while its count is below 3.
		/// </summary>
		public static void GameLineCallback( bool bConnect, int nLine, bool bAuto )
		{
			CpDebug.Log( "NetwoorkMgr::GameLineCallback() - "+bConnect.ToString());
			CpDebug.Log( "GameServer bAuto - "+bAuto.ToString());
			
			if ( bConnect )
			{
				m_eState		= LINE.GAME;
				
				if ( bAuto == true )
				{
					// The party network flag is cleared before reconnecting. Net_CloseSocketNotice
					// clears the same flag when the server drops the session.
					Party.m_bNetworkFlag = false;
					
					RECONNECT_REQ_C_TO_S Back = new RECONNECT_REQ_C_TO_S(true);
					
					// Session key and name are the ones Net_Login copied into User.data.
					Back.c.nSessionKey	= User.data.nSessionKey;
					Back.c.szName		= User.data.chName;
					CpDebug.Log( "Reconnect try");
					Send( LINE.GAME, MSGT.USER, Protocol.USER_MSG.RECONNECT_REQ, Back);
					
					//채팅채널 접속시도
					Connect( LINE.CHAT
						, Net.m_ChatServer.szDomainName
						, Net.m_ChatServer.szAddr 
						, (int)Net.m_ChatServer.wChatPort 
						, ConnectCallback
						);
				}
				else if( User.m_NetState != eNetState.WaitUserInfo && User.m_NetState != eNetState.UserInfoRecvComplete )  //유저데이터 송수신중이 아니며
				{
					// Reached only when m_NetState is neither WaitUserInfo nor
					// UserInfoRecvComplete. A repeated connect during or after the download
					// therefore sends nothing and does not connect chat from here.
					CpDebug.Log( "GameServer Connect success");
					User.ReConnect();
					USERINFO_REQ_C_TO_S Back = new USERINFO_REQ_C_TO_S(true);

					// byMarket is the market id from the SDK manager, cast to int and then to
					// byte.
					Back.byMarket = (byte)(int)FenvirioSDKAndroidManager.instance.MarketId;
					Send( LINE.GAME, MSGT.USER, Protocol.USER_MSG.USERINFO_REQ, Back);
					User.m_byLogin			= 1;	// 무조건 이어서...
					// WaitUserInfo is what blocks this branch on a later connect. Net_NoteInfo
					// moves the state to UserInfoRecvComplete when the download ends, which also
					// keeps this branch closed.
					User.m_NetState = eNetState.WaitUserInfo;
					
					//채팅채널 접속시도
					Connect( LINE.CHAT
						, Net.m_ChatServer.szDomainName
						, Net.m_ChatServer.szAddr 
						, (int)Net.m_ChatServer.wChatPort 
						, ConnectCallback
						);
				}
		}
			else
			{
				// Unlike ConnectCallback, nothing is disconnected or logged once the retries run
				// out.
				if ( m_Net[nLine].m_nRetryConnect < 3 )
					m_Net[nLine].RetryConnect();
			}
		}

		/// <summary>
		/// Fills every line's handler table with the Net_* methods, one entry per line, message
		/// type and response id. The same id can map to different handlers on different lines, as
		/// CLOSE_SOCKET_NOTICE does on the game and battle lines. Some BATTLE- and RAID-typed
		/// replies are registered on the game line and others on the battle line, so a reply is
		/// handled only on the line it is registered for. A new response needs an entry here plus a
		/// bool handler taking byte[].
		/// </summary>
		public static void RegistHandler()
		{
			// These local constants only shorten the calls below. They add no behaviour.
			const LINE L_LOGIN = LINE.LOGIN;
			const LINE L_GAME = LINE.GAME;
			const LINE L_CHAT = LINE.CHAT;
			const LINE L_BATTLE = LINE.BATTLE;
			
			const MSGT MSG_USER = MSGT.USER;
			const MSGT MSG_EXPLORE = MSGT.EXPLORE;
			const MSGT MSG_FRIEND = MSGT.FRIEND;
			const MSGT MSG_NOTE = MSGT.NOTE;
			const MSGT MSG_LOGIN = MSGT.LOGIN;
			const MSGT MSG_STORE = MSGT.STORE;
			const MSGT MSG_SYSTEM = MSGT.SYSTEM;
			const MSGT MSG_BATTLE = MSGT.BATTLE;
			const MSGT MSG_CHAT = MSGT.CHATTING;
			const MSGT MSG_GUILD = MSGT.GUILD;
			const MSGT MSG_CHARBOARD = MSGT.CHARBOARD;
			const MSGT MSG_QUEST = MSGT.QUEST;
			const MSGT MSG_GIFT = MSGT.GIFT;
			const MSGT MSG_WANTED = MSGT.WANTED;
			const MSGT MSG_BATTLEARENA = MSGT.BATTLEARENA;
			const MSGT MSG_RAID = MSGT.RAID;
			const MSGT MSG_KINGDOM_WAR = MSGT.KINGDOM_WAR;
			const MSGT MSG_ENDLESS_DUNGEON = MSGT.ENDLESS_DUNGEON;
			
			//접속
			AddHandler( L_LOGIN, MSG_LOGIN, LOGIN_MSG.LOGIN_RES, Net_Login );
			// Login-line replies: login, registration, kingdom selection, the server list and the
			// version check.
			AddHandler( L_LOGIN, MSG_LOGIN, LOGIN_MSG.REGIST_RES, Net_Register );
			AddHandler( L_LOGIN, MSG_LOGIN, LOGIN_MSG.SELECT_KINGDOM_RES, Net_SelectKingdom );
			AddHandler( L_LOGIN, MSG_LOGIN, LOGIN_MSG.SERVER_INFO_NOTICE, Net_ServerInfoNotice );
			AddHandler( L_LOGIN, MSG_LOGIN, LOGIN_MSG.GAME_VERSION_CHECK_RES, Net_GameVersionCheck );
			// The close notice is registered twice with different effects. On the game line it
			// resets the user and drops game and chat. On the battle line it only drops the battle
			// line.
			AddHandler( L_GAME, MSG_USER,  USER_MSG.CLOSE_SOCKET_NOTICE, Net_CloseSocketNotice );
			AddHandler( L_BATTLE, MSG_USER,  USER_MSG.CLOSE_SOCKET_NOTICE, Net_CloseBattleSocketNotice );

			//UserInfo
			AddHandler( L_GAME, MSG_USER, USER_MSG.USERINFO_RES, Net_UserInfo);
			// The info and inventory replies in this group form the login download chain. It
			// starts in Net_UserInfo, and each handler requests the next item in a fixed order.
			AddHandler( L_GAME, MSG_USER, USER_MSG.PARTYINFO_RES, Net_PartyInfo);
			AddHandler( L_GAME, MSG_USER, USER_MSG.UNITINVEN_RES, Net_UnitInven);
			AddHandler( L_GAME, MSG_USER, USER_MSG.PETINVEN_RES, Net_PetInven);
			AddHandler( L_GAME, MSG_USER, USER_MSG.ITEMINVEN_RES, Net_ItemInven);
			AddHandler( L_GAME, MSG_USER, USER_MSG.CARDINVEN_RES, Net_CardInven);
			AddHandler( L_GAME, MSG_USER, USER_MSG.ESSENCEINVEN_RES, Net_EssenceInven);
			AddHandler( L_GAME, MSG_USER, USER_MSG.PIECEINVEN_RES, Net_PieceInven);
			AddHandler( L_GAME, MSG_USER, USER_MSG.MEDALINVEN_RES, Net_MedalInven);
			AddHandler( L_GAME, MSG_USER, USER_MSG.SOULSCROLL_RES, Net_SoulScroll);
			AddHandler( L_GAME, MSG_USER, USER_MSG.SOULSTONEINVEN_RES, Net_SoulStoneInven);
			AddHandler( L_GAME, MSG_USER, USER_MSG.STAGEINFO_RES, Net_StageInfo);
			AddHandler( L_GAME, MSG_USER, USER_MSG.QUESTINFO_RES, Net_QuestInfo);
			AddHandler( L_GAME, MSG_USER, USER_MSG.FRIENDINFO_RES, Net_FriendInfo);
			AddHandler( L_GAME, MSG_USER, USER_MSG.GIFTINFO_RES, Net_GiftInfo);
			AddHandler( L_GAME, MSG_USER, USER_MSG.REFRESH_STORE_INFO_RES, Net_RefreshStoreInfo);
			AddHandler( L_GAME, MSG_USER, USER_MSG.PERIODGOODSINFO_RES, Net_PeriodGoodsInfo);
			AddHandler( L_GAME, MSG_USER, USER_MSG.OPTIONINFO_RES, Net_OptionInfo);
			AddHandler( L_GAME, MSG_USER, USER_MSG.NOTEINFO_RES, Net_NoteInfo);
			AddHandler( L_GAME, MSG_USER, USER_MSG.BATTLE_ROOM_TICKET_INFO_RES, Net_BattleRoomTicket);
			AddHandler( L_GAME, MSG_USER, USER_MSG.BATTLE_ROOM_RES, Net_BattleRoomInfo);

			AddHandler( L_GAME, MSG_USER, USER_MSG.GUILD_INFO_RES, Net_GuildInfo);

			// AP, SP and GP update replies are passed straight to User.
			AddHandler( L_GAME, MSG_USER, USER_MSG.AP_UPDATE_RES, Net_ApUpdate);
			AddHandler( L_GAME, MSG_USER, USER_MSG.SP_UPDATE_RES, Net_SpUpdate);
			AddHandler( L_GAME, MSG_USER, USER_MSG.GP_UPDATE_RES, Net_GpUpdate);
			
			// Unit operations. Most of these go to the screen class that owns the operation,
			// rather than to User.
			AddHandler( L_GAME, MSG_USER, USER_MSG.ADD_UNIT_RES, Net_AddUnit);
			AddHandler( L_GAME, MSG_USER, USER_MSG.EDIT_PARTY_RES, Net_EditParty);
			AddHandler( L_GAME, MSG_USER, USER_MSG.SELL_UNIT_RES, Net_SellUnit);
			AddHandler( L_GAME, MSG_USER, USER_MSG.EXTRACT_UNIT_RES, Net_ExtractUnit);
			AddHandler( L_GAME, MSG_USER, USER_MSG.UPGRADE_UNIT_RES, Net_UpgradeUnit);
			AddHandler( L_GAME, MSG_USER, USER_MSG.EVOLUTION_UNIT_RES, Net_EvolutionUnit);
			AddHandler( L_GAME, MSG_USER, USER_MSG.SUCCESSION_UNIT_RES, Net_SuccessionUnit);
			AddHandler( L_GAME, MSG_USER, USER_MSG.TRANSCENDENCE_UNIT_RES, Net_TranscendenceUnit);
			AddHandler( L_GAME, MSG_USER, USER_MSG.UNIT_ENCHANT_RES, Net_UnitEnchant);
			AddHandler( L_GAME, MSG_USER, USER_MSG.UNIT_SKILL_LV_UP_RES, Net_UnitSkillLvUp);

			AddHandler( L_GAME, MSG_USER, USER_MSG.ADD_ITEM_RES, Net_AddItem );
			AddHandler( L_GAME, MSG_USER, USER_MSG.SELL_ITEM_RES, Net_SellItem );
			AddHandler( L_GAME, MSG_USER, USER_MSG.DISMANTLE_ITEM_RES, Net_DismantleItem );
			AddHandler( L_GAME, MSG_USER, USER_MSG.EQUIP_ITEM_RES, Net_EquipItem );
			AddHandler( L_GAME, MSG_USER, USER_MSG.UNEQUIP_ITEM_RES, Net_UnequipItem );
			AddHandler( L_GAME, MSG_USER, USER_MSG.EQUIP_SOUL_STONE_RES, Net_EquipSoulStone );
			AddHandler( L_GAME, MSG_USER, USER_MSG.UNEQUIP_SOUL_STONE_RES, Net_UnequipSoulStone );
			AddHandler( L_GAME, MSG_USER, USER_MSG.ITEM_MAKE_RES, Net_ItemMake );
			AddHandler( L_GAME, MSG_USER, USER_MSG.ITEM_UPGRADE_RES, Net_ItemUpgrade );
			AddHandler( L_GAME, MSG_USER, USER_MSG.ITEM_DISMANTLE_RES, Net_ItemDismantle );
			AddHandler( L_GAME, MSG_USER, USER_MSG.ITEM_USE_RANDOMBOX_RES, Net_ItemUseRandomBox );
			AddHandler( L_GAME, MSG_USER, USER_MSG.ITEM_USE_VIPEXP_RES, Net_ItemUseVipExp );

			AddHandler( L_GAME, MSG_USER, USER_MSG.EQUIP_CARD_RES, Net_EquipCard );
			AddHandler( L_GAME, MSG_USER, USER_MSG.UNEQUIP_CARD_RES, Net_UnequipCard );
			AddHandler( L_GAME, MSG_USER, USER_MSG.ADD_CARD_RES, Net_AddCard );
			AddHandler( L_GAME, MSG_USER, USER_MSG.SELL_CARD_RES, Net_SellCard );
			AddHandler( L_GAME, MSG_USER, USER_MSG.CARD_MIX_RES, Net_CardMix );
			AddHandler( L_GAME, MSG_USER, USER_MSG.SOUL_STONE_MIX_RES, Net_SoulStoneMix );

			AddHandler( L_GAME, MSG_USER, USER_MSG.ADD_ESSENCE_RES, Net_AddEssence );
			AddHandler( L_GAME, MSG_USER, USER_MSG.ADD_PIECE_RES, Net_AddPiece );
			AddHandler( L_GAME, MSG_USER, USER_MSG.ADD_MEDAL_RES, Net_AddMedal );
			AddHandler( L_GAME, MSG_USER, USER_MSG.ADD_SOUL_STONE_RES, Net_AddSoulStone );
			AddHandler( L_GAME, MSG_USER, USER_MSG.ADD_STAGE_RES, Net_AddStage );
			
			AddHandler( L_GAME, MSG_USER, USER_MSG.USER_DATA_UPDATE_RES, Net_UserDataUpdate );
			AddHandler( L_GAME, MSG_USER, USER_MSG.USER_HERO_SUMMON_UPDATE_RES, Net_UserHeroSummonUpdate );
			AddHandler( L_GAME, MSG_USER, USER_MSG.UPDATE_COMMENT_RES, Net_UserUpdateComment );
			AddHandler( L_GAME, MSG_USER, USER_MSG.TUTORIAL_RES, Net_UserUpdateTutorial );
			AddHandler( L_GAME, MSG_USER, USER_MSG.TUTORIAL_IGNORE_QUATER_RES, Net_UserUpdateTutorial_IgnoreQuater );
			AddHandler( L_GAME, MSG_USER, USER_MSG.VISIT_USER_RES, Net_VisitUserRes );
			AddHandler( L_GAME, MSG_USER, USER_MSG.USER_QUADRUPLE_RES, Net_QuadRupleUpdate );
			AddHandler( L_GAME, MSG_USER, USER_MSG.USER_UPDATE_CLASS_UP_RES, Net_UserArenaClassUpdate );
			AddHandler( L_GAME, MSG_USER, USER_MSG.REGISTRATION_ID_RES, Net_RegistrationIdRes );
			AddHandler( L_GAME, MSG_USER, USER_MSG.ACCOUNT_CHANGE_RES, Net_AccountChangeRes );
			AddHandler( L_GAME, MSG_USER, USER_MSG.USER_EVENTALRAM_RES, Net_OptionAlramUpdate );
			AddHandler( L_GAME, MSG_USER, USER_MSG.ADD_ITEMSLOT_RES, Net_AddItemSlot);
			AddHandler( L_GAME, MSG_USER, USER_MSG.ADD_UNITSLOT_RES, Net_AddUnitSlot);
			AddHandler( L_GAME, MSG_USER, USER_MSG.ADD_PETSLOT_RES, Net_AddPetSlot);			
			AddHandler( L_GAME, MSG_USER, USER_MSG.ADD_CARDSLOT_RES, Net_AddCardSlot);
			AddHandler( L_GAME, MSG_USER, USER_MSG.ADD_SOUL_STONE_SLOT_RES, Net_AddSoulStoneSlot);
			AddHandler( L_GAME, MSG_USER, USER_MSG.ADD_ITEM_CARDSLOT_RES, Net_AddItemCardSlot);			
			AddHandler( L_GAME, MSG_USER, USER_MSG.USE_AP_POTION_RES, Net_UseApPotion );
			AddHandler( L_GAME, MSG_USER, USER_MSG.USE_SP_POTION_RES, Net_UseSpPotion );
			AddHandler( L_GAME, MSG_USER, USER_MSG.BUY_GP_RES, Net_BuyGp );
			AddHandler( L_GAME, MSG_USER, USER_MSG.GOLDTREE_TAKE_RES, Net_GoldTreeTakeRes );
			AddHandler( L_GAME, MSG_USER, USER_MSG.SERVER_TIME_RES, Net_ServerTimeRes );
			AddHandler( L_GAME, MSG_USER, USER_MSG.LABYRINTH_DUNGEON_DATA_RES, Net_RabyrinthDungeonData );
			AddHandler( L_GAME, MSG_USER, USER_MSG.ITEM_RESET_OPTION_RES, Net_ItemResetOption );

			AddHandler( L_GAME, MSG_USER, USER_MSG.BUY_UNIT_CAN_RES, Net_CanBuyUnit );
			AddHandler( L_GAME, MSG_USER, USER_MSG.BUY_UNIT_RES, Net_BuyUnit );

			AddHandler( L_GAME, MSG_USER, USER_MSG.GOOGLEPLAY_DATA_RES, Net_GooglePlayDataRes );
			AddHandler( L_GAME, MSG_USER, USER_MSG.GOOGLEPLAY_QUEST_DATA_RES, Net_GooglePlayQuestDataRes );
			AddHandler( L_GAME, MSG_USER, USER_MSG.LEADER_UNIT_UPDATE_RES, Net_LeaderUnitUpdateRes );
			AddHandler( L_GAME, MSG_USER, USER_MSG.CONNECTREWARD_TAKE_RES, Net_ConnectRewardTakeRes );
			AddHandler( L_GAME, MSG_USER, USER_MSG.EXCHANGE_ESSENCE_RES, Net_ExchangeEssenceRes );
			AddHandler( L_GAME, MSG_USER, USER_MSG.MAKE_PIECE_RES, Net_MakePieceRes );
			AddHandler( L_GAME, MSG_USER, USER_MSG.MEDAL_UPGRADE_RES, Net_MedalUpgradeRes );
			AddHandler( L_GAME, MSG_USER, USER_MSG.VIP_UPDATE_RES, Net_VipUpdateRes );
			AddHandler( L_GAME, MSG_USER, USER_MSG.VIP_REWARD_RES, Net_VipRewardRes );

			//Explore

			AddHandler( L_GAME, MSG_EXPLORE, EXPLORE_MSG.ENTER_STAGE_RES, Net_EnterStageRes );
			// Explore replies arrive on the game line and are all forwarded to Stage.
			AddHandler( L_GAME, MSG_EXPLORE, EXPLORE_MSG.EXPLORE_EVENT_RES, Net_ExploreEventRes );
			AddHandler( L_GAME, MSG_EXPLORE, EXPLORE_MSG.LEAVE_STAGE_RES, Net_LeaveStageRes );
			AddHandler( L_GAME, MSG_EXPLORE, EXPLORE_MSG.STAGE_LV_MAX_REWARD_RES, Net_StageLvMaxRewardRes );
			AddHandler( L_GAME, MSG_EXPLORE, EXPLORE_MSG.RETRY_ENDLESS_DUNGEON_RES, Net_RetryEndlessDungeonRes );
			AddHandler( L_GAME, MSG_EXPLORE, EXPLORE_MSG.ENTER_NEXT_FLOOR_RES, Net_EnterNextFloorRes );
			AddHandler( L_GAME, MSG_EXPLORE, EXPLORE_MSG.RETRY_RAID_RES, Net_RetryRaidRes );
			AddHandler( L_GAME, MSG_EXPLORE, EXPLORE_MSG.CONTINUE_STAGE_RES, Net_ContinueStageRes );
			
			
			//Battle
			AddHandler( L_BATTLE, MSG_BATTLE, BATTLE_MSG.ACT_MOVE_RES, Net_ActMoveToPosRes );
			// Real-time combat actions are registered on the battle line and go to RealTimeRaid,
			// or to Stage for buffs.
			AddHandler( L_BATTLE, MSG_BATTLE, BATTLE_MSG.ACT_ACTION_RES, Net_ActActionRes );	
			AddHandler( L_BATTLE, MSG_BATTLE, BATTLE_MSG.ACT_FIRE_BULLET_RES, Net_ActFireBulletRes );
			AddHandler( L_BATTLE, MSG_BATTLE, BATTLE_MSG.ACT_ATTACK_HIT_RES, Net_ActAttackRes );
			AddHandler( L_BATTLE, MSG_BATTLE, BATTLE_MSG.ACT_SKILL_HIT_RES, Net_ActSkillRes );
			AddHandler( L_BATTLE, MSG_BATTLE, BATTLE_MSG.ACT_SKILL_HIT_LIST_RES, Net_ActSkillListRes );
			AddHandler( L_BATTLE, MSG_BATTLE, BATTLE_MSG.ACT_BUFF_ADD_RES, Net_ActBuffAddRes );
			AddHandler( L_BATTLE, MSG_BATTLE, BATTLE_MSG.ACT_BUFF_REMOVE_RES, Net_ActBuffRemoveRes );
			// The boss takeoff and battle reward replies use the BATTLE type but are received on
			// the game line.
			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.ACT_BOSS_TAKEOFF_RES, Net_ActBossTakeoffRes );

			// The battle-room, record and summon replies are game-line BATTLE messages, and all of
			// them are handled by BattleRecord.
			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.BATTLE_REWARD_RES, Net_BattleRewardRes );

			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.CREATE_BATTLE_ROOM_RES, Net_CreateBattleRoomRes );
			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.ENTER_BATTLE_ROOM_RES, Net_EnterBattleRoomRes );
			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.BATTLE_ROOM_MSG_RES, Net_BattleRoomMsgRes );
			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.BATTLE_ROOM_UPDATE_RES, Net_BRUserDataRes );
			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.BATTLE_ROOM_INFO_HEADER_RES, Net_BRInfoHeaderRes );
			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.BATTLE_ROOM_INFO_RES, Net_BRInfoRes );
			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.BATTLE_RECORD_REWARD_RES, Net_BattleRecordRewardRes );
			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.BATTLE_RECORD_ALL_REWARD_RES, Net_BattleRecordAllRewardRes );

			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.SUMMON_HERO_RES, Net_SummonHeroRes );
			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.RESET_SUMMON_COUNT_RES, Net_ResetSummonCountRes );
			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.RESET_SUMMON_COOLDOWN_RES, Net_ResetSummonCooldownRes );
			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.RESET_SUMMON_LEVEL_RES, Net_ResetSummonLevelRes );
			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.SHOW_SUMMON_REWARD_RES, Net_ShowSummonRewardRes );
			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.RECEIVE_SUMMON_REWARD_RES, Net_ReceiveSummonRewardRes );
			AddHandler( L_GAME, MSG_BATTLE, BATTLE_MSG.DEFEATGUIDE_RES, Net_ReceiveDefeatGuideRes );

			//Quest
			AddHandler( L_GAME, MSG_QUEST, QUEST_MSG.QUEST_UPDATE_RES, Net_QuestUpdateRes );
			AddHandler( L_GAME, MSG_QUEST, QUEST_MSG.QUEST_REWARD_RES, Net_QuestRewardRes );
			AddHandler( L_GAME, MSG_QUEST, QUEST_MSG.QUEST_UPDATE_CHAPTER_RES, Net_QuestUpdateChapterRes );

			//Friend
			AddHandler( L_GAME, MSG_FRIEND, FRIEND_MSG.FIND_FRIEND_RES, Net_FindFriendRes );
			AddHandler( L_GAME, MSG_FRIEND, FRIEND_MSG.FIND_EXPLORER_RES, Net_FindExplorerRes );
			AddHandler( L_GAME, MSG_FRIEND, FRIEND_MSG.INVITE_FRIEND_RES, Net_InviteFriendRes );
			AddHandler( L_GAME, MSG_FRIEND, FRIEND_MSG.ACCEPT_FRIEND_RES, Net_AcceptFriendRes );
			AddHandler( L_GAME, MSG_FRIEND, FRIEND_MSG.REJECT_FRIEND_RES, Net_RejectFriendRes );
			AddHandler( L_GAME, MSG_FRIEND, FRIEND_MSG.DELETE_FRIEND_RES, Net_DeleteFriendRes );
			AddHandler( L_GAME, MSG_FRIEND, FRIEND_MSG.HCOIN_TO_FRIEND_RES, Net_HCoinToFriendRes );
			
			AddHandler( L_GAME, MSG_FRIEND, FRIEND_MSG.EXPLORE_WITH_FRIEND_RES, Net_ExploreWithFriendRes );
			AddHandler( L_GAME, MSG_FRIEND, FRIEND_MSG.EXPLORER_INFO_RES, Net_ExplorerInfoRes );
			
			// note
			AddHandler( L_GAME, MSG_NOTE, NOTE_MSG.INSERT_NOTE_RES, Net_InsertNoteRes );
			AddHandler( L_GAME, MSG_NOTE, NOTE_MSG.DELETE_NOTE_RES, Net_DeleteNoteRes );
			
			// Store
			AddHandler( L_GAME, MSG_STORE, STORE_MSG.USE_STORE_RES, Net_UseStoreRes );
			AddHandler( L_GAME, MSG_STORE, STORE_MSG.USE_STORE_GACHA_RES, Net_UseStoreGachaRes );
			AddHandler( L_GAME, MSG_STORE, STORE_MSG.USE_STORE_GACHA_11_RES, Net_UseStoreGacha11Res );
			AddHandler( L_GAME, MSG_STORE, STORE_MSG.PAY_RES, Net_PayRes );
			AddHandler( L_GAME, MSG_STORE, STORE_MSG.RECEIPT_RES, Net_ReceiptRes );
			AddHandler( L_GAME, MSG_STORE, STORE_MSG.CHECK_SUBSCRIBE_RES, Net_CheckSubscribeRes );
			AddHandler( L_GAME, MSG_STORE, STORE_MSG.REFRESH_STORE_GACHA_RES, Net_RefreshStoreGachaRes );
			AddHandler( L_GAME, MSG_STORE, STORE_MSG.REFRESH_STORE_BUY_RES, Net_RefreshStoreBuyRes );
			AddHandler( L_GAME, MSG_STORE, STORE_MSG.REFRESH_STORE_RENEWAL_RES, Net_RefreshStoreRenewalRes );
			AddHandler( L_GAME, MSG_STORE, STORE_MSG.STORE_PAY_RELEASE_RES, Net_StorePayRelease );
			
			// Gift
			AddHandler( L_GAME, MSG_GIFT, GIFT_MSG.SEND_GIFT_RES, Net_SendGiftRes );
			AddHandler( L_GAME, MSG_GIFT, GIFT_MSG.RECEIVE_GIFT_RES, Net_ReceiveGiftRes );
			AddHandler( L_GAME, MSG_GIFT, GIFT_MSG.RECEIVE_ALL_GIFTS_RES, Net_ReceiveAllGiftsRes );
			AddHandler( L_GAME, MSG_GIFT, GIFT_MSG.ADD_GIFT_RES, Net_AddGiftRes );

			// Wanted
			AddHandler( L_GAME, MSG_WANTED, WANTED_MSG.WANTED_INFO_RES, Net_WantedInfoRes );
			AddHandler( L_GAME, MSG_WANTED, WANTED_MSG.WANTED_CNT_RESET_RES, Net_WantedCntResetRes );
			AddHandler( L_GAME, MSG_WANTED, WANTED_MSG.WANTED_ARRESTED_RES, Net_WanteArrestedRes );

			// BattleArena
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.BATTLE_ARENA_INFO_RES, Net_BattleArenaInfoRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.ARENA_RANK_INFO_RES, Net_ArenaRankInfoRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.INCREASE_BATTLE_ARENA_SCORE_RES, Net_IncreaseBattleArenaScoreRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.RECEIVE_BATTLE_ARENA_REWARD_RES, Net_ReceiveBattleArenaRewardRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.ARENA_ENTER_QUEUE_RES, Net_EnterBattleArenaQueueRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.ARENA_CLASS_UP_RES, Net_BattleArenaClassUpRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.ARENA_USER_RANK_RES, Net_ArenaUserRankRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.ARENA_FIND_MATCH_UNIT_RES, Net_ArenaFindMatchUnitRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.ARENA_FIND_MATCH_ITEM_RES, Net_ArenaFindMatchItemRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.ARENA_UPDATE_COUNT_RES, Net_ArenaUpdateCountRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.ARENA_RANK_LIST_RES, Net_ArenaRankListRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.ARENA_USER_INFO_RES, Net_ArenaUserInfoRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.ARENA_USER_ITEM_INFO_RES, Net_ArenaUserItemInfoRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.ARENA_BATTLE_RECORD_RES, Net_ArenaRecordRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.ARENA_BATTLE_SEASON_RANK_RES, Net_ArenaSeasonRankRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.ARENA_BATTLE_RECORD_ALRAM_RES, Net_ArenaRecordAlramRes );
			AddHandler( L_GAME, MSG_BATTLEARENA, BATTLEARENA_MSG.ARENA_BATTLE_SEASON_GIFT_RES, Net_ArenaSeasonGiftRes );

			// Raid & Indun
			AddHandler( L_GAME, MSG_RAID, RAID_MSG.RAID_INFO_RES, Net_RaidInfoRes );
			AddHandler( L_GAME, MSG_RAID, RAID_MSG.TOTAL_RAID_RANK_INFO_RES, Net_TotalRaidRankInfoRes );
			AddHandler( L_GAME, MSG_RAID, RAID_MSG.FRIEND_RAID_RANK_INFO_RES, Net_FriendRaidRankInfoRes );
			AddHandler( L_GAME, MSG_RAID, RAID_MSG.RECEIVE_RAID_REWARD_RES, Net_ReceiveRaidRewardRes );
			// Dungeon wait, leave, master info, enter, ready, start and end come over the battle
			// line. Raid info, ranks, rewards and the count update come over the game line.
			AddHandler( L_BATTLE, MSG_RAID, RAID_MSG.RAID_INDUN_ENTER_WAIT_RES, Net_InDunEnterWaitRes );
			AddHandler( L_BATTLE, MSG_RAID, RAID_MSG.RAID_INDUN_LEAVE_DUNGEON_RES, Net_InDunLeaveDungeonRes );
			AddHandler( L_BATTLE, MSG_RAID, RAID_MSG.RAID_INDUN_MASTER_INFO_RES, Net_InDunMasterInfoRes );
			AddHandler( L_BATTLE, MSG_RAID, RAID_MSG.RAID_INDUN_ENTER_RES, Net_InDunEnterRes );
			AddHandler( L_BATTLE, MSG_RAID, RAID_MSG.RAID_INDUN_READY_COMPLETE_RES, Net_InDunReadyCompleteRes );
			AddHandler( L_BATTLE, MSG_RAID, RAID_MSG.RAID_INDUN_START_BATTLE_RES, Net_InDunStartBattleRes );
			AddHandler( L_BATTLE, MSG_RAID, RAID_MSG.RAID_INDUN_END_RES, Net_InDunEndRes );

			// The real-time raid count update is a RAID message, but it is received on the game
			// line.
			AddHandler( L_GAME, MSG_RAID, RAID_MSG.RAID_INDUN_UPDATE_COUNT_RES, Net_InDunUpdateCountRes );

			// Kingdom War
			AddHandler( L_GAME, MSG_KINGDOM_WAR, KINGDOM_WAR_MSG.KINGDOM_WAR_INFO_RES, Net_KingdomWarInfoRes );
			AddHandler( L_GAME, MSG_KINGDOM_WAR, KINGDOM_WAR_MSG.KINGDOM_WAR_RANK_INFO_RES, Net_KingdomWarRankInfoRes );
			AddHandler( L_GAME, MSG_KINGDOM_WAR, KINGDOM_WAR_MSG.KINGDOM_WAR_AREA_INFO_RES, Net_KingdomWarAreaInfoRes );
			AddHandler( L_GAME, MSG_KINGDOM_WAR, KINGDOM_WAR_MSG.RECEIVE_KINGDOM_WAR_REWARD_RES, Net_ReceiveKingdomWarRewardRes );

			// Endless Dungeon
			AddHandler( L_GAME, MSG_ENDLESS_DUNGEON, ENDLESS_DUNGEON_MSG.ENDLESS_DUNGEON_INFO_RES, Net_EndlessDungeonInfoRes );
			AddHandler( L_GAME, MSG_ENDLESS_DUNGEON, ENDLESS_DUNGEON_MSG.TOTAL_ENDLESS_DUNGEON_RANK_INFO_RES, Net_TotalEndlessDungeonRankInfoRes );
			AddHandler( L_GAME, MSG_ENDLESS_DUNGEON, ENDLESS_DUNGEON_MSG.FRIEND_ENDLESS_DUNGEON_RANK_INFO_RES, Net_FriendEndlessDungeonRankInfoRes );
			AddHandler( L_GAME, MSG_ENDLESS_DUNGEON, ENDLESS_DUNGEON_MSG.RECEIVE_ENDLESS_DUNGEON_REWARD_RES, Net_ReceiveEndlessDungeonRewardRes );

			// CharBoard
			AddHandler( L_GAME, MSG_CHARBOARD, CHARBOARD_MSG.CHARBOARD_INFO_RES, Net_CharBoardInfoRes );
			AddHandler( L_GAME, MSG_CHARBOARD, CHARBOARD_MSG.CHARBOARD_WRITE_RES, Net_CharBoardWriteRes );
			AddHandler( L_GAME, MSG_CHARBOARD, CHARBOARD_MSG.CHARBOARD_RECOMMEND_RES, Net_CharBoardRecommendRes );
			AddHandler( L_GAME, MSG_CHARBOARD, CHARBOARD_MSG.CHARBOARD_DELETE_RES, Net_CharBoardDeleteRes );

			// CHATTING
			AddHandler( L_CHAT, MSG_CHAT, CHAT_MSG.CHAT_CONNECT_RES, Net_Chat_ConnectRes);
			// Chat-line replies: channel connect and change, guild channel join and leave, notices
			// and broadcasts.
			AddHandler( L_CHAT, MSG_CHAT, CHAT_MSG.CHAT_CHANGE_CHANNEL_RES, Net_Chat_ChangeChanel);
			AddHandler( L_CHAT, MSG_CHAT, CHAT_MSG.GUILD_CONNECT_RES, Net_Guild_Chat_ConnetRes);
			AddHandler( L_CHAT, MSG_CHAT, CHAT_MSG.GUILD_DISCONNECT_RES, Net_Chat_DisconnectGuildChannel);
			AddHandler( L_CHAT, MSG_CHAT, CHAT_MSG.CHAT_NOTICE_MSG_RES, Net_Chat_NoticeRes);
			AddHandler( L_CHAT, MSG_CHAT, CHAT_MSG.CHAT_BROADCASTING_MSG_RES, Net_Chat_BroadCastingRes);

			// 시스템
			AddHandler( L_GAME, MSG_SYSTEM, SYSTEM_MSG.MAINTENANCE_NOTICE, Net_Notice );			
			// System notices on the game line open the notice UI, in auto mode for maintenance and
			// in manual mode for free text.
			AddHandler( L_GAME, MSG_SYSTEM, SYSTEM_MSG.MESSAGE_NOTICE, Net_NoticeMessage );				

			// 길드
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_RECOMMEND_RES, Net_GuildRecommend );
			// Guild replies all arrive on the game line, even the guild chat info reply further
			// below.
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_JOIN_RES, Net_GuildJoin );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_JOIN_CANCLE_RES, Net_GuildJoinCancle );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_STATE_CHANGE_RES, Net_GuildStateChange );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_ACCEPT_RES, Net_GuildAccept );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_REFUSAL_RES, Net_GuildRefusal );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_SECEDE_RES, Net_GuildSecede);
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_INTRODUCE_CHANGE_RES, Net_GuildIntroduceChange );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_NOTICE_CHANGE_RES, Net_GuildNoticeChange );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_MEMBER_KICK_RES, Net_GuildMemberKick );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_GRADE_CHANGE_RES, Net_GuildGradeChange );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_SERVER_NOTICE_RES, Net_GuildServerNotice );

			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_ATTEND_RES, Net_GuildAttend );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_ATTEND_REWARD_RES, Net_GuildAttendReward );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_CONTRIBUTE_RES, Net_GuildContribute );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_UPDATE_EXP_POINT_RES, Net_GuildUpdateExpPoint );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_UPDATE_REPUTE_RES, Net_GuildUpdateRepute );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_WAR_MATCHING_RES, Net_GuildMatching );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_SKILL_RESET_RES, Net_GuildSkillReset );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_SKILL_UP_RES, Net_GuildSkillUp );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_LV_UP_RES, Net_GuildLvUp );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_RAID_ENTER_RES, Net_GuildRaidEnterRes );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_INIT_REMAIN_RAID_CNT_RES, Net_GuildInitRemainRaidCntRes );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_RANK_DATA_RES, Net_GuildRankDataRes );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_RAID_POINT_UPDATE_RES, Net_GuildRaidPointUpdate );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_WAR_BATTLEROOM_RES, Net_GuildBattleRoom );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_LOG_WAR_RESULT_RES, Net_GuildWarLog );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_WAR_MATCH_PARTY_RES, Net_GuildWarEnemyPartyRes );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_WAR_MATCH_ITEM_RES, Net_GuildWarEnemyPartyItemRes );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_RAID_RANK_RES, Net_GuildRaidRankDataRes );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_WAR_ENEMY_CHECK_RES, Net_GuildWarEnemyCheckRes );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_WAR_REWARD_RES, Net_GuildWarRewardRes );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_RAID_REWARD_RES, Net_GuildRaidRewardRes );

			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_BOARD_INFO_RES, Net_GuildBoardInfoRes );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_BOARD_WRITE_RES, Net_GuildBoardWriteRes );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_BOARD_DELETE_RES, Net_GuildBoardDeleteRes );
			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_BOARD_NOTICE_RES, Net_GuildBoardNoticeRes );

			AddHandler( L_GAME, MSG_GUILD, GUILD_MSG.GUILD_CHAT_INFO_RES, Net_GuildChatInfoRes );

			//AreaGift
			AddHandler(L_GAME, MSG_USER, USER_MSG.AREA_GIFT_RES, Net_AreaGift);

			//Mileage
			AddHandler( L_GAME, MSG_USER, USER_MSG.MILEAGE_GIFT_RES, Net_MileageGift );
		}

		/// <summary>
		/// Handles the login reply. Success copies the session key, name, account ids, kingdom and
		/// the game, chat and battle server indexes into User. Net_ServerInfoNotice later matches
		/// those indexes against the server list. Each failure hides the loading and connecting
		/// screens where it applies and opens a message box whose follow-up command depends on
		/// Publisher.m_bFenvirioLogin. It always returns true.
		/// </summary>
		public static bool Net_Login( byte[] ar )
		{
			LOGIN_RES_S_TO_C recv = Util.NetUtil.PACKET<LOGIN_RES_S_TO_C>(ar);
			
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
				{
					CpDebug.Log("LoginSuccess");
					User.ID				= recv.szName;
					User.data.nSessionKey	= recv.nSessionkey;
					User.data.chName		= recv.szName;
					User.data.byDID			= recv.byDID;
					User.data.nID_Fenvirio		= recv.nID_Fenvirio;
					User.wServerIdx			= recv.wServerIdx;
					User.wChatServerIdx		= recv.wChatServerIdx;
					User.wBattleServerIdx	= recv.wBattleServerIdx;
					// byKingdom is narrowed to a byte when it is stored.
					User.data.byKingdom		= (byte)recv.byKingdom;
				}break;
			// Invalid account id. Without Publisher.m_bFenvirioLogin the box's command is
			// LI_GoogleLogin. With it, the loading screens close first and the box leads back to
			// LI_LogIn.
			case (int)NET_RESULT.RES_LOGIN_FAIL_INVALID_FENVIRIO_ID:{
				if(!Publisher.m_bFenvirioLogin)
					MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_LOGIN01"), KW.Get("STR_OK"), eCmd.LI_GoogleLogin, eCmd.CloseMsgBox);
				else
				{
					CpUI_Loading.Show(false, 0, false);
					Connecting.Show(false);
					MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_Login06"), null, eCmd.LI_LogIn, eCmd.CloseMsgBox);
				}
					
						} break;
			case (int)NET_RESULT.RES_LOGIN_FAIL_BUSY:{
				CpUI_Loading.Show(false, 0, false);
				Connecting.Show(false);
				MsgBox.Open( eMsgBoxType.OneButton, KW.Get("STR_NetworkMSG00"), null, eCmd.LI_LogIn, eCmd.CloseMsgBox);
					} break;
			// A blocked user gets the message box, but Application.Quit is requested immediately
			// after opening it. Unity ignores Quit in the editor; on a device the app closes.
			case (int)NET_RESULT.RES_BLOCK_USER:{
				CpUI_Loading.Show(false, 0, false);
				Connecting.Show(false);
				MsgBox.Open( eMsgBoxType.OneButton, KW.Get("STR_MSG_LOGIN00"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);		
				Application.Quit();
					} break;
			// RES_FAILED and RES_ERROR share one branch. Without the publisher login flag, a
			// message box is opened. With it, the loading screen hides and the login UI switches
			// to its CreateAccountFenvirio sub-state.
			case (int)NET_RESULT.RES_FAILED:
			case (int)NET_RESULT.RES_ERROR:{
				if(!Publisher.m_bFenvirioLogin)
					MsgBox.Open( eMsgBoxType.OneButton, KW.Get("STR_MSG_LOGIN01"), KW.Get("STR_OK"), eCmd.Exp_AttrChange, eCmd.CloseMsgBox);		
				else{
					CpDebug.Log("LoginFail");
					CpUI_Loading.Show(false, 0, false);
					LogIn.Show(true, LogIn.eUISubState.CreateAccountFenvirio, false);
					Connecting.Show( false);
				}
					} break;
			}
			
			return true;
		}
		
		/// <summary>
		/// Registration reply. Success hides the patch UI, sets LogIn.m_bRegistID, closes the login
		/// UI and shows the opening screen. Net_NoteInfo reads that flag later. The
		/// existing-account, existing-name and generic failure codes all show the same message.
		/// Connecting is hidden after the switch for every code, including unlisted ones.
		/// </summary>
		public static bool Net_Register(byte[] ar)
		{
			REGIST_RES_S_TO_C recv = Util.NetUtil.PACKET<REGIST_RES_S_TO_C>(ar);
			CpDebug.Log(recv.ToString());
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:{
				CpUI_Patch.Show(false, 0, false);
				LogIn.m_bRegistID = true;
				LogIn.Show(false, LogIn.eUISubState.CNT, true);
					CpUI_Openning.Show( true);
				
				CpDebug.Log("계정생성성공");
				// Records a new-user event through the SDK's tracking call, only on a successful
				// registration.
				Fenvirio.FenvirioSDK.Metaps.trackEvent("NRU" , "NRU");		//신규 유저 확인
			} break;
			case (int)NET_RESULT.RES_EXIST_ACCOUNT:{
				MsgBox.Open( eMsgBoxType.OneButton, KW.Get("HT_LOGIN_0_1"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
			} break;
			case (int)NET_RESULT.RES_EXIST_NAME:{
				MsgBox.Open( eMsgBoxType.OneButton, KW.Get("HT_LOGIN_0_1"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
			}break;
			case (int)NET_RESULT.RES_FAILED:{
				MsgBox.Open( eMsgBoxType.OneButton, KW.Get("HT_LOGIN_0_1"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
			}break;
			}
				Connecting.Show(false);
			return true;
		}
		
		/// <summary>
		/// Connecting is hidden before the result is even read. On success the kingdom is stored,
		/// the login line is closed and CpCmd.Cmd_ToLobby moves the client on. RES_FAILED changes
		/// nothing.
		/// </summary>
		public static bool Net_SelectKingdom(byte[] ar)
		{
			Connecting.Show(false);
			SELECT_KINGDOM_RES_S_TO_C recv = Util.NetUtil.PACKET<SELECT_KINGDOM_RES_S_TO_C>(ar);
			
			CpDebug.Log(recv.ToString());
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
				User.data.byKingdom = (byte)recv.byKingdom;
				// The login line is closed here because the rest of the session runs on the other
				// lines.
				Disconnect(LINE.LOGIN);				
				CpCmd.Cmd_ToLobby();
				break;
			case (int)NET_RESULT.RES_FAILED:
				break;
			}
			
			return true;
		}
		
		/// <summary>
		/// The server list may arrive in several packets. Each packet appends its first wCount
		/// entries to User.ServerInfo. Only a packet whose byEnd is not 0 triggers selection: the
		/// login line is closed, the game, chat and battle records are chosen by wIndex, and the
		/// game and chat connects start.
		/// </summary>
		public static bool Net_ServerInfoNotice(byte[] ar)
		{
			Protocol.SERVER_INFO_NOTICE_S_TO_C recv = Util.NetUtil.PACKET<Protocol.SERVER_INFO_NOTICE_S_TO_C>(ar);
			
			// Entries are only appended. The list is not cleared here, so anything already in
			// User.ServerInfo stays and takes part in the match below.
			for(int i = 0; i < recv.wCount; i++)
			{
				User.ServerInfo.Add(recv.aData[i]);
			}
			
			// byEnd 0 means more parts follow. Return and wait for the next packet.
			if(recv.byEnd == 0)
			{
				return true;
			}
			else
			{
				// The login line is dropped before the game and chat connects start.
				Disconnect(LINE.LOGIN);
				
				// 이능력 정보에 따라 서버셋팅
				for(int i = 0; i < User.ServerInfo.Count; i++)
				{
					// Each entry is tested against all three indexes, so one record can serve as
					// several servers. Example: with wServerIdx 2 and wChatServerIdx 2, the entry
					// whose wIndex is 2 becomes both m_GameServer and m_ChatServer. If two entries
					// share an index, the later one in the list wins.
					if(User.ServerInfo[i].wIndex == User.wServerIdx)
					{
						m_GameServer = User.ServerInfo[i];
					}
                    
					if(User.ServerInfo[i].wIndex == User.wChatServerIdx)
					{
						m_ChatServer = User.ServerInfo[i];
					}

					if(User.ServerInfo[i].wIndex == User.wBattleServerIdx)
					{
						m_BattleServer = User.ServerInfo[i];
					}
				}
				
				// wIndex 0 means no entry matched, or the matched entry itself had 0. The code
				// only logs this and still tries to connect with the record it has.
				if( m_GameServer.wIndex == 0)
				{
					CpDebug.Log("m_GameServer.wIndex == 0 Error");
				}
				if( m_ChatServer.wIndex == 0)
				{
					CpDebug.Log("m_ChatServer.wIndex == 0 Error");
				}
				
				// The game line uses wPort and GameLineCallback. The chat line below uses
				// wChatPort and the shared ConnectCallback.
				bool bRes = Connect( LINE.GAME, m_GameServer.szDomainName, m_GameServer.szAddr, (int)m_GameServer.wPort, GameLineCallback );
				if ( bRes == false )
				{
					CpDebug.Log("Connect Fail");
					// A false return disconnects the line at once instead of waiting for a
					// callback.
					Disconnect( LINE.GAME );
				}
				
				// bRes is reused for the chat attempt. A failure there does not affect the game
				// line's attempt above.
				bRes = Connect(LINE.CHAT, m_ChatServer.szDomainName, m_ChatServer.szAddr, (int)m_ChatServer.wChatPort, ConnectCallback);
				
				if ( bRes == false )
				{
					 CpDebug.Log("Connect Fail");
					Disconnect( LINE.CHAT );
				}
			}
			
			return true;
		}

		/// <summary>
		/// Version check reply. Success needs nothing. RES_FAILED opens a fixed text chosen by
		/// Main.m_eLanguage, Korean for KR and English otherwise, whose command sends the player to
		/// the store page.
		/// </summary>
		public static bool Net_GameVersionCheck( byte[] ar )
		{
			Protocol.GAME_VERSION_CHECK_RES_S_TO_C recv = Util.NetUtil.PACKET<Protocol.GAME_VERSION_CHECK_RES_S_TO_C>(ar);

			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
				break;
			case (int)NET_RESULT.RES_FAILED:
				// These strings are written inline instead of coming from KW.Get, so only these
				// two languages are covered.
				if(Main.m_eLanguage == eLanguage.KR)
					MsgBox.Open(eMsgBoxType.OneButton, "새로운 업데이트가 있습니다.업데이트를 받기 위해 스토어로 이동합니다.", null, eCmd.GoogleStore, eCmd.CloseMsgBox, "확인");
				else
					MsgBox.Open(eMsgBoxType.OneButton, "Outdated Version, Directly Connecting to The Playstore", null, eCmd.GoogleStore, eCmd.CloseMsgBox, "OK");
				break;
			}

			return true;
		}

		/// <summary>
		/// Server-initiated close on the game line. An open message box is closed first so the new
		/// one can take its place. User data is saved for reconnecting, the user is reset, the
		/// party network flag is cleared, and the game and chat lines are dropped. The reason code
		/// then picks the message shown.
		/// </summary>
		public static bool Net_CloseSocketNotice(byte[] ar)
		{
			CLOSE_SOCKET_NOTICE_S_TO_C recv = Util.NetUtil.PACKET<CLOSE_SOCKET_NOTICE_S_TO_C>(ar);
			if( MsgBox.bShow == true )
				MsgBox.Close(false);

			User.ReConnect_Save();
			User.Init();
			Party.m_bNetworkFlag = false;
			
			// Both lines are dropped before any message opens, so no further game or chat packets
			// are handled during the prompt.
			Disconnect( LINE.GAME );
			Disconnect( LINE.CHAT );
			
			//해킹시도포착
			if( recv.nResult == (ushort)DISCONNECT_RESULT.HACKING_ALERT )
			{
				Main.m_bGameOut = true;

				MsgBox.Open( eMsgBoxType.OneButton, KW.Get("STR_CHECKSRTVER00"), null, eCmd.Destroy, eCmd.Destroy);
			}
			else if( recv.nResult == (ushort)DISCONNECT_RESULT.KINGDOMWAR_BLOCK_USER )
			{
				Main.m_bGameOut = true;

				MsgBox.Open( eMsgBoxType.OneButton, KW.Get("STR_MSG_WARNING2"), null, eCmd.Destroy, eCmd.Destroy);
			}
			else
			{
				// Hacking alerts and kingdom-war blocks set Main.m_bGameOut and end with
				// eCmd.Destroy. Any other code gets a restart box with the code appended; for
				// nResult 5 the text ends with "( Code : 5 )". Both buttons issue ReStart.
				MsgBox.Open( eMsgBoxType.OneButton, KW.Get("STR_CONNECTIONFAIL00")
					+"\n( Code : "+recv.nResult.ToString()+" )"
					, string.Empty
					, eCmd.ReStart, eCmd.ReStart, KW.Get("STR_CONNECTIONFAIL01"));
			}
			
			return true;
		}
		
		/// <summary>
		/// Only the battle line is dropped. User state, the party flag and the other lines are left
		/// alone, and the packet body is not read.
		/// </summary>
		public static bool Net_CloseBattleSocketNotice(byte[] ar)
		{
			Disconnect( LINE.BATTLE );
			
			return true;
		}
		
		/// <summary>
		/// First link of the login download chain. It stamps start_time, stores the user record on
		/// success, and asks for the first unit-inventory page. That request sets off the chain of
		/// inventory and info handlers below. A query failure shows a fixed message, and other
		/// codes are ignored, so the chain never starts for them.
		/// </summary>
		public static bool Net_UserInfo(byte[] ar)
		{
			// Timing starts here; Net_NoteInfo logs the elapsed time when the chain completes.
			start_time = UnityEngine.Time.realtimeSinceStartup;
			CpDebug.Log("Net_UserInfo - start : "+start_time.ToString());
			USERINFO_RES_S_TO_C recv = Util.NetUtil.PACKET<USERINFO_RES_S_TO_C>(ar);
			
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvUserInfo(ref recv);					
					
				UNITINVEN_REQ_C_TO_S send = new UNITINVEN_REQ_C_TO_S(true);
				
				Send( LINE.GAME, MSGT.USER, USER_MSG.UNITINVEN_REQ, send);
				
				// Guild chat is joined when the user has a guild channel, or when Chatting holds
				// no channel yet. It is skipped only when the user has no channel and Chatting
				// already has one.
				if(User.data.m_nGuildChannel != 0 || Chatting.m_nGuildChannel == 0)
					Chatting.ConnectGuildChannel();
			}
				break;
			case (int)NET_RESULT.RES_QUERY_FAILED:{
				MsgBox.Open( eMsgBoxType.OneButton, "RES_QUERY_FAILED", "접속실패", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
			} break;
			default:
				break;
			}
			return true;
		}
		/// <summary>
		/// Party info is stored on success and sends no request of its own. It is not one of the
		/// links of the download chain.
		/// </summary>
		public static bool Net_PartyInfo(byte[] ar)
		{
			PARTYINFO_RES_S_TO_C recv = Util.NetUtil.PACKET<PARTYINFO_RES_S_TO_C>(ar);
			
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvPartyInfo(ref recv);
			}
				break;
			default:
				break;
			}
			return true;
		}
		/// <summary>
		/// Pages through the unit inventory. Each reply is stored, and while byEnd is not 1 the
		/// next page is requested with byStep one above the received step. Example: replies with
		/// byStep 0 and 1 and byEnd 0 request steps 1 and 2, and the reply with byEnd 1 moves on to
		/// the pet inventory. A non-success result stops the chain.
		/// </summary>
		public static bool Net_UnitInven( byte[] ar)
		{
			UNITINVEN_RES_S_TO_C recv = Util.NetUtil.PACKET<UNITINVEN_RES_S_TO_C>(ar);

			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvUnitData(ref recv);

				if(recv.byEnd == 1)
				{
					PETINVEN_REQ_C_TO_S send = new PETINVEN_REQ_C_TO_S(true);
					Send( LINE.GAME, MSGT.USER, USER_MSG.PETINVEN_REQ, send);
				}
				else
				{
					UNITINVEN_REQ_C_TO_S send = new UNITINVEN_REQ_C_TO_S(true);
					// The next step is derived from the reply's byStep and is not tracked locally,
					// so the sequence follows whatever step the server reports.
					send.byStep	= (byte)(recv.byStep + 1);
					
					Send( LINE.GAME, MSGT.USER, USER_MSG.UNITINVEN_REQ, send);
				}
			}
				break;
			default:
				break;
			}
			
			return true;
		}

		/// <summary>
		/// Same paging as the unit inventory. The final pet page leads to the item inventory
		/// request.
		/// </summary>
		public static bool Net_PetInven( byte[] ar)
		{
			PETINVEN_RES_S_TO_C recv = Util.NetUtil.PACKET<PETINVEN_RES_S_TO_C>(ar);
			
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvPetData(ref recv);
				
				if(recv.byEnd == 1)
				{
					ITEMINVEN_REQ_C_TO_S send = new ITEMINVEN_REQ_C_TO_S(true);
					Send( LINE.GAME, MSGT.USER, USER_MSG.ITEMINVEN_REQ, send);
				}
				else
				{
					PETINVEN_REQ_C_TO_S send = new PETINVEN_REQ_C_TO_S(true);
					send.byStep	= (byte)(recv.byStep + 1);
					
					Send( LINE.GAME, MSGT.USER, USER_MSG.PETINVEN_REQ, send);
				}
			}
				break;
			default:
				break;
			}
			
			return true;
		}
			
		/// <summary>
		/// Same paging scheme. The final item page leads to the card inventory request.
		/// </summary>
		public static bool Net_ItemInven( byte[] ar)
		{
			ITEMINVEN_RES_S_TO_C recv = Util.NetUtil.PACKET<ITEMINVEN_RES_S_TO_C>(ar);

			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvItemData(ref recv);

				if(recv.byEnd == 1)
				{
					CARDINVEN_REQ_C_TO_S send = new CARDINVEN_REQ_C_TO_S(true);
					Send( LINE.GAME, MSGT.USER, USER_MSG.CARDINVEN_REQ, send);
				}
				else
				{
					ITEMINVEN_REQ_C_TO_S send = new ITEMINVEN_REQ_C_TO_S(true);
					send.byStep	= (byte)(recv.byStep + 1);
					
					Send( LINE.GAME, MSGT.USER, USER_MSG.ITEMINVEN_REQ, send);
				}
			}
				break;
			default:
				break;
			}
			
			return true;
		}
		
		/// <summary>
		/// Same paging scheme. The final card page leads to the essence inventory request.
		/// </summary>
		public static bool Net_CardInven( byte[] ar)
		{
			CARDINVEN_RES_S_TO_C recv = Util.NetUtil.PACKET<CARDINVEN_RES_S_TO_C>(ar);
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvCardData(ref recv);
				
				if(recv.byEnd == 1)
				{
					ESSENCEINVEN_REQ_C_TO_S send = new ESSENCEINVEN_REQ_C_TO_S(true);
					Send( LINE.GAME, MSGT.USER, USER_MSG.ESSENCEINVEN_REQ, send);
				}
				else
				{
					CARDINVEN_REQ_C_TO_S send = new CARDINVEN_REQ_C_TO_S(true);
					send.byStep	= (byte)(recv.byStep + 1);
					
					Send( LINE.GAME, MSGT.USER, USER_MSG.CARDINVEN_REQ, send);
				}
			}
				break;
			default:
				break;
			}
			
			return true;
		}
		
		/// <summary>
		/// Essences come in a single reply. There is no byEnd check, so success goes straight to
		/// the piece inventory request.
		/// </summary>
		public static bool Net_EssenceInven( byte[] ar)
		{
			ESSENCEINVEN_RES_S_TO_C recv = Util.NetUtil.PACKET<ESSENCEINVEN_RES_S_TO_C>(ar);
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvEssenceData(ref recv);
				

				PIECEINVEN_REQ_C_TO_S send = new PIECEINVEN_REQ_C_TO_S(true);
				Send( LINE.GAME, MSGT.USER, USER_MSG.PIECEINVEN_REQ, send);
				
			}
				break;
			default:
				break;
			}
			
			return true;
		}
			
		/// <summary>
		/// Pieces are paged like units. The final page leads to the medal inventory request.
		/// </summary>
		public static bool Net_PieceInven( byte[] ar)
		{
			PIECEINVEN_RES_S_TO_C recv = Util.NetUtil.PACKET<PIECEINVEN_RES_S_TO_C>(ar);
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvPieceData(ref recv);
				
				if(recv.byEnd == 1)
				{
					MEDALINVEN_REQ_C_TO_S send = new MEDALINVEN_REQ_C_TO_S(true);
					Send( LINE.GAME, MSGT.USER, USER_MSG.MEDALINVEN_REQ, send);
				}
				else
				{
					PIECEINVEN_REQ_C_TO_S send = new PIECEINVEN_REQ_C_TO_S(true);
					send.byStep	= (byte)(recv.byStep + 1);
					
					Send( LINE.GAME, MSGT.USER, USER_MSG.PIECEINVEN_REQ, send);
				}
			}
				break;
			default:
				break;
			}
			
			return true;
		}
		
		/// <summary>
		/// Medals come in a single reply, and success always requests soul scrolls next.
		/// </summary>
		public static bool Net_MedalInven( byte[] ar)
		{
			MEDALINVEN_RES_S_TO_C medalData = Util.NetUtil.PACKET<MEDALINVEN_RES_S_TO_C>(ar);
			
			switch(medalData.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvMedalData(ref medalData);

				SOULSCROLL_REQ_C_TO_S send = new SOULSCROLL_REQ_C_TO_S(true);
				Send( LINE.GAME, MSGT.USER, USER_MSG.SOULSCROLL_REQ, send);
				
			}
				break;
			default:
				break;
			}
			
			return true;
		}
		
		/// <summary>
		/// Soul scrolls come in a single reply. Success requests the soul stone inventory.
		/// </summary>
		public static bool Net_SoulScroll( byte[] ar)
		{
			SOULSCROLL_RES_S_TO_C recv = Util.NetUtil.PACKET<SOULSCROLL_RES_S_TO_C>(ar);
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvSoulScrollData(ref recv);

				SOULSTONEINVEN_REQ_C_TO_S send = new SOULSTONEINVEN_REQ_C_TO_S(true);
				Send( LINE.GAME, MSGT.USER, USER_MSG.SOULSTONEINVEN_REQ, send);
				
			}
				break;
			default:
				break;
			}
			
			return true;
		}
		
		/// <summary>
		/// Soul stones are paged. The final page leads to the stage info request.
		/// </summary>
		public static bool Net_SoulStoneInven( byte[] ar)
		{
			SOULSTONEINVEN_RES_S_TO_C recv = Util.NetUtil.PACKET<SOULSTONEINVEN_RES_S_TO_C>(ar);
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvSoulStoneData(ref recv);

				if(recv.byEnd == 1)
				{
					STAGEINFO_REQ_C_TO_S send = new STAGEINFO_REQ_C_TO_S(true);
					Send( LINE.GAME, MSGT.USER, USER_MSG.STAGEINFO_REQ, send);
				}
				else
				{
					SOULSTONEINVEN_REQ_C_TO_S send = new SOULSTONEINVEN_REQ_C_TO_S(true);
					send.byStep	= (byte)(recv.byStep + 1);
					
					Send( LINE.GAME, MSGT.USER, USER_MSG.SOULSTONEINVEN_REQ, send);
				}
			}
				break;
			default:
				break;
			}
			
			return true;
		}
		
		/// <summary>
		/// Stage info advances the chain only when byPingpong is 1. Any other value stores the data
		/// and sends nothing, so the chain waits for another stage reply.
		/// </summary>
		public static bool Net_StageInfo( byte[] ar)
		{
			STAGEINFO_RES_S_TO_C recv = Util.NetUtil.PACKET<STAGEINFO_RES_S_TO_C>(ar);
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvStageInfo(ref recv);
				// A non-success result skips both the store and the next request.
				if(recv.byPingpong == 1)
				{
					QUESTINFO_REQ_C_TO_S send = new QUESTINFO_REQ_C_TO_S(true);
					Send( LINE.GAME, MSGT.USER, USER_MSG.QUESTINFO_REQ, send);
				}
			}
				break;
			default:
				break;
			}
			
			return true;
		}

		/// <summary>
		/// Quest info is a single reply. Success requests friend info.
		/// </summary>
		public static bool Net_QuestInfo(byte[] ar)
		{
			QUESTINFO_RES_S_TO_C recv = Util.NetUtil.PACKET<QUESTINFO_RES_S_TO_C>(ar);

			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvQuestInfo(ref recv);

				FRIENDINFO_REQ_C_TO_S send = new FRIENDINFO_REQ_C_TO_S(true);
				Send( LINE.GAME, MSGT.USER, USER_MSG.FRIENDINFO_REQ, send);
			} break;
			default:
				break;
			}
			
			return true;
		}

		/// <summary>
		/// Friend info advances only on byEnd 1. Unlike the inventory handlers, it sends no request
		/// for the next page, so earlier pages are only stored while the final page is awaited.
		/// </summary>
		public static bool Net_FriendInfo(byte[] ar)
		{
			FRIENDINFO_RES_S_TO_C recv = Util.NetUtil.PACKET<FRIENDINFO_RES_S_TO_C>(ar);
			
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvFriendInfo(ref recv);
				// Only the final friend page requests gift info.
				if(recv.byEnd == 1)
				{
					GIFTINFO_REQ_C_TO_S send = new GIFTINFO_REQ_C_TO_S(true);
					Send( LINE.GAME, MSGT.USER, USER_MSG.GIFTINFO_REQ, send);
				}
			} break;
			default:
				break;
			}
			
			return true;
		}
		
		/// <summary>
		/// On success, the final gift page requests store info and continues the chain.
		/// </summary>
		public static bool Net_GiftInfo(byte[] ar)
		{
			GIFTINFO_RES_S_TO_C recv = Util.NetUtil.PACKET<GIFTINFO_RES_S_TO_C>(ar);
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvGiftInfo(ref recv);
				
				if(recv.byEnd == 1)
				{
					REFRESH_STORE_INFO_REQ_C_TO_S send = new REFRESH_STORE_INFO_REQ_C_TO_S(true);
					Send( LINE.GAME, MSGT.USER, USER_MSG.REFRESH_STORE_INFO_REQ, send);
				}
			}
				break;
			// RES_REFRESH_GIFT stores the gift data but does not advance the chain.
			case (int)NET_RESULT.RES_REFRESH_GIFT:
				User.RecvGiftInfo(ref recv);
				break;
			default:
				break;
			}

			return true;
		}
		
		/// <summary>
		/// Store info is stored without any nResult check, and the handler always requests period
		/// goods next.
		/// </summary>
		public static bool Net_RefreshStoreInfo(byte[] ar)
		{
			REFRESH_STORE_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<REFRESH_STORE_INFO_RES_S_TO_C>(ar);
			User.RecvRefreshStoreInfo(ref recv);

			PERIODGOODSINFO_REQ_C_TO_S send = new PERIODGOODSINFO_REQ_C_TO_S(true);
			Send( LINE.GAME, MSGT.USER, USER_MSG.PERIODGOODSINFO_REQ, send);
			
			return true;
		}
		
		/// <summary>
		/// Same unconditional pattern: period goods are stored and option info is requested.
		/// </summary>
		public static bool Net_PeriodGoodsInfo(byte[] ar)
		{
			PERIODGOODSINFO_RES_S_TO_C recv = Util.NetUtil.PACKET<PERIODGOODSINFO_RES_S_TO_C>(ar);
			User.RecvPeriodGoodsInfo(ref recv);

			OPTIONINFO_REQ_C_TO_S send = new OPTIONINFO_REQ_C_TO_S(true);
			Send( LINE.GAME, MSGT.USER, USER_MSG.OPTIONINFO_REQ, send);
			
			return true;
		}

		/// <summary>
		/// Options are stored unconditionally, then note info is requested. Notes are the last link
		/// of the chain.
		/// </summary>
		public static bool Net_OptionInfo(byte[] ar)
		{
			OPTIONINFO_RES_S_TO_C recv = Util.NetUtil.PACKET<OPTIONINFO_RES_S_TO_C>(ar);
			User.RecvOptionInfo(ref recv);
			
			NOTEINFO_REQ_C_TO_S send = new NOTEINFO_REQ_C_TO_S(true);
			Send( LINE.GAME, MSGT.USER, USER_MSG.NOTEINFO_REQ, send);
			
			return true;
		}
		
		/// <summary>
		/// Final link of the login chain. Non-success replies and non-final pages return early. The
		/// final page marks user info complete and runs the entry sequence: battle room and guild
		/// requests, SDK setup, banner and event flags, attendance, tutorial or lobby, UI refresh
		/// and the timing log. All of this runs once per completed download.
		/// </summary>
		public static bool Net_NoteInfo(byte[] ar)
		{
			NOTEINFO_RES_S_TO_C recv = Util.NetUtil.PACKET<NOTEINFO_RES_S_TO_C>(ar);

			// A failed note reply leaves m_NetState at WaitUserInfo, since the completion line
			// below is never reached.
			if(recv.nResult != (int)Protocol.NET_RESULT.RES_SUCCESS)
			{
				return true;
			}

			CpDebug.Log("Net_NoteInfo");
			User.RecvNoteInfo(ref recv);
			
			// Intermediate note pages are stored and the handler waits for byEnd 1. No request for
			// the next page is sent.
			if(recv.byEnd != 1)
			{
				return true;
			}

			// From this point, GameLineCallback's fresh-connect branch sends no USERINFO_REQ on a
			// later connect.
			User.m_NetState = eNetState.UserInfoRecvComplete;
			
			{
				// Battle room info is requested directly here. Net_BattleRoomTicket sends the same
				// request after a ticket reply.
				Protocol.BATTLE_ROOM_REQ_C_TO_S send = new Protocol.BATTLE_ROOM_REQ_C_TO_S(true);
				Send( LINE.GAME, MSGT.USER, USER_MSG.BATTLE_ROOM_REQ, send);
			}

			// Guild info and guild chat info are requested only when the user has a guild name.
			// The stored guild channel is sent as nSeq.
			if(User.data.m_szGuildName != string.Empty)
			{
				GUILD_INFO_REQ_C_TO_S send = new GUILD_INFO_REQ_C_TO_S(true);
				send.nSeq = User.data.m_nGuildChannel;
				send.szGuildName = User.data.m_szGuildName;
				Send( LINE.GAME, MSGT.GUILD, Protocol.GUILD_MSG.GUILD_INFO_REQ, send);

				// 길드 채팅 정보 요청
				Protocol.GUILD_CHAT_INFO_REQ_C_TO_S sendChatInfo = new Protocol.GUILD_CHAT_INFO_REQ_C_TO_S(true);
				// The guild chat info reply comes back on the game line and is handled by
				// Net_GuildChatInfoRes.
				sendChatInfo.szGuildName = User.data.m_szGuildName;
				Send (LINE.GAME, Protocol.MSGT.GUILD,Protocol.GUILD_MSG.GUILD_CHAT_INFO_REQ, sendChatInfo);
			}
			
			// Sends a tracking event only for an account registered in this session, where
			// Net_Register set the flag, and only when the control table value is the string
			// "true".
			if(LogIn.m_bRegistID && ControlTbl.strPartytrack == "true")
			{
				Partytrack.sendEvent(36142);
			}

			Fenvirio.FenvirioSDK.Push.registerGCM("YOUR_GCM_SENDER_ID");
			Fenvirio.FenvirioSDK.InGameSP.requestExitPopupInfo();
			Fenvirio.FenvirioSDK.Core.setUserInfo(User.data.nID_Fenvirio.ToString(),User.data.chName,1,1,User.data.nID_Fenvirio.ToString());

			Fenvirio.FenvirioSDK.InGameSP.requestFloatingMenuInfo();
			// On a login that is not the first, a full banner is shown when the control table
			// allows it. m_bFullBaner records that it was shown.
			if(Publisher.m_bFirstLogin == false){
				Publisher.m_bFullBaner = false;
				if(ControlTbl.strBanner == "true"){
					Fenvirio.FenvirioSDK.InGameSP.showFullBanner("F");
					Publisher.m_bFullBaner = true;
					// A timeScale of 0 stops Unity's scaled time, so time-driven game logic is
					// frozen while the banner is up.
					Time.timeScale = 0;
				}
			}
			Publisher.m_bConvertAccount = true;
		

			// The event icon defaults to shown and is hidden only when both quest entries checked
			// below have reached step 6 or more.
			CpUI_TrayUserInfo.m_bShowEventIcon = true;
		
			if(User.QuestInfo[6][0].m_Data.byStep >= 6 && User.QuestInfo[7][0].m_Data.byStep >= 6)
			{
				CpUI_TrayUserInfo.m_bShowEventIcon = false;
			}
			
			// Attendance is cleared first and set only when byAttendanceState is 1, so a stale
			// true from an earlier session does not survive.
			CpUI_LobbyEx.m_bAttendance	= false;
			//출석부가 가능한 경우.
			if( User.data.byAttendanceState == 1 )
			{
				CpUI_LobbyEx.m_bAttendance	= true;
			}
			
			// A user who has not completed the Enter_Stage_0_0 tutorial step is put into the story
			// tutorial. That replaces the lobby scene change below.
			if(Tutorial.CheckTutorial(eTutorial_0.Enter_Stage_0_0) == false)
			{
				Tutorial.m_bStoryTutorial = true;
			}
			
			// Exactly one of the two runs: the story tutorial start, or the scene change to the
			// lobby.
			if( Tutorial.m_bStoryTutorial == true)
				Tutorial.TutorialStoryStart();
			else
			{
				SceneMgr.ChangeScene( eScene.Lobby, eUI.Lobby, false);
			}
			
			// Tray info is refreshed after the scene choice, so it shows the data that was just
			// received.
			CpUI_TrayUserInfo.UpdateUI_UserInfo();
			
			Connecting.Show(false, 10.0f, true);
			
			// Battle options are loaded from the local DB only after the server data is in place.
			DB.Load_BattleOption();
			

			LogIn.Show(false,LogIn.eUISubState.CNT, false);

			// Notices are allowed only from here on, after the login download is done.
			NoticeMgr.m_bNoticePermit = true;
			
			// 출석부 	
			if(( User.data.byAttendanceState == 1 ) && (Tutorial.m_bStoryTutorial == false))
			{
				// The attendance popup and daily package start only when attendance is available
				// and the story tutorial is not running. A new player in the tutorial skips them.
				CpUI_Attendance.ShowNextAttendance();
				Package.Init_DailyPackage();
			}

		// Logged elapsed time is end_time minus start_time. For example, a start at 12.0 and an
		// end at 15.5 logs 3.5 seconds for the whole chain.
		end_time = UnityEngine.Time.realtimeSinceStartup;
		CpDebug.Log("Net_NoteInfo - end : "+end_time.ToString());
		CpDebug.Log("Net_NoteInfo - Time :"+(end_time - start_time).ToString());
			return true;
		}

		/// <summary>
		/// Stores ticket info on success, then requests battle room info. A failure stores and
		/// sends nothing.
		/// </summary>
		public static bool Net_BattleRoomTicket(byte[] ar)
		{
			BATTLE_ROOM_TICKET_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<BATTLE_ROOM_TICKET_INFO_RES_S_TO_C>(ar);
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvBattleRoomTicketInfo(ref recv);
				
				BATTLE_ROOM_REQ_C_TO_S send = new BATTLE_ROOM_REQ_C_TO_S(true);
				Send( LINE.GAME, MSGT.USER, USER_MSG.BATTLE_ROOM_REQ, send);
			}
				break;
			default:
				break;
			}
			
			return true;
		}
		
		/// <summary>
		/// Battle room info is stored only on success. Other codes are ignored.
		/// </summary>
		public static bool Net_BattleRoomInfo(byte[] ar)
		{
			BATTLE_ROOM_RES_S_TO_C recv = Util.NetUtil.PACKET<BATTLE_ROOM_RES_S_TO_C>(ar);
			switch(recv.nResult)
			{
			case (int)NET_RESULT.RES_SUCCESS:
			{
				User.RecvBattleRoomInfo(ref recv);
			}
				break;
			default:
				break;
			}
			
			return true;
		}
		/// <summary>
		/// AP, SP and GP updates go straight to User without a result check. The receiver gets the
		/// whole reply by ref.
		/// </summary>
		public static bool Net_ApUpdate(byte[] ar)
		{
			AP_UPDATE_RES_S_TO_C recv = Util.NetUtil.PACKET<AP_UPDATE_RES_S_TO_C>(ar);
			
			User.RecvAp(ref recv);
			return true;
		}
		
		public static bool Net_SpUpdate(byte[] ar)
		{
			SP_UPDATE_RES_S_TO_C recv = Util.NetUtil.PACKET<SP_UPDATE_RES_S_TO_C>(ar);
			
			User.RecvSp(ref recv);
			return true;
		}
		
		public static bool Net_GpUpdate(byte[] ar)
		{
			GP_UPDATE_RES_S_TO_C recv = Util.NetUtil.PACKET<GP_UPDATE_RES_S_TO_C>(ar);
			
			User.RecvGp(ref recv);
			return true;
		}
		
		/// <summary>
		/// The unit table entry for recv.Unit.wIdx decides whether the new entry goes into the pet
		/// list or the unit list. byType 1 also queues the unit in Store.m_aEventUnitTbl. The event
		/// display starts only while m_bEventUnit is false, so units that arrive after it has been
		/// triggered are just added to the queue.
		/// </summary>
		public static bool Net_AddUnit(byte[] ar)
		{
			ADD_UNIT_RES_S_TO_C recv = Util.NetUtil.PACKET<ADD_UNIT_RES_S_TO_C>(ar);
			
			CUnitData tbl = UnitTbl.GetData(recv.Unit.wIdx);
			
			// The table lookup happens before the add, so the table must contain an entry for the
			// received index.
			if(tbl.unitDataType == eUnitDataType.Pet)
			{
				User.AddPet(new UNIT_DATA(recv.Unit), true);
			}
			else
			{
				User.AddUnit(new UNIT_DATA(recv.Unit), true);
			}
			
			// Only the byType 1 case feeds the event queue. Other types just add the unit.
			if(recv.byType == 1)
			{
				Store.m_aEventUnitTbl.Add(UnitTbl.GetData(recv.Unit.wIdx));
				
				if(!Store.m_bEventUnit)
				{
					Store.ProcShowEventUnit();
					
					Store.m_bEventUnit = true;
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Party edit, unit sell and unit extract replies are passed to Party by ref, with no
		/// checks here.
		/// </summary>
		public static bool Net_EditParty(byte[] ar)
		{
			EDIT_PARTY_RES_S_TO_C recv = Util.NetUtil.PACKET<EDIT_PARTY_RES_S_TO_C>(ar);

			Party.RecvEditParty(ref recv);
			return true;
		}

		public static bool Net_SellUnit(byte[] ar)
		{
			SELL_UNIT_RES_S_TO_C recv = Util.NetUtil.PACKET<SELL_UNIT_RES_S_TO_C>(ar);
			
			Party.RecvSellUnit(ref recv);
			return true;
		}
		
		public static bool Net_ExtractUnit(byte[] ar)
		{
			EXTRACT_UNIT_RES_S_TO_C recv = Util.NetUtil.PACKET<EXTRACT_UNIT_RES_S_TO_C>(ar);
			
			Party.RecvExtractUnitRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// Units and pets share one reply type. UnitUpgrade.m_eUpGradeUnit, which is client-side
		/// state, decides which receiver runs.
		/// </summary>
		public static bool Net_UpgradeUnit(byte[] ar)
		{
			UPGRADE_UNIT_RES_S_TO_C recv = Util.NetUtil.PACKET<UPGRADE_UNIT_RES_S_TO_C>(ar);
			
			if(UnitUpgrade.m_eUpGradeUnit == UnitUpgrade.eUpGradeUnit.Pet)
			{// 펫의 경우.
				 UnitUpgrade.RecvUpgradePet(ref recv); 
			}
			else
			{
				UnitUpgrade.RecvUpgradeUnit(ref recv);
			}
			return true;
		}
		
		/// <summary>
		/// Evolution, succession, transcendence, enchant and skill level-up replies are each passed
		/// by ref to their own receiver class.
		/// </summary>
		public static bool Net_EvolutionUnit(byte[] ar)
		{
			EVOLUTION_UNIT_RES_S_TO_C recv = Util.NetUtil.PACKET<EVOLUTION_UNIT_RES_S_TO_C>(ar);
			
			UnitEvolution.RecvUnitEvolutionRes(ref recv);
			return true;
		}
		
		public static bool Net_SuccessionUnit(byte[] ar)
		{
			SUCCESSION_UNIT_RES_S_TO_C recv = Util.NetUtil.PACKET<SUCCESSION_UNIT_RES_S_TO_C>(ar);
			
			UnitSuccession.RecvUnitSuccesionRes(ref recv);
			return true;
		}
		
		public static bool Net_TranscendenceUnit(byte[] ar)
		{
			TRANSCENDENCE_UNIT_RES_S_TO_C recv = Util.NetUtil.PACKET<TRANSCENDENCE_UNIT_RES_S_TO_C>(ar);
			
			UnitTranscendence.RecvUnitTranscendenceRes(ref recv);
			return true;
		}
		
		public static bool Net_UnitEnchant(byte[] ar)
		{
			UNIT_ENCHANT_RES_S_TO_C recv = Util.NetUtil.PACKET<UNIT_ENCHANT_RES_S_TO_C>(ar);
			UnitEnchant.RecvUnitEnchantRes(ref recv);
			return true;
		}
		
		public static bool Net_UnitSkillLvUp(byte[] ar)
		{
			UNIT_SKILL_LV_UP_RES_S_TO_C recv = Util.NetUtil.PACKET<UNIT_SKILL_LV_UP_RES_S_TO_C>(ar);
			
			UnitProfile.RecvUnitSkillLvUp(ref recv);
			return true;
		}
		
		/// <summary>
		/// The item is wrapped in a new ITEM_DATA and added with the flag set to true. Every add
		/// handler in this group passes true.
		/// </summary>
		public static bool Net_AddItem(byte[] ar)
		{
			ADD_ITEM_RES_S_TO_C recv = Util.NetUtil.PACKET<ADD_ITEM_RES_S_TO_C>(ar);
			User.AddItem(new ITEM_DATA(recv.Item), true);
			return true;
		}
		
		public static bool Net_SellItem(byte[] ar)
		{
			SELL_ITEM_RES_S_TO_C recv = Util.NetUtil.PACKET<SELL_ITEM_RES_S_TO_C>(ar);
			
			InvenItem.RecvSellItemRes(ref recv);
			return true;
		}
		
		public static bool Net_DismantleItem(byte[] ar)
		{
			DISMANTLE_ITEM_RES_S_TO_C recv = Util.NetUtil.PACKET<DISMANTLE_ITEM_RES_S_TO_C>(ar);
			
			InvenItem.RecvDismantleItemRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// Equip and unequip replies for items and soul stones are registered but only return true.
		/// Their bodies are not unpacked.
		/// </summary>
		public static bool Net_EquipItem(byte[] ar)
		{
			return true;
		}
		
		public static bool Net_UnequipItem(byte[] ar)
		{
			return true;
		}
		
		public static bool Net_EquipSoulStone(byte[] ar)
		{
			return true;
		}
		
		public static bool Net_UnequipSoulStone(byte[] ar)
		{
			return true;
		}
		
		/// <summary>
		/// Item make, upgrade and dismantle replies go to their own UI and system classes.
		/// Net_ItemMake and Net_ItemDismantle log their names first.
		/// </summary>
		public static bool Net_ItemMake(byte[] ar)
		{
			CpDebug.Log("Net_ItemMake");
			ITEM_MAKE_RES_S_TO_C recv = Util.NetUtil.PACKET<ITEM_MAKE_RES_S_TO_C>(ar);
			
			CpUI_ItemMake_Popup.RecvItemMake(ref recv);
			return true;
		}
		
		public static bool Net_ItemUpgrade(byte[] ar)
		{
			ITEM_UPGRADE_RES_S_TO_C recv = Util.NetUtil.PACKET<ITEM_UPGRADE_RES_S_TO_C>(ar);
			
			ItemUpgrade.RecvItemUpgrade(ref recv);
			return true;
		}
		
		public static bool Net_ItemDismantle(byte[] ar)
		{
			CpDebug.Log("Net_ItemDismantle");
			ITEM_DISMANTLE_RES_S_TO_C recv = Util.NetUtil.PACKET<ITEM_DISMANTLE_RES_S_TO_C>(ar);
			
			ItemDismantle.RecvItemDismantle(ref recv);
			return true;
		}
		
		public static bool Net_ItemUseRandomBox(byte[] ar)
		{
			ITEM_USE_RANDOMBOX_RES_S_TO_C recv = Util.NetUtil.PACKET<ITEM_USE_RANDOMBOX_RES_S_TO_C>(ar);
			
			TooltipItem.RecvUseRandomBoxRes(ref recv);
			return true;
		}
		
		public static bool Net_ItemUseVipExp(byte[] ar)
		{
			ITEM_USE_VIPEXP_RES_S_TO_C recv = Util.NetUtil.PACKET<ITEM_USE_VIPEXP_RES_S_TO_C>(ar);
			
			TooltipItem.RecvUseVipExpRes(ref recv);
			return true;
		}

		public static bool Net_AddCard(byte[] ar)
		{
			CpDebug.Log("Net_AddCard");
			ADD_CARD_RES_S_TO_C recv = Util.NetUtil.PACKET<ADD_CARD_RES_S_TO_C>(ar);
			
			User.AddCard(new CARD_DATA(recv.Card), true);
			return true;
		}
		
		/// <summary>
		/// Item slot purchase. The new slot count and the remaining gems come from the reply. The
		/// item inventory view is refreshed only while it is showing, and the tray always.
		/// </summary>
		public static bool Net_AddItemSlot(byte[] ar)
		{
			ADD_ITEMSLOT_RES_S_TO_C recv = Util.NetUtil.PACKET<ADD_ITEMSLOT_RES_S_TO_C>(ar);
			
			User.data.byItemSlotCnt = (byte)recv.wCount;
			
			User.data.nGem = recv.nGem;

			if(InvenItem.IsShow())
			{
				InvenItem.m_CpUI_InvenItem.UpdateUI();
			}

			CpUI_TrayUserInfo.UpdateUI_UserInfo();
			return true;
		}
		
		/// <summary>
		/// For unit slots, only the first visible view among item inventory, unit inventory and
		/// party is refreshed, checked in that order.
		/// </summary>
		public static bool Net_AddUnitSlot(byte[] ar)
		{
			ADD_UNITSLOT_RES_S_TO_C recv = Util.NetUtil.PACKET<ADD_UNITSLOT_RES_S_TO_C>(ar);
			
			User.data.byUnitSlotCnt = (byte)recv.wCount;
			
			User.data.nGem = recv.nGem;

			if(InvenItem.IsShow())
				InvenItem.m_CpUI_InvenItem.UpdateUI();
			else if(InvenUnit.IsShow())
			{
				InvenUnit.m_CpUI_InvenUnit.UpdateUI();
			}
			else if(Party.IsShow())
				Party.m_CpUI_Party.UpdateUI();

			CpUI_TrayUserInfo.UpdateUI_UserInfo();
			return true;
		}
		
		/// <summary>
		/// Pet slots use the same count-and-gem update and the same refresh order as unit slots.
		/// </summary>
		public static bool Net_AddPetSlot(byte[] ar)
		{
			ADD_PETSLOT_RES_S_TO_C recv = Util.NetUtil.PACKET<ADD_PETSLOT_RES_S_TO_C>(ar);
			
			User.data.byPetSlotCnt = (byte)recv.wCount;
			
			User.data.nGem = recv.nGem;

			if(InvenItem.IsShow())
				InvenItem.m_CpUI_InvenItem.UpdateUI();
			else if(InvenUnit.IsShow())
				InvenUnit.m_CpUI_InvenUnit.UpdateUI();
			else if(Party.IsShow())
				Party.m_CpUI_Party.UpdateUI();

			CpUI_TrayUserInfo.UpdateUI_UserInfo();
			return true;
		}
		
		/// <summary>
		/// Card slots refresh only the item inventory view and the tray.
		/// </summary>
		public static bool Net_AddCardSlot(byte[] ar)
		{
			ADD_CARDSLOT_RES_S_TO_C recv = Util.NetUtil.PACKET<ADD_CARDSLOT_RES_S_TO_C>(ar);
			
			User.data.byCardSlotCnt = (byte)recv.wCount;
			
			User.data.nGem = recv.nGem;

			if(InvenItem.IsShow())
			{
				InvenItem.m_CpUI_InvenItem.UpdateUI();
			}

			CpUI_TrayUserInfo.UpdateUI_UserInfo();
			return true;
		}
		
		/// <summary>
		/// Soul stone slots follow the same pattern as card slots.
		/// </summary>
		public static bool Net_AddSoulStoneSlot(byte[] ar)
		{
			ADD_SOUL_STONE_SLOT_RES_S_TO_C recv = Util.NetUtil.PACKET<ADD_SOUL_STONE_SLOT_RES_S_TO_C>(ar);
			
			User.data.bySoulStoneSlotCnt = (byte)recv.wCount;
			
			User.data.nGem = recv.nGem;

			if(InvenItem.IsShow())
			{
				InvenItem.m_CpUI_InvenItem.UpdateUI();
			}
			
			CpUI_TrayUserInfo.UpdateUI_UserInfo();
			return true;
		}
		
		/// <summary>
		/// Item card slot replies go to TooltipItem, which owns that flow.
		/// </summary>
		public static bool Net_AddItemCardSlot(byte[] ar)
		{
			ADD_ITEM_CARDSLOT_RES_S_TO_C recv = Util.NetUtil.PACKET<ADD_ITEM_CARDSLOT_RES_S_TO_C>(ar);
			TooltipItem.RecvAddItemCardSlot(ref recv);
			return true;
		}
		
		/// <summary>
		/// Any non-zero result, or an item that is missing or invalid in the inventory, ends the
		/// handler with no change. Otherwise the right tooltip closes, a message is shown, one
		/// potion is consumed, and AP is set to the server's value.
		/// </summary>
		public static bool Net_UseApPotion(byte[] ar)
		{
			USE_AP_POTION_RES_S_TO_C recv = Util.NetUtil.PACKET<USE_AP_POTION_RES_S_TO_C>(ar);

			if(recv.nResult != 0)
			{
				return true;
			}

			CItem item = User.GetItem(recv.UseItem, eFromType.Inven);

			if(item == null || !item.IsValid())
			{
				return true;
			}
			
			TooltipItem.Close( eTTSide.Right);
			// nValueMin 6 gets its own text. Every other value shows a message formatted with
			// nFuncValue.
			if(item.m_Tbl.nValueMin == 6)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_APMSG03"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);		
			}
			else
			{
				MsgBox.Open( eMsgBoxType.OneButton, string.Format(KW.Get("STR_MSG_APMSG01"), item.m_Tbl.nFuncValue), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);		
			}
			
			// The last potion in a stack clears the slot with Init instead of leaving a count of
			// 0. A count of 3 becomes 2, and a count of 1 empties the slot.
			if(item.m_Data.nCount > 1)
			{
				item.m_Data.nCount--;
			}
			else
			{
				item.Init();
			}
			
			
			// AP is overwritten with the server total. It is not incremented locally.
			User.data.nAp = recv.nAp;
			
			if(CpUI_InvenItem.m_This != null)
			{
				CpUI_InvenItem.m_This.UpdateUI();
			}
			CpUI_TrayUserInfo.UpdateUI_UserInfo();
			// In an endless dungeon or labyrinth stage with auto replay on, the AP potion reply
			// also calls Party.StartReEnter. The null check on the stage table guards the case
			// where no stage is loaded.
			if(Stage.m_Stage.tbl != null && (Stage.m_Stage.tbl.StageType == eStageType.EndlessDungeon || Stage.m_Stage.tbl.StageType == eStageType.Labyrinth))
			{
				if(User.bAutoReplay == true)
				{
					Party.StartReEnter();
				}
			}
			return true;
		}
		
		/// <summary>
		/// Same flow as the AP potion, applied to SP, but without the auto-replay restart.
		/// </summary>
		public static bool Net_UseSpPotion(byte[] ar)
		{
			USE_SP_POTION_RES_S_TO_C recv = Util.NetUtil.PACKET<USE_SP_POTION_RES_S_TO_C>(ar);

			if(recv.nResult != 0)
			{
				return true;
			}

			CItem item = User.GetItem(recv.UseItem, eFromType.Inven);

			if(item == null || !item.IsValid())
			{
				return true;
			}
			
			TooltipItem.Close( eTTSide.Right);
			if(item.m_Tbl.nValueMin == 6)
			{
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_SPMSG03"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);		
			}
			else
			{
				MsgBox.Open( eMsgBoxType.OneButton, string.Format(KW.Get("STR_MSG_SPMSG01"), item.m_Tbl.nFuncValue), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);		
			}

			if(item.m_Data.nCount > 1)
			{
				item.m_Data.nCount--;
			}
			else
			{
				item.Init();
			}
			
			
			User.data.nSp = recv.nSp;

			if(CpUI_InvenItem.m_This != null)
			{
				CpUI_InvenItem.m_This.UpdateUI();
			}
			CpUI_TrayUserInfo.UpdateUI_UserInfo();
			return true;
		}
		
		/// <summary>
		/// The GP purchase reply is passed to Party by ref.
		/// </summary>
		public static bool Net_BuyGp(byte[] ar)
		{
			BUY_GP_RES_S_TO_C recv = Util.NetUtil.PACKET<BUY_GP_RES_S_TO_C>(ar);
			
			Party.RecvBuyGP(ref recv);
			return true;
		}
		
		/// <summary>
		/// Card sell replies go to InvenItem, and card and soul stone mixing to their own classes.
		/// </summary>
		public static bool Net_SellCard(byte[] ar)
		{
			CpDebug.Log("Net_SellCard");
			SELL_CARD_RES_S_TO_C recv = Util.NetUtil.PACKET<SELL_CARD_RES_S_TO_C>(ar);
			
			InvenItem.RecvSellCardRes(ref recv);
			return true;
		}
		
		public static bool Net_CardMix(byte[] ar)
		{
			CARD_MIX_RES_S_TO_C recv = Util.NetUtil.PACKET<CARD_MIX_RES_S_TO_C>(ar);
			
			CardMix.RecvCardMix(ref recv);
			return true;
		}
		
		public static bool Net_SoulStoneMix(byte[] ar)
		{
			SOUL_STONE_MIX_RES_S_TO_C recv = Util.NetUtil.PACKET<SOUL_STONE_MIX_RES_S_TO_C>(ar);
			
			SoulStoneMix.RecvSoulStoneMix(ref recv);
			return true;
		}
		
		/// <summary>
		/// Essence, piece and soul stone adds wrap the received data in ITEM_DATA with the flag
		/// true. Medals also take a third argument, false.
		/// </summary>
		public static bool Net_AddEssence(byte[] ar)
		{
			ADD_ESSENCE_RES_S_TO_C recv = Util.NetUtil.PACKET<ADD_ESSENCE_RES_S_TO_C>(ar);
			
			User.AddEssence(new ITEM_DATA(recv.Essence), true);
			return true;
		}
		
		public static bool Net_AddPiece(byte[] ar)
		{
			ADD_PIECE_RES_S_TO_C recv = Util.NetUtil.PACKET<ADD_PIECE_RES_S_TO_C>(ar);
			
			User.AddPiece(new ITEM_DATA(recv.Piece), true);
			return true;
		}
		
		public static bool Net_AddMedal(byte[] ar)
		{
			ADD_MEDAL_RES_S_TO_C recv = Util.NetUtil.PACKET<ADD_MEDAL_RES_S_TO_C>(ar);
			
			User.AddMedal(new ITEM_DATA(recv.Medal), true, false);
			return true;
		}
		
		public static bool Net_AddSoulStone(byte[] ar)
		{
			ADD_SOUL_STONE_RES_S_TO_C recv = Util.NetUtil.PACKET<ADD_SOUL_STONE_RES_S_TO_C>(ar);
			
			User.AddSoulStone(new ITEM_DATA(recv.SoulStone), true);
			return true;
		}
		
		/// <summary>
		/// Card equip and unequip replies are routed to TooltipItem.
		/// </summary>
		public static bool Net_EquipCard(byte[] ar)
		{
			EQUIP_CARD_RES_S_TO_C recv = Util.NetUtil.PACKET<EQUIP_CARD_RES_S_TO_C>(ar);
			
			TooltipItem.RecvEquipItemCard(ref recv);
			return true;
		}
		
		public static bool Net_UnequipCard(byte[] ar)
		{
			UNEQUIP_CARD_RES_S_TO_C recv = Util.NetUtil.PACKET<UNEQUIP_CARD_RES_S_TO_C>(ar);
			
			TooltipItem.RecvUnequipItemCard(ref recv);
			return true;
		}
		
		/// <summary>
		/// A newly added stage is recorded through User.
		/// </summary>
		public static bool Net_AddStage(byte[] ar)
		{
			CpDebug.Log("Net_AddStage");
			ADD_STAGE_RES_S_TO_C recv = Util.NetUtil.PACKET<ADD_STAGE_RES_S_TO_C>(ar);
			
			User.RecvAddStage(ref recv);
			return true;
		}
		
		/// <summary>
		/// Full user data and hero summon data updates are handed to User by ref.
		/// </summary>
		public static bool Net_UserDataUpdate(byte[] ar)
		{
			USER_DATA_UPDATE_RES_S_TO_C recv = Util.NetUtil.PACKET<USER_DATA_UPDATE_RES_S_TO_C>(ar);

			User.RecvUserData(ref recv);
			return true;
		}
		
		public static bool Net_UserHeroSummonUpdate(byte[] ar)
		{
			USER_HERO_SUMMON_UPDATE_RES_S_TO_C recv = Util.NetUtil.PACKET<USER_HERO_SUMMON_UPDATE_RES_S_TO_C>(ar);
			
			User.RecvUserHeroSummonData(ref recv);
			return true;
		}
		
		/// <summary>
		/// Comment and tutorial replies are logged by name, then passed to their receivers.
		/// </summary>
		public static bool Net_UserUpdateComment(byte[] ar)
		{
			CpDebug.Log("Net_UserUpdateComment");
			UPDATE_COMMENT_RES_S_TO_C recv = Util.NetUtil.PACKET<UPDATE_COMMENT_RES_S_TO_C>(ar);
			
			UserProfile.RecvUpdateComment(ref recv);
			return true;
		}
		
		public static bool Net_UserUpdateTutorial(byte[] ar)
		{
			CpDebug.Log("Net_UserUpdateTutorial");
			TUTORIAL_RES_S_TO_C recv = Util.NetUtil.PACKET<TUTORIAL_RES_S_TO_C>(ar);
			
			Tutorial.RecvTutorial(ref recv);
			return true;
		}

		/// <summary>
		/// Logs the same text as the plain tutorial handler, but passes the IgnoreQuater reply to
		/// its own receiver.
		/// </summary>
		public static bool Net_UserUpdateTutorial_IgnoreQuater(byte[] ar)
		{
			CpDebug.Log("Net_UserUpdateTutorial");
			TUTORIAL_IGNORE_QUATER_RES_S_TO_C recv = Util.NetUtil.PACKET<TUTORIAL_IGNORE_QUATER_RES_S_TO_C>(ar);

			Tutorial.RecvTutorial_IgnoreQuater(ref recv);
			return true;
		}
		
		/// <summary>
		/// Explore replies are forwarded to Stage unchanged, one receiver per reply type.
		/// </summary>
		public static bool Net_EnterStageRes(byte[] ar)
		{
			ENTER_STAGE_RES_S_TO_C recv = Util.NetUtil.PACKET<ENTER_STAGE_RES_S_TO_C>(ar);
			
			Stage.RecvEnterStageRes(ref recv);
			
			return true;
		}
		
		public static bool Net_ExploreEventRes(byte[] ar)
		{
			EXPLORE_EVENT_RES_S_TO_C recv = Util.NetUtil.PACKET<EXPLORE_EVENT_RES_S_TO_C>(ar);

			Stage.RecvExploreEventRes(ref recv);
			
			return true;
		}
		
		public static bool Net_LeaveStageRes(byte[] ar)
		{
			LEAVE_STAGE_RES_S_TO_C recv = Util.NetUtil.PACKET<LEAVE_STAGE_RES_S_TO_C>(ar);
			
			Stage.RecvLeaveStageRes(ref recv);
			return true;
		}
		
		public static bool Net_StageLvMaxRewardRes(byte[] ar)
		{
			STAGE_LV_MAX_REWARD_RES_S_TO_C recv = Util.NetUtil.PACKET<STAGE_LV_MAX_REWARD_RES_S_TO_C>(ar);
			
			Stage.RecvStageLvMaxRewardRes(ref recv);
			return true;
		}
		
		public static bool Net_RetryEndlessDungeonRes(byte[] ar)
		{
			RETRY_ENDLESS_DUNGEON_RES_S_TO_C recv = Util.NetUtil.PACKET<RETRY_ENDLESS_DUNGEON_RES_S_TO_C>(ar);
			
			Stage.RecvRetryEndlessDungeonRes(ref recv);
			return true;
		}
		
		public static bool Net_RetryRaidRes(byte[] ar)
		{
			RETRY_RAID_RES_S_TO_C recv = Util.NetUtil.PACKET<RETRY_RAID_RES_S_TO_C>(ar);
			
			Stage.RecvRetryRaidRes(ref recv);
			return true;
		}
		
		public static bool Net_EnterNextFloorRes(byte[] ar)
		{
			ENTER_NEXT_FLOOR_RES_S_TO_C recv = Util.NetUtil.PACKET<ENTER_NEXT_FLOOR_RES_S_TO_C>(ar);
			
			Stage.RecvEnterNextFloorRes(ref recv);
			return true;
		}
		
		public static bool Net_ContinueStageRes(byte[] ar)
		{
			CONTINUE_STAGE_RES_S_TO_C recv = Util.NetUtil.PACKET<CONTINUE_STAGE_RES_S_TO_C>(ar);
			
			Stage.RecvContinueStageRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// Battle-line action replies for move, action, bullet, attack and skill go to
		/// RealTimeRaid.
		/// </summary>
		public static bool Net_ActMoveToPosRes(byte[] ar)
		{
			ACT_MOVE_RES_S_TO_C recv = Util.NetUtil.PACKET<ACT_MOVE_RES_S_TO_C>(ar);
			
			RealTimeRaid.RecvActMoveToPosRes(ref recv);
			
			return true;
		}
		
		public static bool Net_ActActionRes(byte[] ar)
		{
			ACT_ACTION_RES_S_TO_C recv = Util.NetUtil.PACKET<ACT_ACTION_RES_S_TO_C>(ar);
			
			RealTimeRaid.RecvActActionRes(ref recv);
			return true;
		}
		
		public static bool Net_ActFireBulletRes(byte[] ar)
		{
			ACT_FIRE_BULLET_RES_S_TO_C recv = Util.NetUtil.PACKET<ACT_FIRE_BULLET_RES_S_TO_C>(ar);
			
			RealTimeRaid.RecvActFireBulletRes(ref recv);
			return true;
		}
		
		public static bool Net_ActAttackRes(byte[] ar)
		{
			ACT_ATTACK_HIT_RES_S_TO_C recv = Util.NetUtil.PACKET<ACT_ATTACK_HIT_RES_S_TO_C>(ar);

			RealTimeRaid.RecvActAttackRes(ref recv);
			return true;
		}
		
		public static bool Net_ActSkillRes(byte[] ar)
		{
			ACT_SKILL_HIT_RES_S_TO_C recv = Util.NetUtil.PACKET<ACT_SKILL_HIT_RES_S_TO_C>(ar);
			
			RealTimeRaid.RecvActSkillRes(ref recv);
			return true;
		}
		
		public static bool Net_ActSkillListRes(byte[] ar)
		{
			ACT_SKILL_HIT_LIST_RES_S_TO_C recv = Util.NetUtil.PACKET<ACT_SKILL_HIT_LIST_RES_S_TO_C>(ar);
			
			RealTimeRaid.RecvActSkillListRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// Both the actor and target indexes are resolved to units through RealTimeRaid before
		/// Stage applies the buff.
		/// </summary>
		public static bool Net_ActBuffAddRes(byte[] ar)
		{
			ACT_BUFF_ADD_RES_S_TO_C recv = Util.NetUtil.PACKET<ACT_BUFF_ADD_RES_S_TO_C>(ar);
			
			// fTime is scaled by 0.001 before use; a received 2500 becomes 2.5.
			recv.fTime					= recv.fTime * 0.001f;
			
			Stage.RecvActBuffAddRes(ref recv, RealTimeRaid.GetUnitByIdx(recv.byActorIdx), RealTimeRaid.GetUnitByIdx(recv.byTargetIdx));
			return true;
		}
		
		/// <summary>
		/// Buff removal resolves the same two units but passes no scaled time.
		/// </summary>
		public static bool Net_ActBuffRemoveRes(byte[] ar)
		{
			ACT_BUFF_REMOVE_RES_S_TO_C recv = Util.NetUtil.PACKET<ACT_BUFF_REMOVE_RES_S_TO_C>(ar);
			
			Stage.RecvActBuffRemoveRes(ref recv, RealTimeRaid.GetUnitByIdx(recv.byActorIdx), RealTimeRaid.GetUnitByIdx(recv.byTargetIdx));
			return true;
		}
		
		/// <summary>
		/// Boss takeoff and battle rewards arrive on the game line and go to Stage.
		/// </summary>
		public static bool Net_ActBossTakeoffRes( byte[] ar )
		{
			ACT_BOSS_TAKEOFF_RES_S_TO_C recv = Util.NetUtil.PACKET<ACT_BOSS_TAKEOFF_RES_S_TO_C>(ar);
			
			Stage.RecvActBossTakeoffRes(ref recv);
			return true;
		}

		/// <summary>
		/// Battle reward replies go to Stage, which handles the reward flow.
		/// </summary>
		public static bool Net_BattleRewardRes(byte[] ar)
		{
			BATTLE_REWARD_RES_S_TO_C recv = Util.NetUtil.PACKET<BATTLE_REWARD_RES_S_TO_C>(ar);
			
			Stage.RecvBattleRewardRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// Battle room replies are passed to BattleRecord, one receiver per reply type.
		/// </summary>
		public static bool Net_CreateBattleRoomRes(byte[] ar)
		{
			CREATE_BATTLE_ROOM_RES_S_TO_C recv = Util.NetUtil.PACKET<CREATE_BATTLE_ROOM_RES_S_TO_C>(ar);
			
			BattleRecord.RecvCreateBattleRoomRes(ref recv);
			return true;
		}
		
		public static bool Net_EnterBattleRoomRes(byte[] ar)
		{
			ENTER_BATTLE_ROOM_RES_S_TO_C recv = Util.NetUtil.PACKET<ENTER_BATTLE_ROOM_RES_S_TO_C>(ar);
			
			BattleRecord.RecvEnterBattleRoomRes(ref recv);
			return true;
		}
		
		public static bool Net_BattleRoomMsgRes(byte[] ar)
		{
			BATTLE_ROOM_MSG_RES_S_TO_C recv = Util.NetUtil.PACKET<BATTLE_ROOM_MSG_RES_S_TO_C>(ar);
			
			BattleRecord.RecvBattleRoomMsgRes(ref recv);
			return true;
		}
		
		public static bool Net_BRUserDataRes(byte[] ar)
		{
			BATTLE_ROOM_UPDATE_RES_S_TO_C recv = Util.NetUtil.PACKET<BATTLE_ROOM_UPDATE_RES_S_TO_C>(ar);
			
			BattleRecord.RecvBRUserDataRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// The header reply is registered but not read. The full room data arrives through
		/// BATTLE_ROOM_INFO_RES and Net_BRInfoRes.
		/// </summary>
		public static bool Net_BRInfoHeaderRes(byte[] ar)
		{
			return true;
		}
		
		public static bool Net_BRInfoRes(byte[] ar)
		{
			BATTLE_ROOM_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<BATTLE_ROOM_INFO_RES_S_TO_C>(ar);
			
			BattleRecord.RecvBRInfoRes(ref recv);
			return true;
		}
		
		public static bool Net_BattleRecordRewardRes(byte[] ar)
		{
			BATTLE_RECORD_REWARD_RES_S_TO_C recv = Util.NetUtil.PACKET<BATTLE_RECORD_REWARD_RES_S_TO_C>(ar);
			
			BattleRecord.RecvBattleRecordRewardRes(ref recv);
			return true;
		}

		public static bool Net_BattleRecordAllRewardRes(byte[] ar)
		{
			BATTLE_RECORD_ALL_REWARD_RES_S_TO_C recv = Util.NetUtil.PACKET<BATTLE_RECORD_ALL_REWARD_RES_S_TO_C>(ar);
			
			BattleRecord.RecvBattleRecordAllRewardRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// Summon replies for the hero, its resets and rewards also go to BattleRecord.
		/// </summary>
		public static bool Net_SummonHeroRes(byte[] ar)
		{
			SUMMON_HERO_RES_S_TO_C recv = Util.NetUtil.PACKET<SUMMON_HERO_RES_S_TO_C>(ar);
			
			BattleRecord.RecvSummonHeroRes(ref recv);
			return true;
		}
		
		public static bool Net_ResetSummonCountRes(byte[] ar)
		{
			RESET_SUMMON_COUNT_RES_S_TO_C recv = Util.NetUtil.PACKET<RESET_SUMMON_COUNT_RES_S_TO_C>(ar);
			
			BattleRecord.RecvResetSummonCountRes(ref recv);
			return true;
		}
		
		public static bool Net_ResetSummonCooldownRes(byte[] ar)
		{
			RESET_SUMMON_COOL_DOWN_RES_S_TO_C recv = Util.NetUtil.PACKET<RESET_SUMMON_COOL_DOWN_RES_S_TO_C>(ar);
			
			BattleRecord.RecvResetSummonCooldownRes(ref recv);
			return true;
		}
		
		public static bool Net_ResetSummonLevelRes(byte[] ar)
		{
			RESET_SUMMON_LEVEL_RES_S_TO_C recv = Util.NetUtil.PACKET<RESET_SUMMON_LEVEL_RES_S_TO_C>(ar);
			
			BattleRecord.RecvResetSummonLevelRes(ref recv);
			return true;
		}
		
		public static bool Net_ShowSummonRewardRes(byte[] ar)
		{
			SHOW_SUMMON_REWARD_RES_S_TO_C recv = Util.NetUtil.PACKET<SHOW_SUMMON_REWARD_RES_S_TO_C>(ar);
			
			BattleRecord.RecvShowSummonRewardRes(ref recv);
			return true;
		}
		
		public static bool Net_ReceiveSummonRewardRes(byte[] ar)
		{
			RECEIVE_SUMMON_REWARD_RES_S_TO_C recv = Util.NetUtil.PACKET<RECEIVE_SUMMON_REWARD_RES_S_TO_C>(ar);
			
			BattleRecord.RecvReceiveSummonRewardRes(ref recv);
			return true;
		}

		/// <summary>
		/// The queue reply is not unpacked. Receiving it is enough to show the Battle UI with
		/// argument 3.
		/// </summary>
		public static bool Net_EnterBattleArenaQueueRes(byte[] ar)
		{
			UIMgr.Show(eUI.Battle, 3, true);
			return true;
		}
		
		/// <summary>
		/// Quest update, reward and chapter replies go to Quest by ref.
		/// </summary>
		public static bool Net_QuestUpdateRes(byte[] ar)
		{
			QUEST_UPDATE_RES_S_TO_C recv = Util.NetUtil.PACKET<QUEST_UPDATE_RES_S_TO_C>(ar);
			Quest.RecvQuestUpdateRes(ref recv);
			return true;
		}
		
		public static bool Net_QuestRewardRes(byte[] ar)
		{
			QUEST_REWARD_RES_S_TO_C recv = Util.NetUtil.PACKET<QUEST_REWARD_RES_S_TO_C>(ar);
			Quest.RecvQuestRewardRes(ref recv);
			return true;
		}
		public static bool Net_QuestUpdateChapterRes(byte[] ar)
		{
			QUEST_UPDATE_CHAPTER_S_TO_C recv = Util.NetUtil.PACKET<QUEST_UPDATE_CHAPTER_S_TO_C>(ar);
			
			Quest.RecvQuestUpdateChapterRes(ref recv);
			return true;
		}

		/// <summary>
		/// Friend replies log their names, then go to Friend.
		/// </summary>
		public static bool Net_FindFriendRes(byte[] ar)
		{
			CpDebug.Log("Net_FindFriendRes");
			FIND_FRIEND_RES_S_TO_C recv = Util.NetUtil.PACKET<FIND_FRIEND_RES_S_TO_C>(ar);
			Friend.RecvFindFriendRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// Connecting is hidden before the packet is unpacked, so the overlay closes whatever the
		/// result turns out to be.
		/// </summary>
		public static bool Net_FindExplorerRes(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			CpDebug.Log("Net_FindExplorerRes");
			FIND_EXPLORER_RES_S_TO_C recv = Util.NetUtil.PACKET<FIND_EXPLORER_RES_S_TO_C>(ar);
			Friend.RecvFindExplorerRes(ref recv);
			return true;
		}
		
		public static bool Net_InviteFriendRes(byte[] ar)
		{
			CpDebug.Log("Net_InviteFriendRes");
			INVITE_FRIEND_RES_S_TO_C recv = Util.NetUtil.PACKET<INVITE_FRIEND_RES_S_TO_C>(ar);
			Friend.RecvInviteFriendRes(ref recv);
			return true;
		}
		
		public static bool Net_AcceptFriendRes(byte[] ar)
		{
			CpDebug.Log("Net_AcceptFriendRes");
			ACCEPT_FRIEND_RES_S_TO_C recv = Util.NetUtil.PACKET<ACCEPT_FRIEND_RES_S_TO_C>(ar);
			Friend.RecvAcceptFriendRes(ref recv);
			return true;
		}
		
		public static bool Net_RejectFriendRes(byte[] ar)
		{
			CpDebug.Log("Net_RejectFriendRes");
			REJECT_FRIEND_RES_S_TO_C recv = Util.NetUtil.PACKET<REJECT_FRIEND_RES_S_TO_C>(ar);
			Friend.RecvRejectFriendRes(ref recv);
			return true;
		}
		
		public static bool Net_DeleteFriendRes(byte[] ar)
		{
			CpDebug.Log("Net_DeleteFriendRes");
			DELETE_FRIEND_RES_S_TO_C recv = Util.NetUtil.PACKET<DELETE_FRIEND_RES_S_TO_C>(ar);
			Friend.RecvDeleteFriendRes(ref recv);
			return true;
		}
		
		public static bool Net_HCoinToFriendRes(byte[] ar)
		{
			CpDebug.Log("Net_HCoinToFriendRes");
			HCOIN_TO_FRIEND_RES_S_TO_C recv = Util.NetUtil.PACKET<HCOIN_TO_FRIEND_RES_S_TO_C>(ar);
			Friend.RecvHCoinToFriendRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// The visit reply also hides Connecting first, then passes the data to Friend.
		/// </summary>
		public static bool Net_VisitUserRes(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			CpDebug.Log("Net_VisitUserRes");
			VISIT_USER_RES_S_TO_C recv = Util.NetUtil.PACKET<VISIT_USER_RES_S_TO_C>(ar);
			Friend.RecvVisitUserRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// Quadruple and arena class updates go to User after logging.
		/// </summary>
		public static bool Net_QuadRupleUpdate(byte[] ar)
		{
			CpDebug.Log("Net_QuadRupleUpdate");
			USER_QUADRUPLE_RES_S_TO_C recv = Util.NetUtil.PACKET<USER_QUADRUPLE_RES_S_TO_C>(ar);
			
			User.RecvUpdateQuadRuple(ref recv);
			return true;
		}
		
		public static bool Net_UserArenaClassUpdate(byte[] ar)
		{
			CpDebug.Log("Net_UserArenaClassUpdate");
			USER_UPDATE_CLASS_UP_S_TO_C recv = Util.NetUtil.PACKET<USER_UPDATE_CLASS_UP_S_TO_C>(ar);
			
			User.RecvUpdateArenaClass(ref recv);
			return true;
		}
		
		/// <summary>
		/// The registration id reply is accepted and ignored.
		/// </summary>
		public static bool Net_RegistrationIdRes(byte[] ar)
		{
			return true;
		}
		
		/// <summary>
		/// The account change reply only shows a message whose command is Exp_AttrChange. The body
		/// is not read.
		/// </summary>
		public static bool Net_AccountChangeRes(byte[] ar)
		{
			MsgBox.Open(eMsgBoxType.OneButton, KW.Get("MSG_ACCOUNT_LOGOUT00"), null, eCmd.Exp_AttrChange, eCmd.CloseMsgBox);		
			return true;
		}
		
		/// <summary>
		/// The event alarm option update goes to User after logging.
		/// </summary>
		public static bool Net_OptionAlramUpdate(byte[] ar)
		{
			CpDebug.Log("Net_OptionAlram");
			USER_EVENTALRAM_RES_S_TO_C recv = Util.NetUtil.PACKET<USER_EVENTALRAM_RES_S_TO_C>(ar);
			User.RecvUpdateAlram(ref recv);
			return true;
		}
		
		public static bool Net_ExploreWithFriendRes(byte[] ar)
		{
			CpDebug.Log("Net_ExploreWithFriendRes");
			EXPLORE_WITH_FRIEND_RES_S_TO_C recv = Util.NetUtil.PACKET<EXPLORE_WITH_FRIEND_RES_S_TO_C>(ar);
			
			Friend.RecvExploreWithFriendRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// This logs the explore-with-friend label but passes explorer info to Party.
		/// </summary>
		public static bool Net_ExplorerInfoRes(byte[] ar)
		{
			CpDebug.Log("Net_ExploreWithFriendRes");
			EXPLORER_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<EXPLORER_INFO_RES_S_TO_C>(ar);
			
			Party.RecvExplorerInfoRes(ref recv);
			return true;
		}

		/// <summary>
		/// Store and gacha replies, including the 11-pull, go to Store.
		/// </summary>
		public static bool Net_UseStoreRes(byte[] ar)
		{
			USE_STORE_RES_S_TO_C recv = Util.NetUtil.PACKET<USE_STORE_RES_S_TO_C>(ar);
			
			Store.RecvUseStoreRes(ref recv);
			return true;
		}
		
		public static bool Net_UseStoreGachaRes(byte[] ar)
		{
			USE_STORE_GACHA_RES_S_TO_C recv = Util.NetUtil.PACKET<USE_STORE_GACHA_RES_S_TO_C>(ar);
			Store.RecvUseStoreGachaRes(ref recv);
			return true;
		}
		
		public static bool Net_UseStoreGacha11Res(byte[] ar)
		{
			USE_STORE_GACHA_11_RES_S_TO_C recv = Util.NetUtil.PACKET<USE_STORE_GACHA_11_RES_S_TO_C>(ar);
			
			Store.RecvUseStoreGacha11Res(ref recv);
			return true;
		}

		/// <summary>
		/// Gold tree replies go to GoldTree, and the server time reply to User.
		/// </summary>
		public static bool Net_GoldTreeTakeRes(byte[] ar)
		{
			GOLDTREE_TAKE_RES_S_TO_C recv = Util.NetUtil.PACKET<GOLDTREE_TAKE_RES_S_TO_C>(ar);

			GoldTree.RecvGoldTreeTakeRes(ref recv);
			return true;
		}
		
		public static bool Net_ServerTimeRes(byte[] ar)
		{
			SERVER_TIME_RES_S_TO_C recv = Util.NetUtil.PACKET<SERVER_TIME_RES_S_TO_C>(ar);
			
			User.ServerTimeRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// Only the clear data is kept from the labyrinth reply. It is copied directly into
		/// User.data.
		/// </summary>
		public static bool Net_RabyrinthDungeonData(byte[] ar)
		{
			LABYRINTH_DUNGEON_DATA_S_TO_C recv = Util.NetUtil.PACKET<LABYRINTH_DUNGEON_DATA_S_TO_C>(ar);
			User.data.labyrinth_clear_data = recv.nDungeonClearData;
			return true;
		}
		
		/// <summary>
		/// Looks up the item by serial and copies it into Store.m_BaseItem. It then clears every
		/// option slot and rebuilds the item from the reply with its current table, and sets money
		/// from the reply. If a ticket paid for the reset, one ticket is used up. Finally the
		/// reward screen opens and the item tooltip is shown.
		/// </summary>
		public static bool Net_ItemResetOption(byte[] ar)
		{
			ITEM_RESET_OPTION_RES_S_TO_C recv = Util.NetUtil.PACKET<ITEM_RESET_OPTION_RES_S_TO_C>(ar);
			CItem item = User.GetItem(recv.ItemData.Serial);
			
			// The copy has to come before the option arrays are reset, or the saved item would
			// already be blank.
			Store.m_BaseItem.Copy(item);
			
			// Every option and upgrade-option slot gets a fresh CONT_EFFECT before UpdateItem
			// applies the reply's data.
			for(int i = 0; i < item.m_aOption.Length; i++)
				item.m_aOption[i] = new CONT_EFFECT();
			
			for(int i = 0; i < item.m_aUpExOption.Length; i++)
				item.m_aUpExOption[i] = new CONT_EFFECT();
			
			// The item's own table is passed back in, so only the data changes while the table
			// stays the same.
			item.UpdateItem(new ITEM_DATA(recv.ItemData), item.m_Tbl);
			User.data.nMoney = recv.nMoney;
			Store.m_ResetItem = item;
			
			// The ticket stack at CpResetItemOption.m_nTicketIndex loses one. A stack of 1 drops
			// to 0 and is then cleared with Init.
			if(CpResetItemOption.m_eResetCostkind == eResetCostKind.Ticket)
			{
				User.Item[CpResetItemOption.m_nTicketIndex].m_Data.nCount--;
				if(User.Item[CpResetItemOption.m_nTicketIndex].m_Data.nCount == 0)
				{
					User.Item[CpResetItemOption.m_nTicketIndex].Init();
				}
			}

			CpUI_Store_Reward.Show(true, eRewardType.ItemReOption);
			
			CpUI_TrayUserInfo.UpdateUI_UserInfo();

			// The right-side tooltip is reused only when it is visible, is in default mode, and
			// already shows this serial. In every other case the item opens on the left side.
			if(TooltipItem.IsShow(eTTSide.Right) && (int)TooltipItem.aTTType[(int)eTTSide.Right] == (int)TooltipItem.eItemTT.Default && TooltipItem.aItem[(int)eTTSide.Right].m_Data.Serial == item.m_Data.Serial)
			{
				TooltipItem.Show(item, TooltipItem.eUIState.Default, eTTSide.Right);
			}
			else
			{
				TooltipItem.Show(item, TooltipItem.eUIState.Default, eTTSide.Left);
			}
			
			return true;
		}
		
		/// <summary>
		/// Unit shop availability and purchase replies go to Book.
		/// </summary>
		public static bool Net_CanBuyUnit(byte[] ar)
		{
			BUY_UNIT_CAN_RES_S_TO_C recv = Util.NetUtil.PACKET<BUY_UNIT_CAN_RES_S_TO_C>(ar);
			Book.RecvCanBuyUnit(ref recv);
			return true;
		}
		
		public static bool Net_BuyUnit(byte[] ar)
		{
			BUY_UNIT_RES_S_TO_C recv = Util.NetUtil.PACKET<BUY_UNIT_RES_S_TO_C>(ar);
			Book.RecvBuyUnit(ref recv);
			return true;
		}
		
		/// <summary>
		/// The reply is dropped unless Google Play Games reports the player as authenticated. The
		/// quest data handler below applies the same rule.
		/// </summary>
		public static bool Net_GooglePlayDataRes(byte[] ar)
		{
			GOOGLEPLAY_DATA_RES_S_TO_C recv = Util.NetUtil.PACKET<GOOGLEPLAY_DATA_RES_S_TO_C>(ar);
			
			if(GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated() == true)
			{
				User.RecvGoogleData(ref recv);
			}
			return true;
		}
		
		public static bool Net_GooglePlayQuestDataRes(byte[] ar)
		{
			GOOGLEPLAY_QUEST_DATA_RES_S_TO_C recv = Util.NetUtil.PACKET<GOOGLEPLAY_QUEST_DATA_RES_S_TO_C>(ar);
			
			if(GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated() == true)
			{
				User.RecvGoogleQuestData(ref recv);
			}
			return true;
		}

		/// <summary>
		/// Leader unit, connect reward, piece and medal replies each go to their own receiver.
		/// </summary>
		public static bool Net_LeaderUnitUpdateRes(byte[] ar)
		{
			LEADER_UNIT_UPDATE_RES_S_TO_C recv = Util.NetUtil.PACKET<LEADER_UNIT_UPDATE_RES_S_TO_C>(ar);
			UserProfile.RecvUpdateLeaderUnitRes(ref recv);
			
			return true;
		}
		
		public static bool Net_ConnectRewardTakeRes(byte[] ar)
		{
			CONNECTREWARD_TAKE_RES_S_TO_C recv = Util.NetUtil.PACKET<CONNECTREWARD_TAKE_RES_S_TO_C>(ar);
			ConnectReward.RecvConnectRewardTakeRes(ref recv);
			
			return true;
		}

		/// <summary>
		/// Connecting closes first, whatever the outcome. A failure returns with nothing changed.
		/// </summary>
		public static bool Net_ExchangeEssenceRes(byte[] ar)
		{
			EXCHANGE_ESSENCE_RES_S_TO_C recv = Util.NetUtil.PACKET<EXCHANGE_ESSENCE_RES_S_TO_C>(ar);
			Connecting.Show( false, 10.0f, false );
			if( recv.nResult != (int)NET_RESULT.RES_SUCCESS )
				return true;
			// The consumed essence record is added with false, then the resulting one with true,
			// before the exchange screen refreshes.
			User.AddEssence( new ITEM_DATA( recv.ChangeEssence ), false );
			User.AddEssence( new ITEM_DATA( recv.ChangedEssence ), true );
			CpUI_Exchange_Essence.RecvExchangeEssence();
			return true;
		}
		
		/// <summary>
		/// Piece making goes to TooltipItem, and medal upgrades to MedalUpgrade.
		/// </summary>
		public static bool Net_MakePieceRes(byte[] ar)
		{
			MAKE_PIECE_RES_S_TO_C recv = Util.NetUtil.PACKET<MAKE_PIECE_RES_S_TO_C>(ar);
			TooltipItem.RecvMakePiece(ref recv);
			
			return true;
		}
		
		public static bool Net_MedalUpgradeRes(byte[] ar)
		{
			MEDAL_UPGRADE_RES_S_TO_C recv = Util.NetUtil.PACKET<MEDAL_UPGRADE_RES_S_TO_C>(ar);
			MedalUpgrade.RecvItemUpgrade(ref recv);
			
			return true;
		}
		
		/// <summary>
		/// VIP update and reward replies go to User.
		/// </summary>
		public static bool Net_VipUpdateRes(byte[] ar)
		{
			VIP_UPDATE_RES_S_TO_C recv = Util.NetUtil.PACKET<VIP_UPDATE_RES_S_TO_C>(ar);
			User.RecvVipUpdateRes(ref recv);
			
			return true;
		}
		
		public static bool Net_VipRewardRes(byte[] ar)
		{
			VIP_REWARD_RES_S_TO_C recv = Util.NetUtil.PACKET<VIP_REWARD_RES_S_TO_C>(ar);
			User.RecvVipRewardRes(ref recv);
			
			return true;
		}
		
		/// <summary>
		/// Note insert and delete replies go to Note.
		/// </summary>
		public static bool Net_InsertNoteRes(byte[] ar)
		{
			INSERT_NOTE_RES_S_TO_C recv = Util.NetUtil.PACKET<INSERT_NOTE_RES_S_TO_C>(ar);
			
			Note.RecvInsertNoteRes(ref recv);
			return true;
		}
		
		public static bool Net_DeleteNoteRes(byte[] ar)
		{
			DELETE_NOTE_RES_S_TO_C recv = Util.NetUtil.PACKET<DELETE_NOTE_RES_S_TO_C>(ar);
			
			Note.RecvDeleteNoteRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// Gift send, receive and add replies go to Gift.
		/// </summary>
		public static bool Net_SendGiftRes(byte[] ar)
		{
			SEND_GIFT_RES_S_TO_C recv = Util.NetUtil.PACKET<SEND_GIFT_RES_S_TO_C>(ar);
			
			Gift.RecvSendGiftRes(ref recv);
			return true;
		}
		
		public static bool Net_ReceiveGiftRes(byte[] ar)
		{
			RECEIVE_GIFT_RES_S_TO_C recv = Util.NetUtil.PACKET<RECEIVE_GIFT_RES_S_TO_C>(ar);
			
			Gift.RecvReceiveGiftRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// The receive-all reply hides Connecting before unpacking. The single receive handler does
		/// not.
		/// </summary>
		public static bool Net_ReceiveAllGiftsRes(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			RECEIVE_ALL_GIFTS_RES_S_TO_C recv = Util.NetUtil.PACKET<RECEIVE_ALL_GIFTS_RES_S_TO_C>(ar);
			
			Gift.RecvReceiveAllGiftsRes(ref recv);
			return true;
		}
		
		public static bool Net_AddGiftRes(byte[] ar)
		{
			ADD_GIFT_RES_S_TO_C recv = Util.NetUtil.PACKET<ADD_GIFT_RES_S_TO_C>(ar);
			
			Gift.AddGiftRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// Wanted info, count reset and arrest replies go to WantedSys.
		/// </summary>
		public static bool Net_WantedInfoRes(byte[] ar)
		{
			WANTEDINFO_RES_S_TO_C recv = Util.NetUtil.PACKET<WANTEDINFO_RES_S_TO_C>(ar);
			
			WantedSys.RecvWantedInfoRes(ref recv);
			return true;
		}
		
		public static bool Net_WantedCntResetRes(byte[] ar)
		{
			WANTED_COUNT_RESET_RES_S_TO_C recv = Util.NetUtil.PACKET<WANTED_COUNT_RESET_RES_S_TO_C>(ar);
			
			WantedSys.RecvWantedCntResetRes(ref recv);
			return true;
		}
		
		public static bool Net_WanteArrestedRes(byte[] ar)
		{
			WANTED_ARRESTED_RES_S_TO_C recv = Util.NetUtil.PACKET<WANTED_ARRESTED_RES_S_TO_C>(ar);
			
			WantedSys.RecvWantedArrestedRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// Arena info updates User directly. The other arena replies go to BattleArena.
		/// </summary>
		public static bool Net_BattleArenaInfoRes(byte[] ar)
		{
			BATTLE_ARENA_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<BATTLE_ARENA_INFO_RES_S_TO_C>(ar);
			
			User.RecvBattleArenaData(ref recv);
			return true;
		}
		
		/// <summary>
		/// Each arena reply type has a dedicated BattleArena receiver that takes the reply by ref.
		/// </summary>
		public static bool Net_ArenaRankInfoRes(byte[] ar)
		{
			ARENA_RANK_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<ARENA_RANK_INFO_RES_S_TO_C>(ar);
			
			BattleArena.RecvArenaRankInfoRes(ref recv);
			return true;
		}
		
		public static bool Net_ArenaUpdateCountRes(byte[] ar)
		{
			ARENA_UPDATE_COUNT_RES_S_TO_C recv = Util.NetUtil.PACKET<ARENA_UPDATE_COUNT_RES_S_TO_C>(ar);
			
			BattleArena.RecvBattleArenaCountUpdateRes(ref recv);
			return true;
		}
		
		public static bool Net_ArenaRankListRes(byte[] ar)
		{
			ARENA_RANK_LIST_RES_S_TO_C recv = Util.NetUtil.PACKET<ARENA_RANK_LIST_RES_S_TO_C>(ar);
			
			BattleArena.RecvBattleArenaRankListRes(ref recv);
			return true;
		}
		
		public static bool Net_ArenaRecordRes(byte[] ar)
		{
			ARENA_BATTLE_RECORD_RES_S_TO_C recv = Util.NetUtil.PACKET<ARENA_BATTLE_RECORD_RES_S_TO_C>(ar);
			
			BattleArena.RecvBattleArenaRecordListRes(ref recv);
			return true;
		}
		
		public static bool Net_ArenaSeasonRankRes(byte[] ar)
		{
			ARENA_BATTLE_SEASON_RANK_RES_S_TO_C recv = Util.NetUtil.PACKET<ARENA_BATTLE_SEASON_RANK_RES_S_TO_C>(ar);
			
			BattleArena.RecvBattleArenaSeasonRankListRes(ref recv);
			return true;
		}
		
		public static bool Net_ArenaRecordAlramRes(byte[] ar)
		{
			ARENA_BATTLE_RECORD_ALRAM_RES_S_TO_C recv = Util.NetUtil.PACKET<ARENA_BATTLE_RECORD_ALRAM_RES_S_TO_C>(ar);
			
			BattleArena.RecvBattleArenaAlramRes(ref recv);
			return true;
		}
		
		public static bool Net_ArenaUserInfoRes(byte[] ar)
		{
			ARENA_USER_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<ARENA_USER_INFO_RES_S_TO_C>(ar);
			
			BattleArena.RecvBattleArenaUserInfoRes(ref recv);
			return true;
		}
		
		public static bool Net_ArenaUserItemInfoRes(byte[] ar)
		{
			ARENA_USER_ITEM_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<ARENA_USER_ITEM_INFO_RES_S_TO_C>(ar);
			
			BattleArena.RecvBattleArenaUserItemInfoRes(ref recv);
			return true;
		}
		
		public static bool Net_IncreaseBattleArenaScoreRes(byte[] ar)
		{
			INCREASE_BATTLE_ARENA_SCORE_RES_S_TO_C recv = Util.NetUtil.PACKET<INCREASE_BATTLE_ARENA_SCORE_RES_S_TO_C>(ar);
			
			BattleArena.RecvIncreaseArenaScoreRes(ref recv);
			return true;
		}

		public static bool Net_ReceiveBattleArenaRewardRes(byte[] ar)
		{
			RECEIVE_BATTLE_ARENA_REWARD_RES_S_TO_C recv = Util.NetUtil.PACKET<RECEIVE_BATTLE_ARENA_REWARD_RES_S_TO_C>(ar);
			
			BattleArena.RecvReceiveBattleArenaRewardRes(ref recv);
			return true;
		}
		
		public static bool Net_BattleArenaClassUpRes(byte[] ar)
		{
			ARENA_CLASS_UP_RES_S_TO_C recv = Util.NetUtil.PACKET<ARENA_CLASS_UP_RES_S_TO_C>(ar);
			
			BattleArena.RecvBattleArenaClassUpRes(ref recv);
			return true;
		}
		
		public static bool Net_ArenaUserRankRes(byte[] ar)
		{
			ARENA_USER_RANK_RES_S_TO_C recv = Util.NetUtil.PACKET<ARENA_USER_RANK_RES_S_TO_C>(ar);
			
			BattleArena.RecvBattleArenaUserRankRes(ref recv);
			return true;
		}
		
		public static bool Net_ArenaFindMatchUnitRes(byte[] ar)
		{
			ARENA_FIND_MATCH_UNIT_RES_S_TO_C recv = Util.NetUtil.PACKET<ARENA_FIND_MATCH_UNIT_RES_S_TO_C>(ar);
			
			BattleArena.RecvBattleArenaFindMatchUnitRes(ref recv);
			return true;
		}
		
		public static bool Net_ArenaFindMatchItemRes(byte[] ar)
		{
			ARENA_FIND_MATCH_ITEM_RES_S_TO_C recv = Util.NetUtil.PACKET<ARENA_FIND_MATCH_ITEM_RES_S_TO_C>(ar);
			
			BattleArena.RecvBattleArenaFindMatchItemRes(ref recv);
			return true;
		}
		
		public static bool Net_ArenaSeasonGiftRes(byte[] ar)
		{
			ARENA_BATTLE_SEASON_GIFT_RES_S_TO_C recv = Util.NetUtil.PACKET<ARENA_BATTLE_SEASON_GIFT_RES_S_TO_C>(ar);
			
			BattleArena.RecvBattleArenaSeasonGiftRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// One raid info reply updates both User's raid data and Raid's schedule, in that order.
		/// </summary>
		public static bool Net_RaidInfoRes(byte[] ar)
		{
			RAID_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<RAID_INFO_RES_S_TO_C>(ar);
			
			User.RecvRaidData(ref recv);
			Raid.RecvRaidSchedule(ref recv);
			return true;
		}
		
		public static bool Net_TotalRaidRankInfoRes(byte[] ar)
		{
			TOTAL_RAID_RANK_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<TOTAL_RAID_RANK_INFO_RES_S_TO_C>(ar);
			
			BattleInfo.RecvTotalRaidRankInfoRes(ref recv);
			return true;
		}
		
		public static bool Net_FriendRaidRankInfoRes(byte[] ar)
		{
			FRIEND_RAID_RANK_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<FRIEND_RAID_RANK_INFO_RES_S_TO_C>(ar);
			
			BattleInfo.RecvFriendRaidRankInfoRes(ref recv);
			return true;
		}
		
		public static bool Net_ReceiveRaidRewardRes(byte[] ar)
		{
			RECEIVE_RAID_REWARD_RES_S_TO_C recv = Util.NetUtil.PACKET<RECEIVE_RAID_REWARD_RES_S_TO_C>(ar);

			AreaMap.RecvReceiveRaidRewardRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// Answer to the wait request that ConnectCallback sends when the battle line connects.
		/// </summary>
		public static bool Net_InDunEnterWaitRes(byte[] ar)
		{
			INDUN_ENTER_WAIT_RES_S_TO_C recv = Util.NetUtil.PACKET<INDUN_ENTER_WAIT_RES_S_TO_C>(ar);
			
			RealTimeRaid.RecvEnterWait(ref recv);
			return true;
		}
		
		/// <summary>
		/// Leave, master info, enter and start replies on the battle line each go to RealTimeRaid.
		/// </summary>
		public static bool Net_InDunLeaveDungeonRes(byte[] ar)
		{
			INDUN_LEAVE_DUNGEON_RES_S_TO_C recv = Util.NetUtil.PACKET<INDUN_LEAVE_DUNGEON_RES_S_TO_C>(ar);

			RealTimeRaid.LeaveDungeonRes(ref recv);
			return true;
		}
		
		public static bool Net_InDunMasterInfoRes(byte[] ar)
		{
			INDUN_MASTER_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<INDUN_MASTER_INFO_RES_S_TO_C>(ar);
			
			RealTimeRaid.RecvMasterInfo(ref recv);
			return true;
		}
		
		public static bool Net_InDunEnterRes(byte[] ar)
		{
			INDUN_ENTER_RES_S_TO_C recv = Util.NetUtil.PACKET<INDUN_ENTER_RES_S_TO_C>(ar);
			
			RealTimeRaid.EnterRealTimeRaid(ref recv);
			return true;
		}
		
		/// <summary>
		/// The ready-complete reply is unpacked but not used.
		/// </summary>
		public static bool Net_InDunReadyCompleteRes(byte[] ar)
		{
			INDUN_READY_COMPLETE_RES_S_TO_C recv = Util.NetUtil.PACKET<INDUN_READY_COMPLETE_RES_S_TO_C>(ar);
			
			return true;
		}
		
		public static bool Net_InDunStartBattleRes(byte[] ar)
		{
			INDUN_START_BATTLE_RES_S_TO_C recv = Util.NetUtil.PACKET<INDUN_START_BATTLE_RES_S_TO_C>(ar);
			
			RealTimeRaid.StartBattle(ref recv);
			return true;
		}
		
		/// <summary>
		/// The end reply is accepted without being unpacked.
		/// </summary>
		public static bool Net_InDunEndRes(byte[] ar)
		{
			return true;
		}

		/// <summary>
		/// On success the raid count and gems are stored, any message box is closed, and the
		/// real-time raid UI and tray are refreshed. Other results change nothing.
		/// </summary>
		public static bool Net_InDunUpdateCountRes(byte[] ar)
		{
			INDUN_UPDATE_COUNT_RES_S_TO_C recv = Util.NetUtil.PACKET<INDUN_UPDATE_COUNT_RES_S_TO_C>(ar);
			
			if(recv.nResult == (int)NET_RESULT.RES_SUCCESS)
			{
				User.data.byRealRaidCnt	= recv.byRealRaidCnt;
				User.data.nGem			= recv.nGem;
				
				MsgBox.Close(false);
				
				CpUI_RealTimeRaid.Show(true, false);
				CpUI_TrayUserInfo.UpdateUI_UserInfo();
			}
			
			return true;
		}
		
		/// <summary>
		/// Kingdom war info updates User. Rank and area replies go to BattleInfo and AreaMap.
		/// </summary>
		public static bool Net_KingdomWarInfoRes(byte[] ar)
		{
			KINGDOM_WAR_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<KINGDOM_WAR_INFO_RES_S_TO_C>(ar);
			
			User.RecvKingdomWarData(ref recv);
			return true;
		}
		
		public static bool Net_KingdomWarRankInfoRes(byte[] ar)
		{
			KINGDOM_WAR_RANK_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<KINGDOM_WAR_RANK_INFO_RES_S_TO_C>(ar);
			
			BattleInfo.RecvKingdomWarRankInfoRes(ref recv);
			return true;
		}
		
		public static bool Net_KingdomWarAreaInfoRes(byte[] ar)
		{
			KINGDOM_WAR_AREA_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<KINGDOM_WAR_AREA_INFO_RES_S_TO_C>(ar);
			
			AreaMap.RecvKingdomWarAreaInfoRes(ref recv);
			return true;
		}
		
		public static bool Net_ReceiveKingdomWarRewardRes(byte[] ar)
		{
			RECEIVE_KINGDOM_WAR_REWARD_RES_S_TO_C recv = Util.NetUtil.PACKET<RECEIVE_KINGDOM_WAR_REWARD_RES_S_TO_C>(ar);
			
			AreaMap.RecvReceiveKingdomWarRewardRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// Endless dungeon info is stored in User first, then the area UI refreshes from it.
		/// </summary>
		public static bool Net_EndlessDungeonInfoRes(byte[] ar)
		{
			ENDLESS_DUNGEON_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<ENDLESS_DUNGEON_INFO_RES_S_TO_C>(ar);
			
			User.RecvEndlessDungeonData(ref recv);
			CpUI_Area_EndlessDungeon.UpdateUI();
			return true;
		}
		
		public static bool Net_TotalEndlessDungeonRankInfoRes(byte[] ar)
		{
			TOTAL_ENDLESS_DUNGEON_RANK_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<TOTAL_ENDLESS_DUNGEON_RANK_INFO_RES_S_TO_C>(ar);
			
			EndlessDungeon.RecvTotalEndlessDungeonRankInfoRes(ref recv);
			return true;
		}
		
		public static bool Net_FriendEndlessDungeonRankInfoRes(byte[] ar)
		{
			FRIEND_ENDLESS_DUNGEON_RANK_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<FRIEND_ENDLESS_DUNGEON_RANK_INFO_RES_S_TO_C>(ar);
			
			EndlessDungeon.RecvFriendEndlessDungeonRankInfoRes(ref recv);
			return true;
		}
		
		public static bool Net_ReceiveEndlessDungeonRewardRes(byte[] ar)
		{
			RECEIVE_ENDLESS_DUNGEON_REWARD_RES_S_TO_C recv = Util.NetUtil.PACKET<RECEIVE_ENDLESS_DUNGEON_REWARD_RES_S_TO_C>(ar);
			
			EndlessDungeon.RecvReceiveEndlessDungeonRewardRes(ref recv);
			return true;
		}
		
		/// <summary>
		/// The defeat guide reply goes to Stage.
		/// </summary>
		public static bool Net_ReceiveDefeatGuideRes(byte[] ar)
		{
			DEFEATGUIDE_RES_S_TO_C recv = Util.NetUtil.PACKET<DEFEATGUIDE_RES_S_TO_C>(ar);
			
			Stage.RecvDefeatGuideRewardRes(ref recv);
			return true;
		}
		
		// 길드 채팅 채널 접속 응답
		public static bool Net_Guild_Chat_ConnetRes(byte[] ar)
		{
			// byResult is compared only with RES_FAILED. Any other value counts as joined and
			// copies User.data.m_nGuildChannel into Chatting, which is the value Net_UserInfo's
			// check reads.
			CHAT_GUILD_CONNECT_RES_S_TO_C buf = NetUtil.PACKET<CHAT_GUILD_CONNECT_RES_S_TO_C>(ar);
			
			if(buf.byResult == (int)NET_RESULT.RES_FAILED)
			{
				Chatting.m_nGuildChannel = 0;
			}
			else
			{
				Chatting.m_nGuildChannel = User.data.m_nGuildChannel;
				if (CpUI_Chatting.IsShow()) CpUI_Chatting.m_This.SetAutoGuildBtn();
			}
			return true;
		}
		
		//일반 채팅
		public static bool Net_Chat_ConnectRes(byte[] ar)
		{
			// Reply to the CHAT_CONNECT_REQ that ConnectCallback sends when chat connects. Success
			// stores the chat info.
			CONNECT_RES_S_TO_C recv = Util.NetUtil.PACKET<CONNECT_RES_S_TO_C>(ar);
			
			switch(recv.byResult)
			{
			case (int)Protocol.NET_RESULT.RES_SUCCESS:
			{	
				Chatting.RecvChatInfo(ref recv);
			}
				break;
			default:
			{
				// 에러표시
				CpDebug.Log("Can't Connect Chatting Server" );
				// Any non-success result logs and returns false.
				return false;
			}
			}
			
			return true;
		}
		
		/// <summary>
		/// Notice and broadcast messages on the chat line go to Chatting.
		/// </summary>
		public static bool Net_Chat_NoticeRes(byte[] ar)
		{
			CpDebug.Log("Net_Chat_NoticeRes");
			NOTICE_MSG_S_TO_C recv = Util.NetUtil.PACKET<NOTICE_MSG_S_TO_C>(ar);
			Chatting.RecvNoticeMsg(ref recv);
			return true;
		}
		
		public static bool Net_Chat_BroadCastingRes(byte[] ar)
		{
			BROADCASTING_MSG_S_TO_C recv = Util.NetUtil.PACKET<BROADCASTING_MSG_S_TO_C>(ar);
			Chatting.RecvBroadCastingMsg(ref recv);
			return true;
		}
		
		/// <summary>
		/// A channel change is applied only on success. Any other result logs and returns false.
		/// </summary>
		public static bool Net_Chat_ChangeChanel(byte[] ar)
		{
			CHANGE_CHANNEL_RES_S_TO_C recv = Util.NetUtil.PACKET<CHANGE_CHANNEL_RES_S_TO_C>(ar);
			
			switch(recv.byResult)
			{
			case (int) Protocol.NET_RESULT.RES_SUCCESS:
			{				
				Chatting.Recv_ChatChanel_Change(ref recv);
			}
				break;
			default:
			{
				CpDebug.Log("Can't Change Chat Chanel" );
				return false;
			}
			}
			return true;
		}
		
		/// <summary>
		/// The maintenance notice carries only nMin, with empty text and auto type. The message
		/// notice below carries text, 0 and manual type.
		/// </summary>
		public static bool Net_Notice(byte[] ar)
		{
			MAINTENANCE_NOTICE_S_TO_C recv = Util.NetUtil.PACKET<MAINTENANCE_NOTICE_S_TO_C>(ar);
			
			NoticeMgr.Show(true,string.Empty,recv.nMin, CpUI_Notice.eNoticeType.Auto);
			return true;
		}
		
		/// <summary>
		/// The manual notice shows the server's text as received.
		/// </summary>
		public static bool Net_NoticeMessage(byte[] ar)
		{
			MESSAGE_NOTICE_S_TO_C recv = Util.NetUtil.PACKET<MESSAGE_NOTICE_S_TO_C>(ar);
			
			NoticeMgr.Show(true, recv.szMessage, 0, CpUI_Notice.eNoticeType.Manual);
			return true;
		}

		/// <summary>
		/// Returns true for success and false for every other result. Nothing else is done with the
		/// reply.
		/// </summary>
		public static bool Net_PayRes(byte[] ar)
		{
			PAY_RES_S_TO_C recv = Util.NetUtil.PACKET<PAY_RES_S_TO_C>(ar);
			
			switch(recv.nResult)
			{
			case (int)Protocol.NET_RESULT.RES_SUCCESS:
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// Sends a long receipt in 1000-character pieces, one per reply. Each reply names the piece
		/// just received, and the handler sends the next one. A failed result returns false, and a
		/// reply naming piece 20 or more ends the exchange.
		/// </summary>
		public static bool Net_ReceiptRes(byte[] ar)
		{
			RECEIPT_RES_S_TO_C recv = Util.NetUtil.PACKET<RECEIPT_RES_S_TO_C>(ar);
			
			if(recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			{
				return false;
			}
			
			// Replies naming piece 20 or more stop the exchange without sending anything.
			if(recv.byRecvIdx >= 20)
			{
				return true;
			}
			
			RECEIPT_REQ_C_TO_S send = new RECEIPT_REQ_C_TO_S(true);
			
			send.bySendIdx = (byte)(recv.byRecvIdx + 1);
			
			// byEndIdx is the length divided by 1000, truncated to a byte. A 2500-character
			// receipt gives 2.
			send.byEndIdx = (byte)(User.PayData.strReceipt.Length / 1000f);
			
			int length = 1000;
			
			// Only the piece whose index equals byEndIdx is shortened. With 2500 characters, piece
			// 1 takes Substring(1000, 1000) and piece 2 takes the remaining 500 from offset 2000.
			if(send.bySendIdx == send.byEndIdx)
			{
				length = User.PayData.strReceipt.Length - (send.byEndIdx * 1000);
			}
			
			// The offset is bySendIdx times 1000. Piece 0 is never sent from this handler, because
			// bySendIdx is always at least 1.
			send.szReceipt = User.PayData.strReceipt.Substring(send.bySendIdx * 1000, length);
			
			Send( LINE.GAME, MSGT.STORE, (byte)STORE_MSG.RECEIPT_REQ, send);
			return true;
		}
		
		/// <summary>
		/// The subscription check and the three refresh-store replies below follow one pattern.
		/// Success forwards the data and returns true; anything else logs and returns false.
		/// </summary>
		public static bool Net_CheckSubscribeRes(byte[] ar)
		{
			CHECK_SUBSCRIBE_RES_S_TO_C recv = Util.NetUtil.PACKET<CHECK_SUBSCRIBE_RES_S_TO_C>(ar);
			
			switch(recv.nResult)
			{
			case (int)Protocol.NET_RESULT.RES_SUCCESS:
			{
				Store.RecvCheckSubscribeRes(ref recv);
				return true;
			}
			default:
				CpDebug.Log("Can't Recive Subscribe Data");
				return false;
				
			}
		}
		
		public static bool Net_RefreshStoreGachaRes(byte[] ar)
		{
			REFRESH_STORE_GACHA_RES_S_TO_C recv = Util.NetUtil.PACKET<REFRESH_STORE_GACHA_RES_S_TO_C>(ar);
			
			switch(recv.nResult)
			{
			case (int)Protocol.NET_RESULT.RES_SUCCESS:
			{
				RefreshStore.RecvStoreGacha(ref recv);
				return true;
			}
			default:
				CpDebug.Log("Can't Recive Subscribe Data");
				return false;
				
			}
		}
		
		public static bool Net_RefreshStoreBuyRes(byte[] ar)
		{
			REFRESH_STORE_BUY_RES_S_TO_C recv = Util.NetUtil.PACKET<REFRESH_STORE_BUY_RES_S_TO_C>(ar);
			
			switch(recv.nResult)
			{
			case (int)Protocol.NET_RESULT.RES_SUCCESS:
			{
				RefreshStore.RecvBuyItem(ref recv);
				return true;
			}
			default:
				CpDebug.Log("Can't Recive Subscribe Data");
				return false;
				
			}
		}
		
		public static bool Net_RefreshStoreRenewalRes(byte[] ar)
		{
			REFRESH_STORE_RENEWAL_RES_S_TO_C recv = Util.NetUtil.PACKET<REFRESH_STORE_RENEWAL_RES_S_TO_C>(ar);
			
			switch(recv.nResult)
			{
			case (int)Protocol.NET_RESULT.RES_SUCCESS:
			{
				RefreshStore.RecvRenewalItem(ref recv);
				return true;
			}
			default:
				CpDebug.Log("Can't Recive Subscribe Data");
				return false;
				
			}
		}
		
		/// <summary>
		/// Releases stored payment info once the server confirms an order. A match with
		/// User.m_szOrderIdForTestReceipt clears that id and calls deletePayInfo with null. Any
		/// other order id is passed to deletePayInfo as received.
		/// </summary>
		public static bool Net_StorePayRelease(byte[] ar)
		{
			STORE_PAY_RELEASE_RES_S_TO_C recv = Util.NetUtil.PACKET<STORE_PAY_RELEASE_RES_S_TO_C>(ar);
			
			// The test receipt id is cleared before deletePayInfo runs, so it matches at most
			// once.
			if(User.m_szOrderIdForTestReceipt == recv.szOrderId)
			{
				CpDebug.Log("m_szOrderIdForTestReceipt: "+User.m_szOrderIdForTestReceipt.ToString());
				CpDebug.Log("FenvirioSDK.Pay.deletePayInfo(null)");
				User.m_szOrderIdForTestReceipt = string.Empty;
				
				Fenvirio.FenvirioSDK.Pay.deletePayInfo(null);
			}
			else
			{
				CpDebug.Log("recv.szOrderId: "+recv.szOrderId.ToString());
				CpDebug.Log("FenvirioSDK.Pay.deletePayInfo(recv.szOrderId)");
				CpDebug.Log("deletePayInfo ::::: "+recv.szOrderId);
				Fenvirio.FenvirioSDK.Pay.deletePayInfo(recv.szOrderId);
			}

			return true;
		}
		
		/// <summary>
		/// One reply type covers many guild operations, and nResult picks the receiver. Info,
		/// create and join-info successes all refresh guild info. Find, ask-list, war and
		/// first-connect codes have their own receivers. Creation errors show messages, and
		/// RES_GUILD_WAR_DATA_FAILED or unlisted codes do nothing. Connecting is hidden before the
		/// switch.
		/// </summary>
		public static bool Net_GuildInfo(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			GUILD_INFO_RES_S_TO_C recv = NetUtil.PACKET<GUILD_INFO_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
				// 길드정보
			case NET_RESULT.RES_GUILD_INFO_SUCCESS:
			case NET_RESULT.RES_GUILD_CREATE_SUCCESS:
			case NET_RESULT.RES_GUILD_JOIN_INFO_SUCESS:
				Guild.RecvGuildInfo(ref recv);
				break;
			case NET_RESULT.RES_GUILD_CREATE_FAILED:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILD29"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			case NET_RESULT.RES_GUILD_NAME_ORVERLAP:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILD27"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			case NET_RESULT.RES_NEED_MORE_FOUND:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILD05"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			case NET_RESULT.RES_GUILD_FIND_SUCCESS:
				Guild.RecvFindGuild(ref recv);
				break;
			case NET_RESULT.RES_GUILD_FIND_INFO_SUCESS:
				Guild.RecvFindGuildInfo(ref recv);
				break;
			case NET_RESULT.RES_GUILD_ASK_LIST_SUCCESS:
				Guild.RecvGuildAskList(ref recv);
				break;
			case NET_RESULT.RES_GUILD_NAME_UNSERVICEABILITY:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILD38"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			case NET_RESULT.RES_GUILD_WAR_DATA_FAILED:
				break;
			case NET_RESULT.RES_GUILD_WAR_MYGUILD_SUCCESS:
				Guild.RecvGuildWarMyGuild(ref recv);
				break;
			case NET_RESULT.RES_GUILD_WAR_WARGUILD_SUCCESS:
				Guild.RecvGuildWarGuild(ref recv);
				break;
				
			// The first-connect code reaches this receiver through the same GUILD_INFO reply as
			// the other cases.
			case NET_RESULT.RES_GUILD_FRIST_CONNECT_SUCCESS:
				Guild.RecvGuildFristConnectInfo(ref recv);
				break;
			}
			return true;
		}
		
		// 길드 추천 리스트
		public static bool Net_GuildRecommend(byte[] ar)
		{
			// A non-success result returns false before anything is stored. Connecting is not
			// touched here.
			GUILD_RECOMMEND_RES_S_TO_C recv = NetUtil.PACKET<GUILD_RECOMMEND_RES_S_TO_C>(ar);
			if(recv.nResult != (int)NET_RESULT.RES_SUCCESS) return false;
			
			Guild.RecvGuildRecommend(ref recv);
			
			
			return true;
		}
		
		// 가입신청
		public static bool Net_GuildJoin(byte[] ar)
		{
			// The join reply goes to Guild without a result check. Connecting is hidden first.
			Connecting.Show(false, 10.0f);
			GUILD_JOIN_RES_S_TO_C recv = NetUtil.PACKET<GUILD_JOIN_RES_S_TO_C>(ar);
			
			Guild.RecvGuildJoin(ref recv);
			
			return true;
		}
		
		// 가입신청 취소
		public static bool Net_GuildJoinCancle(byte[] ar)
		{
			// Only the cancel-success code is acted on. Any other code just closes Connecting.
			Connecting.Show(false, 10.0f);
			GUILD_JOIN_CANCLE_RES_S_TO_C recv = NetUtil.PACKET<GUILD_JOIN_CANCLE_RES_S_TO_C>(ar);
			
			switch( (NET_RESULT)recv.nResult )
			{
			case NET_RESULT.RES_GUILD_JOIN_CANCLE_SUCCESS:
				Guild.RecvGuildJoinCancle();
				break;
			}
			
			return true;
		}
		
		// 가입 수락/거부 변경
		public static bool Net_GuildStateChange(byte[] ar)
		{
			// A state change is applied only on its success code.
			Connecting.Show(false, 10.0f);
			GUILD_STATE_CHANGE_RES_S_TO_C recv = NetUtil.PACKET<GUILD_STATE_CHANGE_RES_S_TO_C>(ar);
			
			switch( (NET_RESULT)recv.nResult )
			{
			case NET_RESULT.RES_GUILD_STATE_CHANGE_SUCCESS:
				Guild.RecvGuildStateChange(ref recv);
				break;
			}
			return true;
		}
		
		// 가입 수락
		public static bool Net_GuildAccept(byte[] ar)
		{
			// Accept success updates the guild. Accept failure shows a message, and other codes do
			// nothing.
			Connecting.Show(false, 10.0f);
			GUILD_ACCEPT_RES_S_TO_C recv = NetUtil.PACKET<GUILD_ACCEPT_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)recv.nResult)
			{
			case NET_RESULT.RES_GUILD_ACCEPT_SUCCESS:
				Guild.RecvGuildAccept(ref recv);
				break;
			case NET_RESULT.RES_GUILD_ACCEPT_FAILED:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILD39"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			}
			return true;
		}
		
		// 가입 거절
		public static bool Net_GuildRefusal(byte[] ar)
		{
			// A refusal is applied only on its success code.
			Connecting.Show(false, 10.0f);
			GUILD_REFUSAL_RES_S_TO_C recv = NetUtil.PACKET<GUILD_REFUSAL_RES_S_TO_C>(ar);
			
			switch( (NET_RESULT)recv.nResult )
			{
			case NET_RESULT.RES_GUILD_REFUSAL_SUCCESS:
				Guild.RecvGuildRefusal(ref recv);
				break;
			}
			return true;
		}
		
		// 길드 탈퇴
		public static bool Net_GuildSecede(byte[] ar)
		{
			// The secede reply goes to Guild without a result check.
			Connecting.Show(false, 10.0f);
			GUILD_SECEDE_RES_S_TO_C recv = NetUtil.PACKET<GUILD_SECEDE_RES_S_TO_C>(ar);
			
			Guild.RecvGuildSecede(ref recv);
			
			return true;
		}
		
		// 길드 홍보 문구 수정
		public static bool Net_GuildIntroduceChange(byte[] ar)
		{
			// Introduction and notice text changes are applied only on their own success codes.
			Connecting.Show(false, 10.0f);
			GUILD_INTRODUCE_CHANGE_RES_S_TO_C recv = NetUtil.PACKET<GUILD_INTRODUCE_CHANGE_RES_S_TO_C>(ar);
			
			switch( (NET_RESULT)recv.nResult )
			{
			case NET_RESULT.RES_GUILD_INTRODUCE_CHANGE_SUCCESS:
				Guild.RecvGuildIntroduce(ref recv);
				break;
			}
			return true;
		}
		
		// 길드 공지 문구 수정
		public static bool Net_GuildNoticeChange(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			GUILD_NOTICE_CHANGE_RES_S_TO_C recv = NetUtil.PACKET<GUILD_NOTICE_CHANGE_RES_S_TO_C>(ar);
			
			switch( (NET_RESULT)recv.nResult )
			{
			case NET_RESULT.RES_GUILD_NOTICE_CHANGE_SUCCESS:
				Guild.RecvGuildNotice(ref recv);
				break;
			}
			return true;
		}
		
		// 길드원 강퇴
		public static bool Net_GuildMemberKick(byte[] ar)
		{
			// Member kicks and grade changes follow the same success-only pattern.
			Connecting.Show(false, 10.0f);
			GUILD_MEMBER_KICK_RES_S_TO_C recv = NetUtil.PACKET<GUILD_MEMBER_KICK_RES_S_TO_C>(ar);
			
			switch( (NET_RESULT)recv.nResult )
			{
			case NET_RESULT.RES_GUILD_MEMBER_KICK_SUCCESS:
				Guild.RecvGuildMemberKick(ref recv);
				break;
			}
			return true;
		}
		
		// 길드 직급 수정
		public static bool Net_GuildGradeChange(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			GUILD_GRADE_CHANGE_RES_S_TO_C recv = NetUtil.PACKET<GUILD_GRADE_CHANGE_RES_S_TO_C>(ar);
			
			switch( (NET_RESULT)recv.nResult)
			{
			case NET_RESULT.RES_GUILD_GRADE_CHANGE_SUCCESS:
				Guild.RecvGuildGradeChange(ref recv);
				break;
			}
			
			return true;
		}
		
		// 길드서버 공지
		public static bool Net_GuildServerNotice(byte[] ar)
		{
			// Guild server notices skip Connecting and go straight to Guild.
			GUILD_SERVER_NOTICE_RES_S_TO_C recv = NetUtil.PACKET<GUILD_SERVER_NOTICE_RES_S_TO_C>(ar);
			Guild.RecvGuildServerNotice(ref recv);
			return true;
		}
		
		// 길드방 나가기
		public static bool Net_Chat_DisconnectGuildChannel(byte[] ar)
		{
			// A failure returns false and keeps the channel. Otherwise Chatting's guild channel is
			// cleared, and if the chat window is open its guild button is reset and the normal tab
			// pressed.
			CHAT_GUILD_DISCONNECT_RES_S_TO_C buf = NetUtil.PACKET<CHAT_GUILD_DISCONNECT_RES_S_TO_C>(ar);
			
			if(buf.byResult == (int)NET_RESULT.RES_FAILED)
			{
				return false;
			}
			
			Chatting.m_nGuildChannel = 0;
			
			if (CpUI_Chatting.IsShow())
			{
				CpUI_Chatting.m_This.SetAutoGuildBtn();
				CpUI_Chatting.m_This.PressNormal();
			}
			
			return true;
		}
		
		// 길드 출석체크 응답
		public static bool Net_GuildAttend(byte[] ar)
		{
			// Attendance success updates the guild. Failure shows a message.
			Connecting.Show(false, 10.0f);
			GUILD_ATTEND_RES_S_TO_C recv = NetUtil.PACKET<GUILD_ATTEND_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_GUILD_ATTEND_SUCCESS:
				Guild.RecvGuildAttend();
				break;
			case NET_RESULT.RES_GUILD_ATTEND_FAILED:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILD48"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			}
			
			return true;
		}
		
		// 길드 출석체크 포인트 보상 응답
		public static bool Net_GuildAttendReward(byte[] ar)
		{
			// Attendance reward success updates the guild. Failure shows its own message.
			Connecting.Show(false, 10.0f);
			GUILD_ATTEND_REWARD_RES_S_TO_C recv = NetUtil.PACKET<GUILD_ATTEND_REWARD_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_GUILD_ATTEND_REWARD_SUCCESS:
				Guild.RecvGuildAttendReward(ref recv);
				break;
			case NET_RESULT.RES_GUILD_ATTEND_REWARD_FAILED:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILD49"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			}
			
			return true;
		}
		
		// 길드 보급 응답
		public static bool Net_GuildContribute(byte[] ar)
		{
			// A contribution can fail in two ways with different texts: a plain failure, or a cost
			// the player cannot meet.
			Connecting.Show(false, 10.0f);
			GUILD_CONTRIBUTE_RES_S_TO_C recv = NetUtil.PACKET<GUILD_CONTRIBUTE_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_GUILD_CONTRIBUTE_SUCCESS:
				Guild.RecvGuildContribute(ref recv);
				break;
			case NET_RESULT.RES_GUILD_CONTRIBUTE_FAILED:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILD50"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			case NET_RESULT.RES_GUILD_CONTRIBUTE_MORE_COST:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILD56"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			}
			
			return true;
		}
		
		// 길드 경험치 포인트 응답
		public static bool Net_GuildUpdateExpPoint(byte[] ar)
		{
			// Experience and reputation updates are applied on success. Their failure codes show
			// nothing.
			Connecting.Show(false, 10.0f);
			GUILD_UPDATE_EXP_POINT_RES_S_TO_C recv = NetUtil.PACKET<GUILD_UPDATE_EXP_POINT_RES_S_TO_C>(ar);
			
			switch( (NET_RESULT)recv.nResult )
			{
			case NET_RESULT.RES_GUILD_UPDATE_EXP_POINT_SUCCESS:
				Guild.RecvGuildUpdateExpPoint(ref recv);
				break;
			case NET_RESULT.RES_GUILD_UPDATE_EXP_POINT_FAILED:
				
				break;
			}
			return true;
		}
		
		// 길드 평판 포인트 응답
		public static bool Net_GuildUpdateRepute(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			GUILD_UPDATE_REPUTE_RES_S_TO_C recv = NetUtil.PACKET<GUILD_UPDATE_REPUTE_RES_S_TO_C>(ar);
			
			switch( (NET_RESULT)recv.nResult )
			{
			case NET_RESULT.RES_GUILD_UPDATE_REPUTE_SUCCESS:
				Guild.RecvGuildUpdateRepute(ref recv);
				break;
			case NET_RESULT.RES_GUILD_UPDATE_REPUTE_FAILED:
				
				break;
			}
			return true;
		}
		
		// 길드 스킬 리셋 응답
		public static bool Net_GuildSkillReset(byte[] ar)
		{
			// A skill reset that lacks cost shows a message. A plain failure is silent.
			Connecting.Show(false, 10.0f);
			GUILD_SKILL_RESET_RES_S_TO_C recv = NetUtil.PACKET<GUILD_SKILL_RESET_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_GUILD_SKILL_RESET_SUCCESS:
				Guild.RecvGuildSkillReset(ref recv);
				break;
			case NET_RESULT.RES_GUILD_SKILL_RESET_FAILED:
				
				break;
			case NET_RESULT.RES_GUILD_SKILL_RESET_MORE_COST:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILD59"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			}
			return true;
		}
		
		// 길드 스킬 업 응답
		public static bool Net_GuildSkillUp(byte[] ar)
		{
			// SP and GP shortfalls show different texts. A plain failure shows nothing.
			Connecting.Show(false, 10.0f);
			GUILD_SKILL_UP_RES_S_TO_C recv = NetUtil.PACKET<GUILD_SKILL_UP_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_GUILD_SKILL_UP_SUCCESS:
				Guild.RecvGuildSkillUp(ref recv);
				break;
			case NET_RESULT.RES_GUILD_SKILL_UP_FAILED:
				
				break;
			case NET_RESULT.RES_GUILD_SKILL_UP_MORE_SP:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILD58"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			case NET_RESULT.RES_GUILD_SKILL_UP_MORE_GP:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILD59"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			}
			
			return true;
		}
		
		// 길드 레벨 업 응답
		public static bool Net_GuildLvUp(byte[] ar)
		{
			// A level-up attempt without enough experience shows a message. A plain failure is
			// silent.
			Connecting.Show(false, 10.0f);
			GUILD_LV_UP_RES_S_TO_C recv = NetUtil.PACKET<GUILD_LV_UP_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_GUILD_LV_UP_SUCCESS:
				Guild.RecvGuildLvUp(ref recv);
				break;
			case NET_RESULT.RES_GUILD_LV_UP_FAILED:
				
				break;
			case NET_RESULT.RES_GUILD_LV_UP_MORE_EXP:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_GUILD60"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			}
			
			return true;
		}
		
		// 길드 레이드 입장 응답
		public static bool Net_GuildRaidEnterRes(byte[] ar)
		{
			// Raid entry and the remaining-count reset use the generic RES_SUCCESS code instead of
			// guild-specific codes.
			Connecting.Show(false, 10.0f);
			GUILD_RAID_ENTER_RES_S_TO_C recv = NetUtil.PACKET<GUILD_RAID_ENTER_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_SUCCESS:
				Guild.RecvGuild_RaidEnterRes(ref recv);
				break;
			}
			
			return true;
		}
		
		// 길드 레이드 남은 횟수 초기화 응답
		public static bool Net_GuildInitRemainRaidCntRes(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			GUILD_INIT_REMAIN_RAID_CNT_RES_S_TO_C recv = NetUtil.PACKET<GUILD_INIT_REMAIN_RAID_CNT_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_SUCCESS:
				Guild.RecvGuild_InitRemainRaidCntRes(ref recv);
				break;
			}
			
			return true;
		}
		
		// 길드전 매칭
		public static bool Net_GuildMatching(byte[] ar)
		{
			// Unlike most guild replies, this one does not hide Connecting.
			GUILD_WAR_MATCHING_RES_S_TO_C recv = NetUtil.PACKET<GUILD_WAR_MATCHING_RES_S_TO_C>(ar);
			switch ((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_GUILD_WAR_MATCHING_SUCCESS:
				Guild.RecvGuildWarMatching(ref recv);
				break;
			case NET_RESULT.RES_GUILD_WAR_MATCHING_FAILED:
				// The failure box passes an empty first text and a literal "fail" as the second
				// argument.
				MsgBox.Open(eMsgBoxType.OneButton, "", "fail", eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			case NET_RESULT.RES_GUILD_MATCHING_SUNDAY:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_GUILDWAR_MSG14"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			case NET_RESULT.RES_GUILD_WAR_MATCHING_MORE_NUM:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_GUILD79"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			}
			return true;
		}
		
		/// <summary>
		/// Rank data is applied on success. Failure is silent.
		/// </summary>
		public static bool Net_GuildRankDataRes(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			GUILD_RANK_RES_S_TO_C recv = NetUtil.PACKET<GUILD_RANK_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_GUILD_RANK_DATA_SUCCESS:
				Guild.RecvGuildRankData(ref recv);
				break;
			case NET_RESULT.RES_GUILD_RANK_DATA_FAILED:
				
				break;
			}
			
			return true;
		}
		
		// 길드 레이드 포인트 갱신
		public static bool Net_GuildRaidPointUpdate(byte[] ar)
		{
			// Raid point updates are applied on success. Failure is silent.
			Connecting.Show(false, 10.0f);
			GUILD_RAID_POINT_UPDATE_RES_S_TO_C recv = NetUtil.PACKET<GUILD_RAID_POINT_UPDATE_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_GUILD_RAID_POINT_UPDATE_SUCCESS:
				Guild.RecvGuildRaidPointUpdate(ref recv);
				break;
			case NET_RESULT.RES_GUILD_RAID_POINT_UPDATE_FAILED:
				
				break;
			}
			
			return true;
		}
		
		// 길드전 배틀룸 정보
		public static bool Net_GuildBattleRoom(byte[] ar)
		{
			// Battle room data is applied only on its success code.
			Connecting.Show(false, 10.0f);
			GUILD_WAR_BATTLEROOM_RES_S_TO_C recv = NetUtil.PACKET<GUILD_WAR_BATTLEROOM_RES_S_TO_C>(ar);
			
			switch ((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_GUILD_BATTLE_ROOM_DATA_SUCCESS:
				Guild.RecvGuildWarBattleRoom(ref recv);
				break;
			}
			
			return true;
		}
		
		// 길드전 로그
		public static bool Net_GuildWarLog(byte[] ar)
		{
			// One reply carries two log kinds, selected by code: the war summary or the per-member
			// detail.
			Connecting.Show(false, 10.0f);
			GUILD_LOG_WAR_RESULT_RES_S_TO_C recv = NetUtil.PACKET<GUILD_LOG_WAR_RESULT_RES_S_TO_C>(ar);
			
			switch ((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_GUILD_LOG_WAR_RESULT_SUCCESS:
				Guild.RecvGuildWarLog(ref recv);
				break;
				// 상세 길드전 로그
			case NET_RESULT.RES_GUILD_LOG_WAR_MEMBER_RESULT_SUCCESS:
				Guild.RecvGuildWarMemberLog(ref recv);
				break;
			}
			return true;
		}
		
		// 매칭 적 정보
		public static bool Net_GuildWarEnemyPartyRes(byte[] ar)
		{
			// Enemy party data is applied on RES_SUCCESS. RES_FAILED and other codes do nothing.
			Connecting.Show(false, 10.0f);
			GUILD_WAR_MATCH_PARTY_RES_S_TO_C recv = NetUtil.PACKET<GUILD_WAR_MATCH_PARTY_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_SUCCESS:
				Guild.RecvGuildWarMatchParty(ref recv);
				break;
			case NET_RESULT.RES_FAILED:
				break;
			}
			
			return true;
		}
		
		// 매칭 적 아이템 정보
		public static bool Net_GuildWarEnemyPartyItemRes(byte[] ar)
		{
			// The enemy item reply does not hide Connecting; the party reply before it does.
			GUILD_WAR_MATCH_ITEM_RES_S_TO_C recv = NetUtil.PACKET<GUILD_WAR_MATCH_ITEM_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_SUCCESS:
				Guild.RecvGuildWarMatchPartyItem(ref recv);
				break;
			case NET_RESULT.RES_FAILED:
				
				break;
			}
			
			return true;
		}
		
		// 길드 레이드 기여도 순위
		public static bool Net_GuildRaidRankDataRes(byte[] ar)
		{
			// Raid contribution ranks are applied on success. Failure is silent.
			Connecting.Show(false, 10.0f);
			GUILD_RAID_RANK_RES_S_TO_C recv = NetUtil.PACKET<GUILD_RAID_RANK_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_GUILD_RAID_RANK_DATA_SUCCESS:
				Guild.RecvGuildRaidRankData(ref recv);
				break;
			case NET_RESULT.RES_GUILD_RAID_RANK_DATA_FAILED:	
				break;
			}
			
			return true;
		}
		
		// 길드전 적 체크
		public static bool Net_GuildWarEnemyCheckRes(byte[] ar)
		{
			// The enemy check goes to Guild without a result check.
			Connecting.Show(false, 10.0f);
			GUILD_WAR_ENEMY_CHECK_RES_S_TO_C recv = NetUtil.PACKET<GUILD_WAR_ENEMY_CHECK_RES_S_TO_C>(ar);
			Guild.RecvGuildWarEnemyCheckData(ref recv);
			return true;
		}
		
		// 길드전 보상
		public static bool Net_GuildWarRewardRes(byte[] ar)
		{
			// War and raid reward failures share the same message text.
			Connecting.Show(false, 10.0f);
			GUILD_WAR_REWARD_RES_S_TO_C recv = NetUtil.PACKET<GUILD_WAR_REWARD_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_GUILD_WAR_REWARD_SUCCESS:
				Guild.RecvGuildWarReward(ref recv);
				break;
			case NET_RESULT.RES_GUILD_WAR_REWARD_FAILED:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_GUILDWAR_MSG016"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			}
			
			return true;
		}

		public static bool Net_GuildRaidRewardRes(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			GUILD_RAID_REWARD_RES_S_TO_C recv = NetUtil.PACKET<GUILD_RAID_REWARD_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_GUILD_RAID_REWARD_SUCCESS:
				Guild.RecvGuildRaidReward(ref recv);
				break;
			case NET_RESULT.RES_GUILD_RAID_REWARD_FAILED:
				MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_GUILDWAR_MSG016"), null, eCmd.CloseMsgBox, eCmd.CloseMsgBox);
				break;
			}
			
			return true;
		}
		
		/// <summary>
		/// Guild board replies hide Connecting and go to GuildBoard, one receiver per action.
		/// </summary>
		public static bool Net_GuildBoardInfoRes(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			GUILD_BOARD_INFO_RES_S_TO_C recv = NetUtil.PACKET<GUILD_BOARD_INFO_RES_S_TO_C>(ar);
			GuildBoard.RecvGuildBoardInfoRes(ref recv);
			
			return true;
		}
		
		public static bool Net_GuildBoardWriteRes(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			GUILD_BOARD_WRITE_RES_S_TO_C recv = NetUtil.PACKET<GUILD_BOARD_WRITE_RES_S_TO_C>(ar);
			GuildBoard.RecvGuildBoardWriteRes(ref recv);
			
			return true;
		}
		
		public static bool Net_GuildBoardDeleteRes(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			GUILD_BOARD_DELETE_RES_S_TO_C recv = NetUtil.PACKET<GUILD_BOARD_DELETE_RES_S_TO_C>(ar);
			GuildBoard.RecvGuildBoardDeleteRes(ref recv);
			
			return true;
		}
		
		public static bool Net_GuildBoardNoticeRes(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			GUILD_BOARD_NOTICE_RES_S_TO_C recv = NetUtil.PACKET<GUILD_BOARD_NOTICE_RES_S_TO_C>(ar);
			GuildBoard.RecvGuildBoardNoticeRes(ref recv);
			
			return true;
		}
		
		/// <summary>
		/// Guild chat info arrives on the game line but is handed to Chatting rather than Guild.
		/// </summary>
		public static bool Net_GuildChatInfoRes(byte[] ar)
		{
			GUILD_CHAT_INFO_RES_S_TO_C recv = NetUtil.PACKET<GUILD_CHAT_INFO_RES_S_TO_C>(ar);
			Chatting.RecvGuildChattingInfoRes(ref recv);			
			return true;
		}
		
		/// <summary>
		/// Character board replies hide Connecting and go to CharBoard.
		/// </summary>
		public static bool Net_CharBoardInfoRes(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			
			CHARBOARD_INFO_RES_S_TO_C recv = Util.NetUtil.PACKET<CHARBOARD_INFO_RES_S_TO_C>(ar);
			CharBoard.RecvCharBoardInfoRes(ref recv);
			
			return true;
		}
		
		public static bool Net_CharBoardWriteRes(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			
			CHARBOARD_WRITE_RES_S_TO_C recv = Util.NetUtil.PACKET<CHARBOARD_WRITE_RES_S_TO_C>(ar);
			CharBoard.RecvCharBoardWriteRes(ref recv);
			
			return true;
		}
		
		public static bool Net_CharBoardRecommendRes(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			
			CHARBOARD_RECOMMEND_RES_S_TO_C recv = Util.NetUtil.PACKET<CHARBOARD_RECOMMEND_RES_S_TO_C>(ar);
			CharBoard.RecvCharBoardRecommendRes(ref recv);
			
			return true;
		}
		
		/// <summary>
		/// The delete result is applied only on success. RES_FAILED is ignored.
		/// </summary>
		public static bool Net_CharBoardDeleteRes(byte[] ar)
		{
			Connecting.Show(false, 10.0f);
			
			CHARBOARD_DELETE_RES_S_TO_C recv = Util.NetUtil.PACKET<CHARBOARD_DELETE_RES_S_TO_C>(ar);
			
			switch((NET_RESULT)(recv.nResult))
			{
			case NET_RESULT.RES_SUCCESS:
				CharBoard.RecvCharBoardDeleteRes(ref recv);
				break;
			case NET_RESULT.RES_FAILED:	//게시글을 찾을수 없음.
				break;
			}
			
			
			return true;
		}

		/// <summary>
		/// The area gift reply goes to WorldMap.
		/// </summary>
		public static bool Net_AreaGift(byte[] ar)
		{
			AREA_GIFT_RES_S_TO_C recv = Util.NetUtil.PACKET<AREA_GIFT_RES_S_TO_C>(ar);
			WorldMap.RecvAreaGift(ref recv);
			
			return true;
		}

		/// <summary>
		/// The mileage gift reply goes to Store.
		/// </summary>
		public static bool Net_MileageGift(byte[] ar)
		{
			MILEAGE_GIFT_RES_S_TO_C recv = Util.NetUtil.PACKET<MILEAGE_GIFT_RES_S_TO_C>(ar);
			Store.RecvMileageGift(ref recv);

			return true;
		}
	}
}
