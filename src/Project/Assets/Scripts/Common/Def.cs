using System;

/// <summary>
/// Shared game-wide constants. Every member is const, so its value is copied into each caller at
/// compile time and the flags below are fixed per build. Changing a value means rebuilding, not
/// editing data.
/// </summary>
public class Def {

	/// <summary>
	/// Codes defined in this class have this length: "GuildS000" and "Stage1000" are both 9
	/// characters. Keep new codes of that form at this length.
	/// </summary>
	public const int CODE_LENGTH = 9;

	public const float TIME_ADJUST = 0.001f;

	public const float DEFAULT_MOVE_SPEED = 5.0f;
	public const float CTRL_MOVE_SPEED = 3.5f;
	public const float DEFAULT_ROTATE_SPEED = 10.0f;
	public const float DEFAULT_CROSS_FADE_TIME = 0.3f;
	public const float CAMERA_SPEED = 20.0f;

	public const int NAME_LEN = 14;				//단말에는 15Byte, \0허용
	public const int COMMENT_LEN = 31;			//단말에는 32Byte, \0허용
	public const int CHATTING_LEN = 65;			//단말에는 66Byte, \0허용


	public const int UNIT_EQUIP_SLOT_CNT = 4;
	public const int UNIT_SKILL_CNT = 7;
	public const int UNIT_CHAIN_CNT = 3;
	public const int HERO_CHAIN_MAX = 5;
	public const int UNIT_BUFF_CNT = 12;
	public const int INVEN_SLOT_CNT = 12;   // 장비 인벤 슬롯 갯수
	public const int STORE_SLOT_CNT = 15;   // 서비스 상점 슬롯 갯수

	public const float HIGHLIGHT_SPEED = 0.3f;

	public const float SPEED_NORMAL = 1.0f;
	/// <summary>
	/// SPEED_BATTLE_ARENA below has the same value, but the two are independent constants.
	/// </summary>
	public const float SPEED_FAST = 1.5f;
	public const float SPEED_FASTEST = 3.0f;
	public const float SPEED_BATTLE_ARENA = 1.5f;
	/// <summary>
	/// The gap from start to max is a whole number of add steps: (150 - 50) / 5 = 20.
	/// </summary>
	public const int	UNIT_SLOT_START = 50;
	public const int	UNIT_SLOT_MAX = 150;
	public const int	PTC_UNIT_CNT_MAX = 10;	//파티화면 유닛 슬롯 최대 개수
	public const int	UNIT_ADD_SLOT_CNT = 5;
	public const int	PET_SLOT_START = 20;
	public const int	PET_SLOT_MAX = 50;
	public const int	PET_EXSKILL_SLOT = 4;   // 서번트 엑스트라 스킬 숫자

	public const int	UP_MATERIAL_UNIT_CNT = 8;
	public const int	EV_MATERIAL_ITEM_CNT = 3;
	//진화 슬롯
	public const int	EVO_SLIME_MASTER = 50000;
	/// <summary>
	/// These three tiers double each time: 50000, 100000, 200000.
	/// </summary>
	public const int	EVO_SLIME_UNIQUE = 100000;
	public const int	EVO_SLIME_LEGEND = 200000;

	/// <summary>
	/// This equals EVO_SLIME_UNIQUE only by value. They are separate constants, so changing one
	/// leaves the other as it is.
	/// </summary>
	public const int	EVO_SLIME_1UP = 100000; //1단계 진화 재료 갯수 최대


	public const int ITEM_EQUIP_SLOT_MAX = 200;
	public const int ITEM_LV_MAX = 100;
	public const int ITEM_UPGRADE_MAX = 15;
	public const int ITEM_OPTION_CNT = 4;               // 장비 강화 옵션 개수
	public const int ITEM_CARD_SLOT_CNT = 2;            // 장비 슬롯 개수
	public const int ITEM_UP_EX_OPT_CNT = 3;			// 추가 강화에 의해 늘어난 optValue 갯수
	/// <summary>
	/// The gap from start to max is a whole number of add steps: (150 - 30) / 5 = 24. ITEM_CNT_MAX
	/// is 3 times the slot max (3 x 150 = 450).
	/// </summary>
	public const int ITEM_SLOT_START = 30;
	public const int ITEM_SLOT_MAX = 150;
	public const int ITEM_CNT_MAX = 450;				// 장비 최대 개수
	public const int PTC_ITEM_CNT_MAX = 15;

	public const int ITEM_ADD_SLOT_CNT = 5;

	public const int CARD_EQUIP_SLOT_MAX = 520;				//DB전달용 (구)캐릭터 최대 슬롯 20개 * 장비당 슬롯 2개 * 슬롯 최대 13
	/// <summary>
	/// The gap from start to max is a whole number of add steps: (100 - 30) / 5 = 14.
	/// </summary>
	public const int CARD_SLOT_START = 30;
	public const int CARD_SLOT_MAX = 100;
	public const int CARD_ADD_SLOT_CNT = 5;
	public const int CARD_CNT_MAX = 1000;
	public const int PTC_CARD_CNT_MAX = 15;
	public const int ESSENCE_SLOT_MAX = 10;

