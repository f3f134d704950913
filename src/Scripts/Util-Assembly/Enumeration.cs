//
// BRMsg
//
public enum eBRMsg
{
	/// <summary>
	/// Members take consecutive values from this explicit zero, so EnterFriend is 0, LeaveFriend is
	/// 1 and EnterOther is 2.
	/// </summary>
	EnterFriend = 0,

	LeaveFriend,

	EnterOther,

	/// <summary>
	/// CNT sits last. Because the members before it start at 0 with no gaps, it equals their count,
	/// here 3. Arrays or loops sized by it stay in step only while new members are added above it.
	/// </summary>
	CNT
}

//
// BRState
//
public enum eBRState
{
	/// <summary>
	/// Battle is 0, Win is 1, Lose is 2 and Fail is 3, so CNT below comes out as 4.
	/// </summary>
	Battle = 0,

	Win,

	Lose,

	Fail,

	CNT
}

/// <summary>
/// Substates run from Reward at 0 through ShowRecord at 2, which gives a CNT of 3. This is a
/// separate type from eBRState, so a value of one cannot be compared with the other without a cast.
/// </summary>
public enum eBRSubstate
{
	Reward = 0,

	JoinBattle,

	ShowRecord,

	CNT
}

//
// BattleCameraStyle
//
public enum eBattleCameraStyle
{
	/// <summary>
	/// With consecutive values from zero, Side_Near is 0 and the last real style, AreaSkill, is 26.
	/// </summary>
	Side_Near = 0,

	Side_Far,

	Quarter_0,

	Quarter_1,

	Quarter_2,

	Quarter_3,

	Quarter_4,

	Top_0,

	EndlessDungeon_Battle,

	EndlessDungeon_Explore,

	EndlessDungeon_Highlight,

	EndlessDungeon_Summon,

	EndlessDungeon_End,

	BattleArena_Battle1,

	BattleArena_Battle2,

	BattleArena_Battle3,

	BattleArena_Battle4,

	BattleArena_Battle5,

	TrialTower_0,

	TrialTower_1,

	TrialTower_2,

	TrialTower_Start,

	HallOfHeros_0,

	HallOfHeros_1,

	GuildRaid,

	DefenseDungeon,

	AreaSkill,

	/// <summary>
	/// CNT is 27, one past AreaSkill. Inserting a style anywhere above it renumbers every style
	/// after the insertion point, which changes any value already held as a plain number.
	/// </summary>
	CNT
}

//
// BattleSpeed
//
public enum eBattleSpeed
{
	/// <summary>
	/// Normal is 0, Fast is 1 and Fastest is 2. Taken modulo CNT (3), the value after Fastest wraps
	/// back to 0, which is Normal.
	/// </summary>
	Normal = 0,

	Fast,

	Fastest,	

	CNT
}

//
// BossType
//
public enum eBossType
{
	Normal = 0,

	Boss,

	/// <summary>
	/// Boss is 1 and CNT is 2, so the type has exactly two real kinds below its bound.
	/// </summary>
	CNT
}

//
// BuffType
//
public enum eBuffType
{
	Buff = 0,

	Debuff,

	/// <summary>
	/// Absolute follows Debuff as value 2, and CNT is 3.
	/// </summary>
	Absolute,

	CNT
}

/// <summary>
/// Build targets run from DEV at 0 to CHINA at 5, with CNT at 6 as the bound.
/// </summary>
public enum eBulidType
{
	DEV = 0,

	TEST_SERVER,

	REVIEW_SERVER,

	KOREA,

	EUROPE,

	CHINA,

	CNT
}

//
// eCharBoardLoadType
//
public enum eCharBoardLoadType
{
	/// <summary>
	/// The four load types take 0 to 3. Unlike most enums here, this one has no CNT member, so its
	/// count cannot be read from the type itself.
	/// </summary>
	eCL_Day = 0,

	eCL_Recommend,

	eCL_More_Recommend,

	/// <summary>
	/// A trailing comma after the last member is legal in C# and adds no value.
	/// </summary>
	eCL_More_Day,
}

//
// ChatListType
//
public enum eChatListType
{
	Normal = 0,

	Alarm,

	CNT
}

//
// ChatPopMenu
//
public enum eChatPopMenu
{
	/// <summary>
	/// This menu also has no CNT member; Info is 0, Add is 1 and Message is 2.
	/// </summary>
	Info = 0,

	Add,

	Message,
}

//
// eChatTab
//
public enum eChatTab
{
	/// <summary>
	/// Normal is 0, Guild is 1 and CNT is 2.
	/// </summary>
	Normal = 0,

	Guild,

	CNT
}

//
// ChatWindow
//
public enum eChatWndMode
{
	/// <summary>
	/// One is 0, Multi is 1 and Total is 2. Total is an ordinary mode here, not the count; the
	/// count is CNT at 3.
	/// </summary>
	One = 0,

