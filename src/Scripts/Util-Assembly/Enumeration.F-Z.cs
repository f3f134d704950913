//
// FreeType (StoreTbl nTimeType: free gacha and period goods)
//
public enum eFreeType
{
	First = 0,

	Unit,

	Item,

	Card,

	Event,

	Change,

	NewComer,

	HeroFirst,

	HeroSecond,

	HeroThird,

	LevelUp,

	PowerUp,

	Month,

	Substance,

	Happiness,

	Awake1,

	Awake2,

	Awake3,

	UpdatePack,

	Period,

	PremiumPeriod,

	Bonus,

	FirstSubscribe,

	SecendSubscribe,

	ThirdSubscribe,

	FourthSubscribe,

	FifthSubscribe,
}

//
// FriendType
//
public enum eFriendType
{
	Friend = 0,

	CNT
}

//
// FromType (where User.GetItem looks)
//
public enum eFromType
{
	Inven = 0,

	UnitEquip,
}

//
// GiftType (GIFT byGiftType)
//
public enum eGiftType
{
	Normal = 0,

	Dummy_ArenaDaily,
}

//
// GooglePlayType (leaderboards and achievements)
//
public enum eGooglePlayType
{
	eGPT_Leaderboard_Exp = 0,

	eGPT_Leaderboard_Gold,

	eGPT_Leaderboard_Arena,

	eGPT_Achievement_Level,

	eGPT_Achievement_Stage,

	eGPT_Achievement_Unit,

	eGPT_Achievement_Weapon,

	eGPT_Achievement_Amor,

	eGPT_Achievement_Card,

	eGPT_Achievement_BossKill,

	CNT,

	// GOOGLEPLAY_DATA bySendState
	eGPT_SendState_TRUE = 1,
}

//
// Grade
//
public enum eGrade
{
	Normal = 0,

	Magic,

	Rare,

	Master,

	Unique,

	Legend,

	SSS,

	CNT
}

//
// GuildGrade (GUILD_MEMBER_DATA nGrade)
//
public enum eGuildGrade
{
	eGD_Master = 0,

	eGD_ViceMaster,
}

//
// HighLow (sort order)
//
public enum eHighLow
{
	High = 0,

	Low,
}

//
// IUSlot (item upgrade window slots)
//
public enum eIUSlot
{
	Base = 0,

	Material,

	CNT
}

//
// Inven: sort target (eUnit, eItem) and inventory sizes (Unit .. SoulStone)
//
public enum eInven
{
	eUnit = 0,

	eItem = 1,

	Unit = 300,

	Pet = 100,

	Item = 300,

	Card = 200,

	Essence = 50,

	Piece = 100,

	Medal = 50,

	SoulStone = 200,
}

//
// ItemType (ItemTbl)
//
public enum eItemType
{
	Weapon = 0,

	Armor,

	Necklace,

	Ring,

	Essence,

	Piece,

	Medal,

	SoulStone,

	ApPotion,

	SpPotion,

	GiftTicket,

	Material,		// 재료 (각성석: EvolutionData 의 아이템)

	CNT
}

//
// Kingdom
//
public enum eKingdom
{
	Serdin = 0,

	Carnavan,

	CNT
}

//
// KingdomWarAreaState
//
public enum eKingdomWarAreaState
{
	None = 0,

	Occupied,
}

//
// LoadType (ResourceMgr: from Resources or from a patched bundle)
//
public enum eLoadType
{
	Resource = 0,

	AssetBundle,
}

//
// MoneyType (cost kind)
//
public enum eMoneyType
{
	Gold = 0,

	Gem,

	GP,

	HeroCoin,

	GuildCoin,

	Cash,
}

//
// MsgBoxType
//
public enum eMsgBoxType
{
	OneButton = 0,

	TwoButton,

	TwoButtonWithImg,

	Input,

	Price,

	ConfirmItem,

	ConfirmItem_TwoBtn,

	GuildStoreConfirmItem,

	BattleArenaFirstReward,

	BattleArenaCalssUpReward,

	BattleArenaSeasonReward,

	Dev,
}

//
// NetState (user data exchange after log-in)
//
public enum eNetState
{
	WaitUserInfo = 0,

	UserInfoRecvComplete,

	CNT
}

//
// NoteType (NOTE byNoteType)
//
public enum eNoteType
{
	Normal = 0,
}

//
// OptionType
//
public enum eOptionType
{
	OPT_FRAME = 0,

	OPT_GRAPHIC,

	OPT_BG,

	OPT_BATTERY,

	OPT_EFX,

	OPT_EVENT,

	OPT_RAID,

	OPT_BOSS,

	OPT_MESSAGE,

	OPT_BATTLEARENA,

	OPT_WANTED,

	OPT_LANGUAGE,