	//조각
	public const int PIECE_SLOT_MAX = 50;
	public const int PTC_PIECE_CNT_MAX = 15;

	//무공훈장
	public const int MEDAL_SLOT_MAX = 10;
	public const int PTC_MEDAL_CNT_MAX = 15;

	//소울 스톤
	public const int SOUL_STONE_SLOT_START = 20;
	/// <summary>
	/// The gap from start to max is a whole number of add steps: (100 - 20) / 5 = 16.
	/// </summary>
	public const int SOUL_STONE_SLOT_MAX = 100;
	public const int PTC_SOUL_STONE_CNT_MAX = 15;
	public const int SOUL_STONE_ADD_SLOT_CNT = 5;
	public const int SOUL_STONE_CNT_MAX = 120;

	public const int SOUL_SCROLL_CNT = 4;	// 강화에 사용되는 두루마리 갯수

	//인벤 슬롯
	public const int ADD_ITEMSLOT_COST = 10;
	//WARDEN 슬롯
	public const int ADD_UNITSLOT_COST = 10;
	//카드 슬롯
	public const int ADD_CARDSLOT_COST = 10;
	//카드 슬롯 추가
	public const int UNLOCK_CARDSLOT_COST = 10;
	//카드 해제
	public const int UNEQUIP_CARD_COST = 10;
	//카드 조합 재료수
	public const int CARD_MIX_MATERIAL_CNT = 3;

	//조각 마스터= 보석 마스터 조합  재료수
	public const int SOUL_STONE_MIX_MATERIAL_CNT = 3;
	//소울스톤 슬롯 추가
	public const int ADD_SOUL_STONE_SLOT_COST = 10;
	//소율 스톤 해제
	public const int SOUL_STONE_UNEQUIP_COST = 5000;

	public const int SELL_MAX = 10;
	public const int EXTRACT_MAX = 10;

	/// <summary>
	/// PARTY_MEMBER_MAX is one more than PARTY_MAX, so the two are not interchangeable.
	/// </summary>
	public const int PARTY_MAX = 5;
	public const int PARTY_MEMBER_MAX = 6;
	public const int SKILL_TARGET_MAX = 32;   // 스킬 동시 공격가능 최대 개수 (32명?)
	public const int BA_PARTY_MAX = 5;

	public const int FRIEND_MAX = 40;
	public const int FRIEND_REQUEST_CNT = 40;

	public const int STAGE_EXPLORER_MAX = 2;
	public const int FIND_EXPLORER_MAX = 10;
	public const int STAGE_MAX = 300;

	public const int BATTLE_RECORD_MAX = 200;
	public const int PTC_BATTLE_RECORD_MAX = 15;

	public const int NOTE_LEN = 31;        // 한글 10~11자
	public const int NOTE_MAX = 100;       // 서버 저장 상한

	public const int GIFT_MAX = 100;
	public const int GIFT_RECIVE_MAX = 10;
	public const int GIFT_TITLE_LEN = 50;      // 한글 약 10자

	public const int WANTED_MAX = 10;      // 공개 최대치
	public const int WANTED_ARREST_MAX = 1;   // 체포 대상 최대수

	public const int ARENA_RANK_MAX = 10;    // rank list size
	public const int EXPLORER_CONTINUE_COST = 50;

	public const int FRAME_HIGH = 60;    // 고품질 프레임
	public const int FRAME_MID = 40;     // 중품질 프레임
	public const int FRAME_LOW = 20;     // 저품질 프레임

	public const int DEFENSE_DUNGEON_MAP_COUNT = 15;	//한 스테이지 맵 갯수
	public const int DEFENSE_DUNGEON_SKILL_COUNT = 10;	//거점 스킬 최대 갯수
	public const int DEFENSE_DUNGEON_REGEN_POINT = 6;	//적 휴머의 구역

	/// <summary>
	/// Being const, a false flag makes any code guarded only by it unreachable in this build; the
	/// compiler warns but still compiles.
	/// </summary>
	public const bool   ENTER_RAID = false;     //레이드 입장