	Multi,

	Total,

	CNT
}

//
// eChatting
//
public enum eChatting
{
	/// <summary>
	/// Values run from 0 here to Guild at 6, so CNT is 7.
	/// </summary>
	Defalut = 0,

	Notice,

	SystemAlram,

	EventAlram,

	Item,

	Unit,

	Guild,

	CNT
}

//
// eClassType
//
public enum eClassType
{
	/// <summary>
	/// Defencer through Balance take 0 to 5, and CNT is 6.
	/// </summary>
	Defencer = 0,

	Attacker,

	Supporter,

	Mage,

	Etc,

	Balance,

	CNT,

	/// <summary>
	/// None is set explicitly to -1 after CNT, so it lies below every real class. A loop from 0 up
	/// to CNT never reaches it, so None has to be tested for separately.
	/// </summary>
	None = -1
}

//
// eCmd
// 화면에서 보내는 커맨드
//
public enum eCmd
{
	/// <summary>
	/// Commands number up from Destroy at 0 in declaration order. The section comments between
	/// members add no values, so the first login command simply follows SelectLanguage.
	/// </summary>
	Destroy = 0,

	/// <summary>
	/// ToLobby is 1, ToWorld is 2 and ToArea is 3, and every later command continues the count by
	/// one.
	/// </summary>
	ToLobby,

	ToWorld,

	ToArea,

	OpenArea,

	ToBattleArena,

	ToWanted,

	ToBattle,

	Return,

	ReStart,

	ReStartPatch,

	PatchStart,

	HelpOpen,

	HelpClose,
	
	ToRefreshStore,
	
	TUI_ToggleQuickMenu,

	TUI_OpenPopupMenu,

	TUI_ClosePopupMenu,

	TUI_ToggleGoogleMenu,

	AC_CloseAttendance,

	AC_OpenAttendance,

	BR_OpenBattleRecord,

	BR_ShowRecordInfo,

	BR_RefreshBattleRecord,

	BR_JoinBattle,

	BR_Reward,

	BR_AdditionalReward,

	BR_RewardAll,

	BR_OpenSummonInfo,

	BR_SummonHero,

	BR_ClickHero,

	BR_ShowResetSummonCount,

	BR_ShowResetSummonCooldown,

	BR_ShowResetSummonLevel,

	BR_ResetSummonCount,

	BR_ResetSummonCooldown,

	BR_ResetSummonLevel,

	BR_ReceiveReward,

	BR_ShowSummonHeroReward,

	BR_RefreshSummonHeroReward,

	StartGame,

	OpenLanguage,

	SelectLanguage,

	// Login Cmd ***************************
	LI_OpenLogIn,
	
	LI_TermsToLogIn,

	LI_CheckTerms,
	
	LI_LogIn,

	LI_RegistAccount,

	LI_SelectKingdom,

	LI_GoogleLogin,

	LI_OpenChannel,

	LI_CloseChannel,

	LI_SelectMenu,

	LI_SelectChannel,
	
	GoogleStore,
	

	// to board *******************************
	EnterMission,

	ED_OpenEndlessDungeonInfo,

	ED_ReceiveReward,

	ED_ShowSelectParty,

	ED_Leave,

	ED_Giveup,

	EnterRaid,

	UseRaidObject,

	OpenRaidInfo,

	ReceiveRaidReward,

	RD_SelectRaid,

	RD_OpenPartyRaid,

	RD_SelectRTimeRaid_Stage,

	RD_EnterWait,

	RD_Invite_Win,

	RD_ResetRealRaidCnt,

	// Battle Arena
	EnterBattleArena,

	BA_OpenScore,

	BA_Receive,

	BA_IncreaseBattleArenaScore,

	BA_IncreaseBattleArenaScoreMacro,

	BA_VisitUser,

	BA_VisitUser2,

	BA_GradeUpReward,

	BA_Init_CoolTime,

	BA_Init_RemainCnt,

	BA_Refresh_MatchList,

	BA_Show_Ranking,

	BA_Show_Record,

	BA_Show_Season_Rank,

	BA_Show_UserInfo,

	BA_Close_Ranking,

	BA_Close_Record,

	BA_Close_UserInfo,

	BA_Move_UserProfile,

	BA_Show_EnemyInfo,

	BA_Show_PlayerInfo,

	BA_Show_Preview,

	BA_Req_SeasonGift,

	BA_Help_Tab,

	BA_CloseDefeceInfo,

	VisitUser,
	
	// 라비린스
	ToLabyrinth,

	PT_OpenLabyrinth,

	// Trial Tower
	ToTrialTower,

	TrialTowerUp,

	TrialTowerDown,

	PT_OpenTrialTower,

	TrialTowerSelect,

	TrialModeSelect,

	// 이벤트 던전
	ToEventDungeon,