	OPT_SPECIAL,

	OPT_BOSS_OPENING_SKIP,

	CNT
}

//
// Party (kind of party; User.aParty index)
//
public enum eParty
{
	Normal = 0,

	EndlessDungeon,

	BattleArena,

	GuildWar,

	Raid,

	CNT
}

//
// PeriodIndex (period goods): the slots of User.m_aPeriodTime. Slots 0 and 7 are the pass's periods that Store.TimeCheck
// and CpCmd read by number.
//
public enum ePeriodIndex
{
	Period = 0,

	First,

	Event,

	Change,

	NewComer,

	HeroFirst,

	HeroSecond,

	PremiumPeriod = 7,

	HeroThird,

	LevelUp,

	PowerUp,

	Month,

	Substance,

	Happiness,

	Awake1,

	Awake2,

	Awake3,

	UpdatePack,

	CNT
}

//
// PeriodType (period goods window): the same slots under the window's names
//
public enum ePeriodType
{
	Level = ePeriodIndex.LevelUp,

	Power = ePeriodIndex.PowerUp,

	DailyPayment = ePeriodIndex.Happiness,

	OneMonth = ePeriodIndex.Month,

	Bonus = ePeriodIndex.Substance,

	UserPeriod = ePeriodIndex.Period,

	PremiumPeriod = ePeriodIndex.PremiumPeriod,
}

//
// Quest (QUESTINFO aQuest index)
//
public enum eQuest
{
	DailyEvent_0 = 0,

	DailyEvent_1,

	DailyEvent_2,

	DailyEvent_3,

	DailyEvent_4,

	DailyEvent_5,

	DailyEvent_6,

	DailyEvent_7,

	DailyEvent_8,

	DailyEvent_9,

	SpecialEvent_0,

	SpecialEvent_1,

	SpecialEvent_2,

	SpecialEvent_3,

	SpecialEvent_4,
}

//
// QuestState
//
public enum eQuestState
{
	Progress = 0,

	Complete,			// 목표 달성, 보상 대기 (이벤트 퀘스트 알림: byState 1)

	Clear,
}

//
// QuestType (QuestTbl eType; User.QuestInfo index: 6, 7 event quests, 17 special event quests)
//
public enum eQuestType
{
	Default = 0,

	Story = 0,

	Guild = 5,

	CNT = 18
}

//
// REWARD_TYPE (AttendanceTbl rewardType)
//
public enum eREWARD_TYPE
{
	ITEM = 0,

	UNIT,
}

//
// Raid
//
public enum eRaid
{
	eR_Berkas = 0,

	eR_Kazeaze,
}

//
// RefreshStore (tabs)
//
public enum eRefreshStore
{
	Normal = 0,
}

//
// ResetCostKind (item option reset)
//
public enum eResetCostKind
{
	Gold = 0,

	Ticket,
}

//
// RewardType (REWARD byType)
//
public enum eRewardType
{
	Unit = 0,

	Item,

	Card,

	Gold,

	Gem,

	HeroCoin,

	GP,

	GCoin,

	SP,

	AP,

	Gacha,

	Gacha_11,

	Package,

	Period,

	ItemReOption,

	CNT
}

//
// SORTIE_TYPE
//
public enum eSORTIE_TYPE
{
	BATTLE_ARENA = 2,		// = eParty.BattleArena (User.aParty index)
}

//
// Scene
//
public enum eScene
{
	Lobby = 0,

	Battle,

	CNT
}

//
// SelectOptionUIType
//
public enum eSelectOptionUIType
{
	Normal = 0,

	Guild,
}

//
// Shader
//
public enum eShader
{
	Normal = 0,

	Alpha,
}

//
// Slot (party slots)
//
public enum eSlot
{
	UnitCnt = 5
}

//
// SortBestItem
//
public enum eSortBestItem
{
	Standard = 0,

	GainGold,

	GainItem,

	GainExp,
}

//
// SortItem
//
public enum eSortItem
{
	Date = 0,
}

//
// SortUnit
//
public enum eSortUnit
{
	Date = 0,

	Grade,

	Level,

	Atk,
}

//
// SoulScroll
//
public enum eSoulScroll
{
	CNT = 5
}

//
// StageClearType (StageTbl clear condition)
//
public enum eStageClearType
{
	None = 0,

	All_Survive,

	Keep_Party_Hp,

	Kill_Boss_Skill,

	Kill_Boss_Special,

	None_Active,

	None_Special,

	Not_All_Mem,

	Party_Make_Mon,
}

//
// StageType (StageTbl)
//
public enum eStageType
{
	Normal = 0,

	Tutorial,

	Wanted,

	Raid,

	RealTimeRaid,

	EndlessDungeon,

	BattleArena,

	HallOfHeroes,

	TrialTower,