	public const int RAID_RANK_MAX = 10;    // rank list size
	public const int RAID_BALISTA_MAX_ENERGY = 5000;	//발리스타 최대 기력. 웹툴에 설정하고 기본 0으로 했는데 기본값 지정안되면 의도한 값으로 설정되지 않아서 하드코딩
	public const int RAID_BALISTA_MIN_ENERGY = 200;		//발리스타 최소 기력. 최초 레이드도전시 발리스타 최대기력이 최소기력 이하인 경우 최소기력만큼 올려줌.(소진된 발리스타가 검색되도 다시 도전할 방법이 없으니까 컨틴전시 플랜)
	public const int RAID_BALISTA_LV_ENERGY = 500;		//발리스타 레벨당 최대기력 증가치
	public const int RAID_BLOCKER_MAX_ENERGY = 3000;    //블로커 최대 기력, 코드레벨에서 하드코딩하는 이유는 발리스타 최대기력과 동일
	public const int RAID_BLOCKER_MIN_ENERGY = 500;		//블로커 최소 기력, * 이 수치 계산 시 주의 사항  발리스타 최소 기력 음수값으로 해야 함
	public const int RAID_BLOCKER_LV_ENERGY = 100;		//블로커 레벨당 최대 기력 증가치, * 이 수치 계산 시 주의 사항 발리스타 레벨당 기력과 반대값으로 해야 함
	public const int RAID_REMAIN_CNT = 2;				//기본제공 회차
	public const int REAL_RAID_REMAIN_CNT	= 5;		//진 레이드 시즌제 초기 한명에게 제공해주는 회차
	public const int REAL_RAID_INIT_COST_GEM = 20;		//보석  20개

	public const int KINGDOM_WAR_RANK_MAX = 10;    // rank list size
	public const int KINGDOM_WAR_AREA_MAX = 7;	//공성전 마을 갯수

	public const bool   ENTER_BATTLE_ARENA = true;  //배틀아레나 입장 
	public const int BATTLE_ARENA_REMAIN_CNT = 10;  // 1일 배틀 아레나 기록 최대치    
	public const int BATTLE_ARENA_COOL_TIME = 600;
	public const int BA_MATCH_LIST_CNT = 5;
	public const int BATTLE_ARENA_INIT_COST_GEM = 10;	// 보석 10개

	public const int BATTLE_ARENA_RANK_LIST_CNT = 50;			// 배틀 아레나 시즌 리스트 요청 수
	public const int BATTLE_ARENA_SEASON_RANK_LIST_CNT = 50;	// 배틀 아레나 순위별 리스트 요청 수
	public const int BATTLE_ARENA_RECORD_LIST_CNT = 20;			// 배틀 아레나 전적 요청 수 

	public const float BATTLE_ARENA_TIME_LIMITE = 180.0f;		// 배틀 아레나 제한 시간

	public const bool   ENTER_WANTED = false;    //현상수배 입장 
	public const int WANTED_RESET_COST = 100;	// 현상수배 타겟 변경 보석 값.

	public const int SP_ADD_TERM = 300;
	public const int AP_ADD_TERM = 300;
	public const int GP_ADD_TERM = 300;
	public const int GP_MAX = 100;
	public const int GP_GEM_COST = 10;

	public const int REGISTRATIONID_LEN = 250;

	public const int USER_LEVEL_MAX = 200;

	public const bool   ENTER_ENDLESS_DUNGEON = true;    //끝없는 던전 입장 
	public const int ENDLESS_DUNGEON_RANK_MAX = 10;    // rank list size

	public const int ENDLESS_REWARD_MAX = 15;

	public const int ENDLESS_STAGE_MONSTER  = 4;
	public const int ENDLESS_REWARD        = 3;
	public const int ENDLESS_STAGE_MAX  = 50;

	public const bool   ENTER_HALL_OF_HEROES = true;    //명예의 전당 입장 

	public const int HERO_SUMMON_COUNT_MAX  = 5;
	public const int HERO_SUMMON_MAX        = 10;
	public const int HERO_REWARD_MAX        = 3;
	public const int HERO_SUMMON_RESET_LEVEL_COST = 100;    //명예의 전당 레벨 변경 보석 값.
	public const int HERO_SUMMON_RESET_COUNT_COST = 10;     //명예의 전당 횟수 변경 보석 값.
	public const int HERO_SUMMON_RESET_COOLTIME_COST = 10;  //명예의 전당 쿨타임 변경 보석 값.
	public const int HERO_ADDITIONAL_REWARD_MAX = 3;    //명예의 전당 추가 보상 슬롯.
	public const int HERO_SUMMON_COST_BY_LEVEL = 100;   //사용되지 않는 데이터. 예전 명예의 전당 기획시 두번째 소환시 부터 보석 소비하는 로직을 가짐.

	public const int PAY_INFO_LEN = 128;
	public const int PRODUCT_ID_LEN = 100;
	public const int APP_CODE_LEN = 100;
	public const int TRACKING_CODE_LEN = 100;
	public const int	ORDER_ID_LEN = 200;
	public const int	OPTION_RESULT_LEN = 100;

	public const int RECEIPT_SEND_CNT = 20;        //일괄 처리 Sequence 번호
	public const int RECEIPT_LEN = 20000;

	public const int EXTRA_DATA_LEN = 20;
	public const int MESSAGE_LEN = 20;
	public const int USER_KEY_LEN = 30;
	public const int LOGIN_ID_LEN = 20;
	public const int RESULT_LEN = 20;

	public const int FENVIRIO_GAMEID = 95;