	PT_OpenEventDungeon,

	// AdventureMap
	AM_ClickMission,

	AM_OpenExploreReady,

	AM_StartExplore,

	AM_SelectFriend,

	AM_OpenBattleArenaUI,

	AM_ClickKingdomWarArea,

	AM_ClickKingdomWarAreaRaid,

	AM_CloseStageInfo,

	AM_NextArea,

	AM_PrevArea,

	AM_ToStageInfo,

	AM_ToggleDifficultLv,

	AM_SelectDifficultLv,

	AM_UseQuickBattle,

	AM_UseQuickBattle_5,

	AM_CloseQuickBattleReward,

	AM_MoveWorld,

	AM_Gift_Win,

	AM_Get_Gift,

	KW_ReceiveReward,


	// Chatting
	ShowChatting,
	
	ShowChangeChanel,

	SendChangeChanel,
	
	NormalChatPress,
	
	GuildChatPress,

	/// <summary>
	/// The trailing notes on these chat commands label single members and do not affect their
	/// numbering.
	/// </summary>
	CT_Click_Normal, // 0번째 채팅창 클릭

	CT_Click_Alarm, // 1번째 채팅창 클릭

	CT_Click_PopUp, // 팝업 클릭

	CT_OpenNote, // 쪽지창 오픈

	CT_ChangeChatMode, // 채팅창 모드 변경

	CT_Remove, // 전체 제거 버튼 클릭

	CT_Click_Total, // 전체 버튼 클릭

	ClickUnitSlot,

	SellUnit,

	InvenUnit_AddSlot,

	IUP_Open,

	IUP_Close,

	IUP_ClickUnitSlot,

	IUP_ToggleInfo,

	OpenInven_Item,

	ClickItemSlot,

	II_ClickCardSlot,

	II_ClickCardMixSlot,

	II_ShowSellMenu,

	II_ChangeEssence,

	II_SellItem,

	II_CancleSellItem,

	II_DismantleItem,

	InvenItem_AddSlot,

	ClickSelectUnit,

	II_ClickEssenceSlot,

	ItemResetOptionClose,

	ItemResetOp,

	ResetItemOp,

	II_ExEssenceClose,

	II_ExEssenceSelect,

	II_ExEssenceCountChange,

	II_ExEssenceChange,

	II_ExEssenceChangeCheck,

	// NewItemSelectCmd
	II_SelectItem,

	II_ClickPieceSlot,

	II_ShowMakePieceMenu,

	II_ClickMedalSlot,

	II_ShowMixMenu,

	IIP_OpenInvenItemPopUp,

	IIP_CloseInvenItemPopUp,

	IIP_ClickItemSlot,

	ICP_OpenInvenCardPopUp,

	ICP_CloseInvenCardPopUp,

	ICP_ClickCardSlot,

	ToggleInvenSort,

	ClickSortMenu,

	ToggleSortHighLow,

	ToggleSortHighLowInven,

	IS_ClickSortBtn,

	TI_EquipItem,

	TI_TutoEquipItem,

	TI_UnequipItem,

	TI_CloseTooltip_Item,

	TI_EquipCard,

	TI_UnEquipCard,

	TI_UnlockCardSlot,

	TI_ItemUpgrade,

	TI_TutoItemUpgrade,

	TI_MakeItem,

	TI_UseItem, 

	TI_ItemDismantle, // 퀘스트용

	TI_ItemResetOption, // 룬 옵션 변경

	TI_SellItem_Direct, // SellBtn

	TI_OpenExploreInfo,

	TI_CloseExploreInfo,

	TI_MakePiece,

	TI_EquipSoulStone,

	TI_UnequipSoulStone,

	TI_UnlockSoulStoneSlot,

	TI_SendUnlockSSSlot,

	TU_ClickEquipSlot,

	TU_ClickSoulStoneEquipSlot,

	TU_CloseTooltipUnit,

	TU_ShowEvolutionTooltip,

	TU_ClickUnitSlot,

	TU_OpenHeroPromotion,

	TU_OpenHeroSuccession,

	TU_OpenHeroTranscendence,

	TU_AutoEquip,

	TU_Recommend_Close,

	TU_SortToggle,

	TU_SetSortType,

	TU_SetBestEquip,

	TU_OpenMedalUpgrade,

	TU_CloseMedalUpgrade,

	TU_SendMedalUpgrade,

	TE_ToStageInfo, //정식 미궁 진입

	OpenInven_Card,

	IC_ClickCardSlot,

	IC_EquipCard,

	InvenCard_AddSlot,

	UP_OpenUnitProfile,

	UP_CloseUnitProfile,

	UP_ClickUnitProfileTab,

	UP_ToggleUnitFavorite,

	UP_ClickCardSlot,

	UP_UnlockCardSlot,

	UP_SkillLevelUp,