	Labyrinth,

	GuildRaid,

	GuildWar,

	DefenseDungeon,
}

//
// Store (store tabs; StoreTbl estore; Store.m_aItem holds 13 lists)
//
public enum eStore
{
	RandBox = 0,

	Potion,

	Gold,

	Gem,

	Item,

	Package,

	Subscrible,

	GHero,

	GItem,

	GPet,

	GCard,

	Guild,

	Refresh,

	Gacha,

	CNT
}

//
// StoreRandomBox (gacha kinds)
//
public enum eStoreRandomBox
{
	Hero = 0,

	Item,

	Card,

	HeroCoin,

	Hero_11_Gacha,

	Item_11_Gacha,

	Card_11_Gacha,

	HeroCoin_11_Gacha,

	Hero_Select_Gacha,

	Item_Select_Gacha,

	Card_Select_Gacha,

	HeroCoin_Select_Gacha,
}

//
// StoreUIState
//
public enum eStoreUIState
{
	First = 0,

	Confirm_UI,
}

//
// StringTable (help texts; the value is the CpUI_HelpMsgBox.eHelpMsgState it shows)
//
public enum eStringTable
{
	SUBSCRIBE_USE_POPUP_TITLE = 15,
}

//
// Switch (option value)
//
public enum eSwitch
{
	Off = 0,

	On,
}

//
// TTSide (tooltip side)
//
public enum eTTSide
{
	Left = 0,

	Right,

	CNT
}

//
// Tutorial_0 (steps in order)
//
public enum eTutorial_0
{
	Enter_Stage_0_0 = 0,

	Enter_Stage_0_1,

	Enter_Stage_0_2,

	Enter_Stage_0_3,

	Equip_Item_0,

	Equip_Item_1,

	Equip_Item_2,

	Equip_Item_3,

	Equip_Item_4,

	Equip_Item_5,

	Equip_Item_6,

	Equip_Item_7,

	Equip_Item_8,

	Equip_Item_9,

	Equip_Item_10,

	Enter_Stage_1_0,

	Enter_Stage_1_1,

	Enter_Stage_1_2,

	Upgrade_Unit_0,

	Upgrade_Unit_1,

	Upgrade_Unit_2,

	Upgrade_Unit_3,

	Upgrade_Unit_4,

	Upgrade_Unit_5,

	Upgrade_Unit_6,

	Upgrade_Unit_7,

	Upgrade_Unit_8,

	Gacha_Unit_0,

	Gacha_Unit_1,

	Gacha_Unit_2,

	Gacha_Unit_3,

	Skill_Upgrade_0,

	Skill_Upgrade_1,

	Skill_Upgrade_2,

	Skill_Upgrade_3,

	Skill_Upgrade_4,

	Extract_Essence_0,

	Extract_Essence_1,

	Extract_Essence_2,

	CNT
}

//
// Tutorial_1 (steps in order)
//
public enum eTutorial_1
{
	Move_World_0 = 0,

	Move_World_1,

	Move_World_2,

	Move_World_3,

	Upgrade_Item_0,

	Upgrade_Item_1,

	Upgrade_Item_2,

	Upgrade_Item_3,

	Upgrade_Item_4,

	Upgrade_Item_5,

	Upgrade_Item_6,

	Item_Make_1,

	Endless_Dungeon_0,

	Endless_Dungeon_1,

	Endless_Dungeon_2,

	Endless_Dungeon_3,

	Endless_Dungeon_4,

	Endless_Dungeon_5,

	CNT
}

//
// UI (screens shown by UIMgr.Show)
//
public enum eUI
{
	Patch = 0,

	Lobby,

	World,

	Battle,

	Party,

	Inven_Item,

	Store,

	RefreshStore,

	Quest,

	UnitProfile,

	UnitEvolution,

	UserProfile,

	Book,

	VipInfo,

	CharBoard,

	Guild,

	GuildSkill,

	GuildStore,

	GuildRaid,

	BattleArena,

	BattleInfo,

	BattleRecord,

	SelectRaid,

	EndlessDungeon,

	EventDungeon,

	Labyrinth,

	TrialTower,

	Wanted,

	CNT
}

//
// UnitDataType (UnitTbl)
//
public enum eUnitDataType
{
	Unit = 0,

	Pet,
}

//
// UnitState
//
public enum eUnitState
{
	Live = 0,

	Die,
}

//
// UnitType
//
public enum eUnitType
{
	Ally = 0,

	Enemy,

	ToolTip,
}

//
// VipBenefitType (VipTbl benefit nType)
//
public enum eVipBenefitType
{
	eVBT_Count = 0,
}

//
// VipContentsType (VipTbl benefit nKind)
//
public enum eVipContentsType
{
	eVCT_BattleArena = 0,
}