	/// <summary>
	/// The level caps rise by 10 per grade, from 20 up to 70.
	/// </summary>
	public const int LV_MAX_NORMAL = 20;
	public const int LV_MAX_MAGIC = 30;
	public const int LV_MAX_RARE = 40;
	public const int LV_MAX_MASTER = 50;
	public const int LV_MAX_UNIQUE = 60;
	public const int LV_MAX_LEGEND = 70;

	public const int UNIT_ENCHANT_MAX = 10;

	public const int FURY_MAX = 100;
	public const float CASTING_TIME = 1.0f;
	/// <summary>
	/// SPECIAL_MAX is reached after exactly 100 additions of ADD_SPECIAL (1500 / 15 = 100).
	/// </summary>
	public const int	SPECIAL_MAX = 1500;
	public const int	ADD_SPECIAL = 15;

	public const int	MISSION_LV_MAX = 200;
	public const int	MEDAL_GRADE_LV_MAX = 20;
	public const int	GRADE_LV_MAX = 200;

	public const int UNIT_ACTION_POINT = 100;
	/// <summary>
	/// A rate of 40 against this maximum is a 40% chance, as with MEET_FRIEND_RATE.
	/// </summary>
	public const int MAX_RATE = 100;

	public const int MEET_FRIEND_RATE = 40;
	public const int WANTED_RATE = 50;

	public const int MONEY_INDEX = 1;
	public const int HCOIN_INDEX = 2;
	public const int GEM_INDEX = 3;
	public const int GP_INDEX = 4;

	public const int MASTER_PIECE_INDEX = 10999;

	public const int SET_ITEM_OPTION_COUNT = 4;
	public const int SET_ITEM_CODE_COUNT = 5;
	public const int EQUIP_UPGRADERATE_SIZE = 15;
	public const int EQUIP_UPGRADE_SIZE = 15;
	public const int CARD_MIXREWARD_MAX = 10;
	public const int CARD_MIXRATE_MAX = 6;
	public const int CARD_MIXGROUP_MAX = 10;
	public const int ITEM_DISMANTLE_SIZE = 10;
	public const int ITEM_OPTION_SIZE = 3;
	public const int ITEM_UPGRADE_OPT_SIZE = 3;
	public const int ITEM_UPGRADE_SOURCE_CNT = 5;
	public const int ITEM_RANDOM_OPTION_SIZE = 4;
	public const int ITEM_STAGE_LIST_SIZE = 3;
	public const int ITEM_OPTION_INFO_SIZE = 10;

	public const int QUEST_REWARD_MAX = 3;
	public const int QUEST_START_MAX = 5;
	public const int QUEST_FINISH_MAX = 5;
	public const int QUEST_LOBBY_MAX = 5;
	public const int QUEST_STEP_MAX = 200;
	public const int QUEST_REPEAT_MAX = 20;
	public const int RANDBOX_ITEM_SIZE = 20;

	public const int BATTLE_ROOM_CLOSE_TIME = 3;
	public const int BATTLE_RECORD_DELETE_TIME = 3;

	public const int BARENA_BUFF_SIZE = 3;
	public const int BARENA_REWARD_SIZE = 3;
	public const int KW_REWARD_SIZE = 3;
	public const int GWAR_REWARD_SIZE = 3;
	public const int RAID_REWARD_SIZE = 3;
	public const int ENDLESS_REWARD_SIZE = 3;
	
	public const int KW_REWARD_MAX = 15;
	public const int RAID_REWARD_MAX = 15;

	public const float AUTO_TIME_EXPORE = 2.0f;
	public const float AUTO_TIME_EXPORE_RESTART = 1.5f;
	public const float AUTO_TIME_BATTLE = 3.5f;

	//아이템 코드 인덱스
	public const int SP_POTION_CODE_INDEX = 26;

	/// <summary>
	/// The SP indices run one apart from 238 to 243, and the AP indices continue directly at 244.
	/// Inserting a new size here would collide with the AP range.
	/// </summary>
	public const int SP_25_CODE_INDEX = 238;
	public const int SP_50_CODE_INDEX = 239;
	public const int SP_75_CODE_INDEX = 240;
	public const int SP_100_CODE_INDEX = 241;
	public const int SP_150_CODE_INDEX = 242;
	public const int SP_200_CODE_INDEX = 243;

	public const int AP_POTION_CODE_INDEX = 27;

	/// <summary>
	/// Continues straight on from SP_200_CODE_INDEX (243 + 1 = 244) and runs to 249.
	/// </summary>
	public const int AP_25_CODE_INDEX = 244;
	public const int AP_50_CODE_INDEX = 245;
	public const int AP_75_CODE_INDEX = 246;
	public const int AP_100_CODE_INDEX = 247;
	public const int AP_150_CODE_INDEX = 248;
	public const int AP_200_CODE_INDEX = 249;
	public const int CARD_MIX_RETRY_GEM_COST = 5;