	CE_ClickCardSlot,

	CE_UnlockCardSlot,

	// party board -----------------------------
	PT_OpenPartyTutorial,

	PT_OpenPartyForBattleReady,

	PT_StartSellUnit,

	PT_SellUnit,

	PT_CancleSellUnit,

	PT_EditParty,

	PT_ApplyEditParty,

	PT_CancleEditParty,

	PT_StartExtractUnit,

	PT_ApplyExtractUnit,

	PT_CancleExtractUnit,

	PT_BuyGP,

	PT_ShowExtractReward,

	PT_CloseReward,

	// Party
	ToParty,

	NextParty,

	PrevParty,

	SelectParty,

	ClickPartyMember,

	PT_AutoParty,

	PT_SimpleAutoParty,

	PT_ClickUnitSlot,

	PT_EnterBattle,

	PT_EnterEndlessDungeon,

	PT_SelectSlime,
	
	PT_SelectTab,

	//친구
	FR_OpenFriend,

	FR_CloseFriend,

	FR_FindFriend,

	FR_InviteFriend,

	FR_AcceptFriend,

	FR_RejectFriend,

	FR_DeleteFriend,
	
	FR_HCoinToFriend,
	
	FR_OpenNote,
	
	FR_VisitFriend,

	// Gift board
	GN_Open,

	GI_SendGift,

	GI_ReceiveGift,

	GI_ReceiveAllGifts,

	GI_RefreshGift,

	GI_GiftMsgBoxClose,

	GI_GiftMsgBoxOpen,

	// 쪽지 board
	NO_InsertNote,

	NO_DeleteNote,

	NO_ReplyNote,

	NO_CounterAttack,

	// 가챠선택창
	SelectGacha,

	SelectGachaClose,

	SelectGachaRequest,

	// Store
	OpenStore,

	CloseStore,
	
	StoreHelp,

	CloseStoreReward,

	UseStore,

	Tuto_Gacha,

	OpenStoreFriendList,

	SelectFriendFromFriendList,

	CloseStoreFriendList,

	OpenGiftBox,

	SendUseStore,

	SelectStore,

	CloseStoreResult,

	SkipStoreEffect,

	ClosePackage,

	ST_SkipStoreResult,
	
	CloseStorePopUp,
	
	
	// Mileage
	ML_OpenInfo,
	
	ML_CloseInfo,
	
	ML_OpenGiftInfo,
	
	ML_CloseGiftInfo,
	
	ML_GetGift,


	// Force buy Items
	OpenForceItemTab_AP,

	OpenForceItemTab_SP,

	OpenForceGemTab,

	OpenForceGoldTab,

	// Item Upgrade
	IU_OpenItemUpgrade,

	IU_CloseItemUpgrade,

	IU_ClickItemSlot,

	IU_SetUpgradeItem,

	IU_SendUpgradeItem,

	IU_InitUI,

	// Item Make
	IM_ClickMaterialItem,

	ClickResultItem,

	IM_SendItemMake,

	ProcSendItemMake,

	UpdateItemList,

	ClickItemListTree,

	RevertItemList,

	IM_CheckUnit,

	// Unit Upgrade
	OpenUnitUpgrade,

	UpgradeUnit,

	UU_SelectUnit,

	UU_UnSelectUnit,

	UU_CloseResult,

	UU_ResetUnit,

	UU_SelectBox,

	UU_OpenSelectBox,

	// Unit Evolution
	UE_OpenUnitEvolution,

	UE_ClickMaterialItem,

	UE_ClickResultUnit,

	UE_OpenUnitList,

	UE_CheckEvol,

	// Unit Succession
	US_OpenUnitSuccession,

	US_ClickSuccession,

	US_CheckEquip,

	US_CheckSuccession,

	US_CancelSuccession,

	// Unit Enchantmment
	UEN_OpenUnitEnchant,

	UEN_ClickUnitEnchant,

	// Unit Transcendence
	UT_OpenUnitTranscendence,

	UT_ClickTranscendence,

	UT_CheckEquip,

	UT_CheckTranscendence,

	UT_CancelTranscendence,

	// User Profile ------------------------------------
	UP_OpenUserProfile,

	UP_ClickUnitIcon,

	UP_EditComment,

	UP_SendNote,

	UP_ClickLeaderUnitButton,

	// Soul Stone
	SS_OpenSoulScroll,

	SS_CloseSoulScroll,

	SS_ChangeSoulScroll,

	SS_SelectStageType,

	SS_ToggleStageType,

	// CardMix ---------------------------
	CM_OpenCardMix,

	CM_CloseCardMix,

	CM_ProcCardMix,

	CM_ClickCardSlot,

	// SoulStoneMix ------------------
	SSM_OpenSoulStoneMix,

	SSM_CloseSoulStoneMix,

	SSM_ProcSoulStoneMix,