	public const float GLOBAL_SKILL_COOLTIME_AT_BATTLE_START = 0.5f;
	public const float GLOBAL_SKILL_COOLTIME = 0.5f;
	public const int STAGE_CLEAR_REWARD_MAX = 6;
	/// <summary>
	/// This rate scale is 1000 times finer than MAX_RATE (100000 / 100 = 1000). A rate meant for
	/// one scale, checked against the other, is off by that factor.
	/// </summary>
	public const int STAGE_CLEAR_REWARD_RATE_MAX = 100000;
	public const int STAGE_TEAM_OBJECT_SIZE = 6;
	public const int STAGE_MOB_INFO_SIZE = 4;

	public const int SIZE_DUNGEON_INFO = 5;
	public const int SIZE_STAGE_DROP_ITEM = 5;

	public const int DEFEAT_GUIDE_SIZE = 3;

	public const int UNIT_UPGRADE_STATS = 5;

	public const int BUFF_MAX = 8;

	public const float	SPEEDHACK_MIN_TIME = 60f;
	public const float	CHAT_CHECK_TIME = 120f;

	public const int    GUILD_WAR_PARTY = 3;

	/// <summary>
	/// 3600 is 60 x 60, the same base step used by the gold tree times below.
	/// </summary>
	public const int CONNECTREWARD_TAKE_TIME = 3600;
	public const int CONNECTREWARD_MAX_CNT = 5;
	/// <summary>
	/// This is negative, while CONNECTREWARD_TAKE_TIME is positive, so it cannot be mistaken for a
	/// real take time.
	/// </summary>
	public const int CONNECTREWARD_TIME_ERROR = -1;

	// 데미지 숫자 폰트
	public const string DMG_FONT_GREEN = "_H";
	/// <summary>
	/// The suffix letters do not follow the colour names. Go by the constant name, not the letter.
	/// </summary>
	public const string DMG_FONT_BLUE = "_W";
	public const string DMG_FONT_YELLOW = "_G";
	public const string DMG_FONT_WHITE = "_M";
	public const string DMG_FONT_RED = "_F";

	public const string HEAL_FONT_PLUS = "PLUS_G";
	public const string SPECIAL_FONT_PLUS = "P_S";

	public const string PHYSICAL_CORRECTION_COLOR = "[FF5E00]";
	public const string MAGIG_CORRECTION_COLOR = "[ABF200]";
	public const string TIME_CORRECTION_COLOR = "[FAE84B]";
	public const string NONE_CORRECTION_COLOR = "[FFBB00]";

	// 리스트 프레임
	public const string FRAME_PLAY_IMG_STR = "Frame_List01_02";		     // 플레이 시작 전
	public const string FRAME_CLEAR_IMG_STR = "Frame_List01_03";		// 클리어하고 다음 조건을 기다리는 것

	public const string ICON_KINGDOM_SERDIN =	"Img_Raid_Serdin";
	public const string ICON_KINGDOM_KANAVAN =	"Img_Raid_Kanavan";

	public const string BG_KINGDOM_SERDIN =	"Frame_Raid_Serdin";
	public const string BG_KINGDOM_KANAVAN =	"Frame_Raid_Kanavan";

	public const string ICON_REWARD_0 =					"Img_Raid_Reward01";
	public const string ICON_REWARD_1 =					"Img_Raid_Reward02";
	public const string ICON_REWARD_2 =					"Img_Raid_Reward03";
	public const string ICON_REWARD_3 =					"Img_Raid_Reward04";

	/// <summary>
	/// These hold the same strings as ICON_REWARD_0 to _3 but are separate constants. Changing one
	/// set does not change the other.
	/// </summary>
	public const string REWARD_RANK_MARK_STR_0 	= 	"Img_Raid_Reward01";
	public const string REWARD_RANK_MARK_STR_1 	= 	"Img_Raid_Reward02";
	public const string REWARD_RANK_MARK_STR_2 	= 	"Img_Raid_Reward03";
	public const string REWARD_RANK_MARK_STR_3 	= 	"Img_Raid_Reward04";

	public const string REWARD_RANK_BUNDLENAME 	= 	"UITexture_Icon_Rank";


	/// <summary>
	/// The take times are whole multiples of 3600 (1x, 2x, 3x and 4x, ending at 14400). The minimum
	/// of 60 is one sixtieth of the first step.
	/// </summary>
	public const int GOLDTREE_TAKE_MIN_TIME = 60;
	public const int GOLDTREE_TAKE_TIME_1 = 3600;
	public const int GOLDTREE_TAKE_TIME_2 = 7200;
	public const int GOLDTREE_TAKE_TIME_3 = 10800;
	public const int GOLDTREE_TAKE_MAX_TIME = 14400;

	/// <summary>
	/// Success is 0 and failure is -1, so results can be told apart by sign.
	/// </summary>
	public const int GOLDTREE_UPDATE_SUCCESS = 0;
	public const int GOLDTREE_UPDATE_FAIL = -1;

	public const int CHATTING_MAX = 100;

	public const int PERIOD_REBUY_DAY = 1;
	public const int PACKAGE_ITEM_MAX = 20;
	
	public const int NATION_CODE_LEN = 3;     

	public const int LABYRINTH_DUNGEON_COUNT = 5;


	//구글리더보드
	public const string GOOGLE_LEADERBOARD_L1_ID = "LEADERBOARD_L1_ID_PLACEHOLDER";     //구간별 스테이지 랭킹
	public const string GOOGLE_LEADERBOARD_L2_ID = "LEADERBOARD_L2_ID_PLACEHOLDER";     //레이드 누적 기여도 랭킹
	public const string GOOGLE_LEADERBOARD_L3_ID = "LEADERBOARD_L3_ID_PLACEHOLDER";     //공성전 누적 침공 스코어 랭킹

	//구글업적
	public const string GOOGLE_ACHIEVEMENT_A1_ID = "ACHIEVEMENT_A1_ID_PLACEHOLDER";     //개척자 업적
	public const string GOOGLE_ACHIEVEMENT_A2_ID = "ACHIEVEMENT_A2_ID_PLACEHOLDER";     //슬짐 킹
	public const string GOOGLE_ACHIEVEMENT_A3_ID = "ACHIEVEMENT_A3_ID_PLACEHOLDER";     //슬짐 퀸
	public const string GOOGLE_ACHIEVEMENT_A4_ID = "ACHIEVEMENT_A4_ID_PLACEHOLDER";     //동료 콜렉터
	public const string GOOGLE_ACHIEVEMENT_A5_ID = "ACHIEVEMENT_A5_ID_PLACEHOLDER";     //단장 콜렉터
	public const string GOOGLE_ACHIEVEMENT_A6_ID = "ACHIEVEMENT_A6_ID_PLACEHOLDER";     //영웅 콜렉터
	public const string GOOGLE_ACHIEVEMENT_A7_ID = "ACHIEVEMENT_A7_ID_PLACEHOLDER";     //영웅 전설 진화
	public const string GOOGLE_ACHIEVEMENT_A8_ID = "ACHIEVEMENT_A8_ID_PLACEHOLDER";     //현금 콜렉터 1
	public const string GOOGLE_ACHIEVEMENT_A9_ID = "ACHIEVEMENT_A9_ID_PLACEHOLDER";     //현금 콜렉터 2
	public const string GOOGLE_ACHIEVEMENT_A10_ID = "ACHIEVEMENT_A10_ID_PLACEHOLDER";    //마왕 처치
	public const string GOOGLE_ACHIEVEMENT_A11_ID = "ACHIEVEMENT_A11_ID_PLACEHOLDER";    //레이드 보스 처치
	public const string GOOGLE_ACHIEVEMENT_A12_ID = "ACHIEVEMENT_A12_ID_PLACEHOLDER";    //도전하는 자 1
	public const string GOOGLE_ACHIEVEMENT_A13_ID = "ACHIEVEMENT_A13_ID_PLACEHOLDER";    //도전하는 자 2
	public const string GOOGLE_ACHIEVEMENT_A14_ID = "ACHIEVEMENT_A14_ID_PLACEHOLDER";    //깨달은 자 1
	public const string GOOGLE_ACHIEVEMENT_A15_ID = "ACHIEVEMENT_A15_ID_PLACEHOLDER";    //깨달은 자 2
	public const string GOOGLE_ACHIEVEMENT_A16_ID = "ACHIEVEMENT_A16_ID_PLACEHOLDER";    //끝없는 던전 - 특별한 손님 처치
	public const string GOOGLE_ACHIEVEMENT_A17_ID = "ACHIEVEMENT_A17_ID_PLACEHOLDER";    //서비스 아이템 1
	public const string GOOGLE_ACHIEVEMENT_A18_ID = "ACHIEVEMENT_A18_ID_PLACEHOLDER";    //서비스 아이템 2
	public const string GOOGLE_ACHIEVEMENT_A19_ID = "ACHIEVEMENT_A19_ID_PLACEHOLDER";    //서비스 아이템 3

	public const int GOOGLEPLAY_PID_LEN = 20;

	public const string GOOGLEPLAY_CLEAR_STAGE_0 = "Stage1000"; 
	public const string GOOGLEPLAY_CLEAR_STAGE_1 = "Stage1009"; 
	public const string GOOGLEPLAY_CLEAR_STAGE_2 = "Stage2009"; 
	public const string GOOGLEPLAY_CLEAR_STAGE_3 = "Stage3009"; 
	public const string GOOGLEPLAY_CLEAR_STAGE_4 = "Stage4009"; 
	public const string GOOGLEPLAY_CLEAR_STAGE_5 = "Stage5009"; 
	public const string GOOGLEPLAY_CLEAR_STAGE_6 = "Stage6009";