	SSM_ClickSoulStoneSlot,

	// Explore
	ToExplore,

	// BattleBoard
	ProcBattle,

	/// <summary>
	/// EndBattle takes the number one past ProcBattle, because blank lines and section headings
	/// between members do not break the sequence.
	/// </summary>
	EndBattle,

	CloseReward,

	Toggle_Battle_Fast,

	Toggle_Battle_Fastest,

	Toggle_Battle_Auto,

	UseSkill,

	UseDefenseSkill,

	BT_ReleaseSkillReserve,

	Use_SpecialCombo,

	MissionEnd,

	Toggle_AutoPlay,

	AP_ProcAutoPlay,

	AP_SetAutoReplayFalse,

	Tooltip_GlobalBuff,

	BT_ChangeCamera,

	BT_SkipRaidOpenning,

	BT_AllSelect,

	BT_SpeedUp,

	ClickHeadInfo,

	// etc -----------------
	ClickMsgBox,

	CloseMsgBox,

	ClickComingSoonBox,

	CloseComingSoonBox,

	UseSpPotion,

	UseApPotion,

	// Option Cmd --------------
	Cheat,

	Test,

	ShowOption,

	OPT_ChangeTab,

	OPT_Init,

	OPT_BG,

	OPT_BATTERY,

	OPT_EFX,

	OPT_EVENT,

	OPT_RAID,

	OPT_BOSS,

	OPT_MESSAGE,

	OPT_BATTLEARENA,

	OPT_WANTED,

	OPT_GRAPHIC,

	OPT_LANGUAGE,

	OPT_SHOW_LANGUAGE,

	OPT_FRAME,

	OPT_SPECIAL,

	OPT_BOSS_OPENING_SKIP, // 전투 연출 스킵

	OPT_REPLAY_OPENING, // 튜토리얼 다시보기

	OPT_MOVE_CAFE,

	OPT_CREATOR, 

	OPT_CUSTOMER,

	OPT_LOGOUT,

	OPT_MODIFY_INFO,	

	Opt_ShowBattle,
	
	Opt_ToArea,
	
	
	// Exploreing Cmd -------
	Exp_AttrChange,

	ClickSellBox,

	ShowExpended,


	// Quest Board -----------------
	QU_OpenQuest,

	QU_CloseQuest,

	QU_ClickTab,

	QU_ProcReward,

	QU_OpenQuestInfo,

	QU_CloseQuestInfo,

	QU_OpenQuestMent,

	QU_CloseQuestMent,

	QU_RequestStoryQuest,

	QU_PopupClose,

	QU_StartQuestInfo,

	QU_QuestEnd,
	
	QU_QuestNavi,
	
	QU_BuyLvUpPackage,

	// Mission -----------------
	MU_OpenMission,

	MU_MissionClose,

	MU_TabBtn,

	MU_ChangePage,

	MU_OpenProc,

	MU_GetReward,

	MU_GoBtn,

	// Event Quest -----------------
	EQ_OpenEventQuest,

	EQ_CloseEventQuest,

	EQ_LeftSlot,

	// Collection Board -----------
	CU_OpenCollection,

	// 길드 보드 --------------
	GU_OpenGuild,

	// 경매장 보드
	AU_Auction,

	// Tutorial Cmd -------
	ProcTutorial,

	BF_ToMoveUI,

	OpeningTutorial,

	Event_ProcTutorial,

	SkipOpening,

	FrostlandTutorial,

	// IAP
	IB_Event,

	ShowFreeOffer,

	// CommonInfo
	CI_Close,
	
	Notice_Close,

	// Scene cmd ----------------

	SC_ToLobby,

	SC_ToWorld,

	SC_BattleList,

	SC_ExploreContinue,

	SC_GoToNextStage,

	SC_GoToNextFloor,

	SC_Continue,

	SC_ButtonCombine,

	SC_StageMaxLvReward,

	SC_ToGuildRaid,


	// 툴팁
	TT_ShowToolTip,

	ED_RetryBattle,

	WT_EnterWanted,

	WT_InitRemainCnt,
	
	// KingdomWar
	OpenStrongHold,
	
	// GoldTree
	GT_GoldTreeTake,
	
	
	CR_ConnectRewardTake,
	
	RT_CreateEffect,

	RT_CreateUnit,

	RT_UnitAni_Idle,

	RT_UnitAni_Run,

	RT_UnitAni_Attack,

	// Statistics
	GS_OpenLeaderboard,

	GS_OpenQuest,

	GS_OpenAchievement,

	ShowPeriod,

	ST_OpenStatistics, // 통계창 연다

	ST_CloseStatistics, // 통계창 닫는다

	// 도감
	BK_Open,  

	BK_Sort,  
	
	BK_Tap,	

	BK_Unit,

	BK_Pet,
	
	BK_Close,
	