	public const int GOOGLE_ACHIEVEMENT_A2_MAX = 105;	   //슬짐 킹 카운트
	public const int GOOGLE_ACHIEVEMENT_A3_MAX = 105;	   //슬짐 퀸 카운트
	public const int GOOGLE_ACHIEVEMENT_A4_MAX = 100;	   //동료 보유 카운트
	public const int GOOGLE_ACHIEVEMENT_A5_MAX = 100;	   //단장 보유 카운트
	public const int GOOGLE_ACHIEVEMENT_A6_MAX = 36;	   //영웅 보유 카운트
	public const int GOOGLE_ACHIEVEMENT_A7_MAX = 5;		   //영웅 전설 진화 카운트
	public const int GOOGLE_ACHIEVEMENT_A8_MAX = 50;	   //현재 캐쉬 보유 카운트
	public const int GOOGLE_ACHIEVEMENT_A9_MAX = 100;	   //현재 캐쉬 보유 카운트
	public const int GOOGLE_ACHIEVEMENT_A16_MAX = 10;       //끝없는 던전 - 특별한 손님 처치 카운트
	public const int GOOGLE_ACHIEVEMENT_A17_MAX = 20;       //서비스 아이템 획득 카운트
	public const int GOOGLE_ACHIEVEMENT_A18_MAX = 35;        //서비스 아이템 획득 카운트
	public const int GOOGLE_ACHIEVEMENT_A19_MAX = 50;        //서비스 아이템 획득 카운트
	public const int FUSION_PET = 50000;

	/// <summary>
	/// The hard range starts 50 indices after the normal range (363 - 313 = 50).
	/// </summary>
	public const int TRIAL_NORMAL_BOTTOM_INDEX = 313;
	public const int TRIAL_HARD_BOTTOM_INDEX = 363;
	public const int TRIAL_MAX_CNT = 5;

	public const int ARENA_RESET_COST = 5000;

	public const int TRANSCENDENCE_COST = 50000;

	//계승위자드 cost
	public const int SUCCESSION_COST_01 = 5000;
	public const int SUCCESSION_COST_09 = 50000;
	public const int SUCCESSION_COST_10 = 60000;
	public const int SUCCESSION_COST_11 = 80000;
	public const int SUCCESSION_COST_12 = 100000;

	/// <summary>
	/// ATTENDANCE_NEW, _COMEBACK and _EVENT are each 8 apart (28, 36, 44), equal to this value.
	/// </summary>
	public const int ATTENDANCE_DAY = 8;
	public const int ATTENDANCE_NEW = 28;
	public const int ATTENDANCE_COMEBACK = 36;
	public const int ATTENDANCE_EVENT = 44;

	//정령 화합시 정령 개수
	public const int CHANGE_ESSENCE_CNT = 3;
	public const int RESULT_ESSENCE_CNT = 2;

	//VIP 쿠폰
	public const int EVENT_0_QUEST_MAX_STEP = 6;
	public const int EVENT_1_QUEST_MAX_STEP = 6;

	//길드 최대수
	public const int GUILD_MAX = 35;
	//길드 창단비
	public const int GUILD_FOUNDATION_COST = 100000;
	//길드 생성 권한
	public const int GUILD_FOUNDATION_LV = 10;

	//길드 명칭 길이
	public const int GUILD_NAME_LEN = 16;
	//길드 소개 길이
	public const int GUILD_INTRODUCE_LEN = 31;
	//길드 공지 길이
	public const int GUILD_NOTICE_LEN = 31;

	//길드 추천 개수
	public const int GUILD_RECOMMEND = 10;

	//길드 기여 비용
	public const int GUILD_CONTRIBUTE_COST1 = 50000;	// 골
	public const int GUILD_CONTRIBUTE_COST2 = 100000; // 골
	public const int GUILD_CONTRIBUTE_COST3 = 150;	// 젬

	//길드 출석 횟수
	public const int GUILD_ATTEND_CNT1 = 1;
	public const int GUILD_ATTEND_CNT2 = 5;
	public const int GUILD_ATTEND_CNT3 = 10;
	public const int GUILD_ATTEND_CNT4 = 20;
	public const int GUILD_ATTEND_CNT5 = 30;
	//길드 기여 횟수
	public const int GUILD_CONTRIBUTE_CNT = 1;

	//길드 스킬 숫자
	public const int GUILD_SKILL_MAX = 15;
	//길드 스킬 리스트
	public const int GUILD_SKILL_RESET_COST = 10;
	/// <summary>
	/// There are 15 codes (000 to 014), matching GUILD_SKILL_MAX. Adding or removing one means
	/// updating that count too.
	/// </summary>
	public const string GUILD_SKILL_CODE0 = "GuildS000";
	public const string GUILD_SKILL_CODE1 = "GuildS001";
	public const string GUILD_SKILL_CODE2 = "GuildS002";
	public const string GUILD_SKILL_CODE3 = "GuildS003";
	public const string GUILD_SKILL_CODE4 = "GuildS004";
	public const string GUILD_SKILL_CODE5 = "GuildS005";
	public const string GUILD_SKILL_CODE6 = "GuildS006";
	public const string GUILD_SKILL_CODE7 = "GuildS007";
	public const string GUILD_SKILL_CODE8 = "GuildS008";
	public const string GUILD_SKILL_CODE9 = "GuildS009";
	public const string GUILD_SKILL_CODE10 = "GuildS010";
	public const string GUILD_SKILL_CODE11 = "GuildS011";
	public const string GUILD_SKILL_CODE12 = "GuildS012";
	public const string GUILD_SKILL_CODE13 = "GuildS013";
	public const string GUILD_SKILL_CODE14 = "GuildS014";

	//길드 레이드 초기화 보석 개수
	public const int GUILD_INIT_RAID_CNT_COST = 50;
	//길드 레이드 최대 횟수
	public const int GUILD_MAX_RAID_CNT = 2;
	//길드 레이드 시간
	public const double GUILD_RAID_TIME = 180;
	//길드 레이드 적 파워업 시간
	public const double GUILD_RAID_ENEMY_POWERUP_TIME = 30;

	//길드 레벨 최대
	public const int GUILD_LV_MAX = 50;

	//길드 로그 갯수
	public const int GUILD_LOG_MAX = 30;

	// 길드레이드 랭크 점수
	public const int GUILD_RAID_S_RANK = 10000000;    //S 랭크 점수 
	/// <summary>
	/// The gaps after these values contain full-width spaces, which C# accepts as whitespace. The
	/// thresholds must stay in descending order from S to D.
	/// </summary>
	public const int GUILD_RAID_A_RANK =  5000000;　　　//A 랭크 점수 
	public const int GUILD_RAID_B_RANK =  2500000;　　　//B 랭크 점수 
	public const int GUILD_RAID_C_RANK =  1000000;　　　//C 랭크 점수 
	public const int GUILD_RAID_D_RANK =   500000;	　　//D 랭크 점수 

	//길드 스킬 포인트
	public const int GUILD_SKILL_POINT = 2;

	//길드전 최소  인원
	public const int GUILD_WAR_MINIMUM = 5;

	//길드전 시간
	public const long GUILD_WAR_TIME = 25200;

	//부길드 마스터 인원
	public const int GUILD_VICEMASTER_NUM = 5;

	//길드 게시판 및 수대내용 최대 개수
	public const int GUILD_BOARD_CONTENT_CNT = 50;
	//길드 게시판 공지사항 Byte
	public const int GUILD_BOARD_NOTICE_LEN = 46;
	//길드 게시판 내용 Byte
	public const int GUILD_BOARD_CONTENT_LEN = 40;
	// 길드 대화
	public const int GUILD_CHAT_LEN = 65;
	// 길드원 추가계산 레벨당 증가치
	public const int GUILD_ADDMEBER_PER_LV = 4;
	//길드 자동 마스터 변경 일수
	public const int GUILD_AUTO_MASTER_CHANGE = 15;

	public const int GUILD_CHATTING_CNT = 41;

	//캐릭터 게시판 갯수
	public const int CHAR_BOARD_CONTENTS_LEN = 31;
	//캐릭터 게시판 내용 갯수
	public const int CHAR_BOARD_CONTENTS_CNT = 30;
	//캐릭터 게시판 추천 최대수
	public const int CHAR_BOARD_RECOMMEND_MAX = 9999;
	//캐릭터 게시판 내용 최대 갯수
	public const int CHAR_BOARD_CONTENTS_MAX = 150;

	//상점 갱신 갯수
	public const int	REFRESH_STORE_MAX = 5;
	//상점 보유 아이템 갯수
	public const int	REFRESH_ITEM_SIZE = 20;
	//상점 갱신 기간 
	public const int	REFRESH_TIME = 10800;
	//상점 갱신 비용 
	public const int	REFRESH_COST = 20;

	//VIP 선물 횟수
	public const int VIP_GIFT_SIZE = 3;
	//VIP 혜택 횟수
	public const int VIP_BENEFIT_SIZE = 3;

	public const int VIP_BUFF_SIZE = 3;

	public const int INDUN_MEMBER_MAX = 5;    //던전 파티 인원

	//NATION 번호
	public static string GetNationCode() 
	{
		// Reads Main.m_eLanguage on every call, so a language switch takes effect on the next
		// call. Only KR and JP get their own suffix.
		switch (Main.m_eLanguage)
		{
		case eLanguage.KR:	return "_KR";
		case eLanguage.JP:	return "_JP";
		}

		// Every other language falls back to "_EN", including any enum value added later, unless a
		// case is added above.
		return "_EN";
	}
}

/// <summary>
/// Each key string matches its constant name. Changing the string itself, not just the constant
/// name, changes the key, so values stored under the old key would no longer be found.
/// </summary>
public class PrefsDef {


	public const string GIFT_LAST_CHECK_TIME = "GIFT_LAST_CHECK_TIME";
	public const string NOTE_LAST_CHECK_TIME = "NOTE_LAST_CHECK_TIME";

	public const string GAME_VER = "GAME_VER";

}