	BK_SetGrade,
	
	BK_SetLevel,
	
	BK_SetNext,
	
	BK_SetSkill,
	
	BK_Item, 
	
	BK_Card,
	
	BK_SetGrade_Card,
	
	BK_SetNext_Card,
	
	BK_Close_MakeInfo,
	
	BK_SendCanBuyUnit, // 도감에서 뽑기 10회 팽상

	BK_SendBuyUnit, // 도감에서 뽑기

	BK_SetGrade_SoulStone,  // SoulStone 등급

	// Guild
	GD_Open,

	GD_Create,

	GD_RecommendRefresh,

	GD_Find,

	GD_FindGuild,

	GD_Join,

	GD_SelectJoin,

	GD_JoinCancle,

	GD_MGR_Open,

	GD_State_Change,

	GD_Accept,

	GD_Refusal,

	GD_Secede,

	GD_NoticeChange,

	GD_KickMember,

	GD_ChangeGrade,

	GD_Store_Open,

	GD_Store_SelectSlot,

	GD_Enter_Raid,

	GD_Return_Lobby,	

	GD_ContributeHelp,

	GD_Contribute,

	GD_AttendHelp,

	GD_AttendReward,

	GD_Attend,

	GD_Skill_Open,

	GD_Open_War,

	GD_Enter_War,

	GD_Skill_Reset,

	GD_Skill_Up,

	GD_NoticeIntroTap,

	GD_Lv_Up,
	
	GD_MemberSorting,
	
	GD_InitRemainRaidCnt,
	
	GD_FindGuildWar,
	
	GD_Request_War,
	
	GD_Open_Raid,

	GD_Enter_War_Battle,
	
	GD_Raid_Tab,
	
	GD_Start_Guild_War,
	
	GD_Request_RaidRank,
	
	GD_Log_Request,
	
	GD_Log_Close,
	
	GD_FindGuildRaid,

	GD_War_Reward,

	GD_Raid_Reward,

	GD_CoinTap,

	GD_Option_Close,

	GB_Open,

	GB_Writing,

	GB_Delete,

	GB_ClickDelete,
	
	GB_Close,

	GB_NoticeWriting,

	CB_Open,

	CB_Sort,

	CB_Writing,
	
	CB_Recommend,

	CB_Delete,

	CB_ClickDelete,
	
	CB_Close,
	
	CB_MoreInfo,
	
	DD_Open,

	DD_Enter,

	DD_Select,
	
	RE_Store_SelectSlot,
	
	RE_SelectTab,
	
	RE_Product_Renewal,
	
	VIP_Info_Open,
	
	VIP_Info_Next,
	
	VIP_Buff_Open,
	
	VIP_Reward,
	
	Vertical_Option_Send,

	/// <summary>
	/// CNT follows Vertical_Option_Send and equals the number of commands, since no member after
	/// Destroy has an explicit value. Adding a command in the middle shifts every later command's
	/// value by one.
	/// </summary>
	CNT
}

//
//  eCmdType
public enum eCmdType
{
	/// <summary>
	/// US_Default is 0 through US_Type3 at 4, which makes CNT 5.
	/// </summary>
	US_Default = 0,

	US_Type0,

	US_Type1,

	US_Type2,

	US_Type3,

	CNT
}

//
// 소모품 아이템 효과
//
enum eConsumeItemEffect
{
	/// <summary>
	/// The enum declares no access modifier, so as a top-level type it is internal to its assembly.
	/// AddItemUpRate is 0 and QuadRuple is 3, which makes CNT 4.
	/// </summary>
	AddItemUpRate = 0,	// 강화 확률 상승

	ItemBreakProtect,	// 강화 파괴 방지

	UnitUpgrade,		// 수호수 강화 

	QuadRuple,			// 강화 위생장갑

	CNT
}

//
// eContEff
// 지속 효과
//
public enum eContEff
{
	/// <summary>
	/// Effects count up from AD at 0. The trailing notes pair members with zCE_ names but do not
	/// set values, so members without a note still take the next number.
	/// </summary>
	AD = 0, // zCE_AD

	AP, // zCE_AP

	ADDef, // zCE_ADDef

	APReg, // zCE_APReg

	Health_Max, // zCE_Health_Max

	/// <summary>
	/// AttackSpeed has no note but is still 5, following Health_Max at 4.
	/// </summary>
	AttackSpeed,

	HitRate, // zCE_HitRate

	DodgeRate, // zCE_DodgeRate

	CriticalRate, // zCE_CriticalRate

	AbsorbDmg, // zCE_AbsorbDmg

	AddBuffTime, // zCE_AddBuffTime

	ReduceCoolTime, // zCE_ReduceCoolTime

	Provoke, // zCE_Provoke

	GainGold, // zCE_GainGold

	ChangeAttribute, // zCE_ChangeAttribute

	AddAttributeDmg, // zCE_AddAttributeDmg

	Stun, // zCE_Stun

	DotDmgBleeding, // 출혈

	RecoveryRate,

	AddDmg, // zCE_AddDmg

	Fear, // zCE_Fear

	Slience, // zCE_Slience

	Blind, // zCE_Blind

	DotHeal, // zCE_DotHeal

	ImmuneContEff, // zCE_ImmuneContEff

	AddHeal, // zCE_AddHeal

	ImmuneDmg, // zCE_ImmuneDmg

	GainAllUnitExp,

	SizeChange, // zCE_SizeChange

	FixedDamage, // zCE_FixedDamage

	AddDmgToDefencer, // zCE_AddDmgToDefencer

	AddDmgToAttacker, // zCE_AddDmgToAttacker

	AddDmgToSupporter, // zCE_AddDmgToSupporter

	AddDmgToMage, // zCE_AddDmgToMage

	DodgePerRate, // zCE_DodgePerRate

	ReduceCooltimeByHit, // zCE_ReduceCooltimeByHit

	ActiveSkillByKill, // zCE_ActiveSkillByKill

	ActiveSkillByHit, // zCE_ActiveSkillByHit

	ActiveSkillPerHPRate, // zCE_ActiveSkillPerHPRate

	RemoveBuffWithDmgByHit, // zCE_RemoveBuffWithDmgByHit

	ActiveSkillByDie, // zCE_ActiveSkillByDie

	AbilityByHpRate, // zCE_AbilityByHpRate

	LifeSteal, // zCE_LifeSteal

	AddSpecialGage, // zCE_AddSpecialGage

	AddCriDmg, // zCE_AddCriDmg

	Tenacity, // zCE_Tenacity

	AddSkillLv_Active, // zCE_AddSkillLv_Active

	AddSkillLv_Passive, // zCE_AddSkillLv_Passive

	AddSkillLv_All, // zCE_AddSkillLv_All

	AddDmgToTree, // zCE_AddDmgToTree

	AddDmgToFire, // zCE_AddDmgToFire

	AddDmgToWater, // zCE_AddDmgToWater

	AddDmgToEarth, // zCE_AddDmgToEarth

	AddDmgToIron, // zCE_AddDmgToIron

	GainItem, // zCE_GainItem

	GainUnitExp, // zCE_GainUnitExp

	ReflectADDmg, // zCE_ReflectADDmg

	ReflectAPDmg, // zCE_ReflectAPDmg

	ActiveSkillByWin,

	ChangeShape, // zCE_ChangeShape

	AbsorbDmgAD, // zCE_AbsorbDmgAD

	AbsorbDmgAP, // zCE_AbsorbDmgAP

	Daze, // zCE_Daze

	AddDmgByRemoveBuff, // zCE_AddDmgByRemoveBuff

	ActiveSkillByAllyDie, // zCE_ActiveSkillByAllyDie

	ActiveSkillByEnemyDie, // zCE_ActiveSkillByEnemyDie

	AddDmgToHuman, // zCE_AddDmgToHuman

	AddDmgToMonster, // zCE_AddDmgToMonster

	DotDmgBurn, // zCE_DotDmgBurn

	DotDmgPoison, // zCE_DotDmgPoison

	Banish, // zCE_Banish

	Strength,

	Dexterity,

	Intelligence,

	AddAllStatus,

	ImmuneSkill, // zCE_ImmuneSkill

	LabyrinthCurse,

	ImmuneDebuff,
	
	AddDmgToBerkas,
	
	ReduceDmgByDefencer,
	
	ReduceDmgByAttacker,
	
	ReduceDmgBySupporter,
	
	ReduceDmgByMage, // zCE_ReduceDmg_Onwer_Mage,
	
	ReduceDmgByTree,
	
	ReduceDmgByFire,
	
	ReduceDmgByWater,
	
	ReduceDmgByEarth,
	
	ReduceDmgByIron, 
	
	ReduceDmgByHuman,
	
	ReduceDmgByMonster,
	
	ReduceDmgByBerkas,
	
	ReduceDmgByAD,
	
	ReduceDmgByAP,

	ReduceDmg,
	
	AttackDist,
	
	Hide,
	
	DodgeSkill,

	ActiveSkillByStruck,

	DotCallSkill,
	
	ReduceDmgByAOE,
	
	SkillChain,

	ImmuneStun,

	ImmuneSlience,

	ImmuneBlind,

	ImmuneChangeShape,

	ImmuneDmgPerMaxHP,
	
	AddDmgToBasin,
	
	ReduceDmgByBasin,
	
	MezResist,
	
	ActiveSkillByAciveSkill,

	CallSkillFromBuffByHit,
	
	ADDmgOnHitAfterSkill,
	
	APDmgOnHitAfterSkill,
	
	TargetRecoveryRateByHit,

	Resurrect,
	
	FirstTarget,

	FixedDotHeal,

	BarrierAbsorbDmg,

	/// <summary>
	/// CNT is one past BarrierAbsorbDmg and so tracks the number of effects. New effects belong
	/// above it, and inserting one mid-list shifts every later effect's value.
	/// </summary>
	CNT
}

//
// eDashType
//
public enum eDashType
{
	/// <summary>
	/// Run is 0, Dash_Attack is 1, Dash_Skill_0 is 2, Dash_Skill_1 is 3 and Dash_Skill_Sp_0 is 4,
	/// so CNT is 5.
	/// </summary>
	Run = 0,

	Dash_Attack,

	Dash_Skill_0,

	Dash_Skill_1,

	Dash_Skill_Sp_0,

	CNT	
}

//
// eDefeat
//
public enum eDefeat
{
	/// <summary>
	/// Values run from eUnitUpgrade at 0 to eFirstDefeat at 7.
	/// </summary>
	eUnitUpgrade = 0,

	eEquipItem,

	eChageEquipItem,

	eSkillUpgrade,

	eQuestReward,

	eReceiveGift,

	eNothing,

	eFirstDefeat,

	/// <summary>
	/// The bound here is spelled Cnt rather than CNT, so code that reads the bound must use this
	/// spelling for this enum. Its value is 8.
	/// </summary>
	Cnt,
}

//
// eDmgKind
// dmg 종류
//
public enum eDmgKind
{
	/// <summary>
	/// AD is 0, AP is 1 and CNT is 2.
	/// </summary>
	AD = 0,

	AP,

	CNT
}

//
// DmgType
//
public enum eDmgType
{
	/// <summary>
	/// Dmg is 0 and Cooltime is 11, so CNT is 12.
	/// </summary>
	Dmg = 0,

	Heal,

	Resurrect,

	Takedown,

	Takeoff,

	Miss,

	Dodge,

	AbsorbDmg,

	ImmuneDmg,

	ImmuneSkill,

	SpecialGage,

	Cooltime,

	CNT	
}

//
// eEffectPos
//
public enum eEffectPos
{
	/// <summary>
	/// eCenter is 0, eBottom is 1 and eHead is 2, so CNT is 3.
	/// </summary>
	eCenter = 0,

	eBottom,

	eHead,

	CNT
}

//
// eEquipSlot
//
public enum eEquipSlot
{
	/// <summary>
	/// Weapon is 0, Armor is 1, Necklace is 2 and Ring is 3, so CNT gives 4 slots.
	/// </summary>
	Weapon = 0,

	Armor,

	Necklace,

	Ring,

	CNT
}

//
// eEventAlarmType
//
public enum eEventAlarmType
{
	/// <summary>
	/// Item is 0 without an explicit value, because C# enums start at zero by default. Unit is 1,
	/// and there is no CNT.
	/// </summary>
	Item,

	Unit,
}

//
// eEvolutionType
//
public enum eEvolutionType
{
	/// <summary>
	/// Evolution is 0, ClassChange is 1 and CNT is 2.
	/// </summary>
	Evolution = 0,

	ClassChange,

	CNT
}

//
// eExChageType
//
public enum eExChageType
{
	/// <summary>
	/// ECT_SELECT is 0 through ECT_RESULT at 3, which puts the bound ECT_CNT at 4.
	/// </summary>
	ECT_SELECT,
	
	ECT_INPUT,
	
	ECT_CHECK,
	
	ECT_RESULT,
	
	/// <summary>
	/// The name ECT_CNT also ends eExChangeBtn. Each name is scoped to its own enum, so the two
	/// never clash, and both equal 4.
	/// </summary>
	ECT_CNT,
	
}

//
// eExChangeBtn
//
public enum eExChangeBtn
{
	/// <summary>
	/// EC_PLUS is 0, EC_MINUS is 1, EC_MAX is 2 and EC_MIN is 3.
	/// </summary>
	EC_PLUS,
	
	EC_MINUS,
	
	EC_MAX,
	
	EC_MIN,
	
	ECT_CNT,
	
}

//
// eExploreEvent
//
public enum eExploreEvent
{
	NoAp = 0,

	NoSp,

	WrongStage,

	/// <summary>
	/// Mob_0 through Mob_3 take 3 to 6, following NoAp, NoSp and WrongStage at 0 to 2; Boss comes
	/// next at 7.
	/// </summary>
	Mob_0,

	Mob_1,

	Mob_2,

	Mob_3,

	Boss,

	Sp,

	Ap,

	ExpGold,

	StageClear,

	MeetFriend,

	Arena,

	Wanted,
	
	RandomBoss,
	
	Raid,
	
	GuildWar,

	/// <summary>
	/// CNT is 18, one past GuildWar at 17.
	/// </summary>
	CNT
}
