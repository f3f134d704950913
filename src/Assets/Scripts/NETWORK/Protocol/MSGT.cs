namespace NETWORK.Protocol
{
	// Message ids, one table for client and server alike.
	// A header carries MSGT (m_byType, below 22: the handler tables are [22,256]) and the id within its group (m_byMsg).
	// Each message holds a pair of ids: X_REQ = n, X_RES = n + 1 (a server notice holds one id); where only one
	// side is named yet, the other number stays free for it.
	public enum MSGT
	{
		SYSTEM = 0,
		LOGIN = 1,
		USER = 2,
		EXPLORE = 3,
		BATTLE = 4,
		FRIEND = 5,
		NOTE = 6,
		STORE = 7,
		CHATTING = 8,
		GUILD = 9,
		CHARBOARD = 10,
		QUEST = 11,
		GIFT = 12,
		WANTED = 13,
		BATTLEARENA = 14,
		RAID = 15,
		KINGDOM_WAR = 16,
		ENDLESS_DUNGEON = 17,
	}

	// MSGT.SYSTEM
	public class SYSTEM_MSG
	{
		public const byte MAINTENANCE_NOTICE = 1;
		public const byte MESSAGE_NOTICE = 2;
	}

	// MSGT.LOGIN
	public class LOGIN_MSG
	{
		public const byte LOGIN_REQ = 1;
		public const byte LOGIN_RES = 2;
		public const byte REGIST_REQ = 3;
		public const byte REGIST_RES = 4;
		public const byte SELECT_KINGDOM_RES = 6;
		public const byte SERVER_INFO_NOTICE = 7;
		public const byte GAME_VERSION_CHECK_REQ = 8;
		public const byte GAME_VERSION_CHECK_RES = 9;
	}

	// MSGT.USER
	public class USER_MSG
	{
		public const byte RECONNECT_REQ = 1;
		public const byte CLOSE_SOCKET_NOTICE = 3;
		public const byte USERINFO_REQ = 4;
		public const byte USERINFO_RES = 5;
		public const byte PARTYINFO_RES = 7;
		public const byte UNITINVEN_REQ = 8;
		public const byte UNITINVEN_RES = 9;
		public const byte PETINVEN_REQ = 10;
		public const byte PETINVEN_RES = 11;
		public const byte ITEMINVEN_REQ = 12;
		public const byte ITEMINVEN_RES = 13;
		public const byte CARDINVEN_REQ = 14;
		public const byte CARDINVEN_RES = 15;
		public const byte ESSENCEINVEN_REQ = 16;
		public const byte ESSENCEINVEN_RES = 17;
		public const byte PIECEINVEN_REQ = 18;
		public const byte PIECEINVEN_RES = 19;
		public const byte MEDALINVEN_REQ = 20;
		public const byte MEDALINVEN_RES = 21;
		public const byte SOULSCROLL_REQ = 22;
		public const byte SOULSCROLL_RES = 23;
		public const byte SOULSTONEINVEN_REQ = 24;
		public const byte SOULSTONEINVEN_RES = 25;
		public const byte STAGEINFO_REQ = 26;
		public const byte STAGEINFO_RES = 27;
		public const byte QUESTINFO_REQ = 28;
		public const byte QUESTINFO_RES = 29;
		public const byte FRIENDINFO_REQ = 30;
		public const byte FRIENDINFO_RES = 31;
		public const byte GIFTINFO_REQ = 32;
		public const byte GIFTINFO_RES = 33;
		public const byte REFRESH_STORE_INFO_REQ = 34;
		public const byte REFRESH_STORE_INFO_RES = 35;
		public const byte PERIODGOODSINFO_REQ = 36;
		public const byte PERIODGOODSINFO_RES = 37;
		public const byte OPTIONINFO_REQ = 38;
		public const byte OPTIONINFO_RES = 39;
		public const byte NOTEINFO_REQ = 40;
		public const byte NOTEINFO_RES = 41;
		public const byte BATTLE_ROOM_TICKET_INFO_RES = 43;
		public const byte BATTLE_ROOM_REQ = 44;
		public const byte BATTLE_ROOM_RES = 45;
		public const byte GUILD_INFO_RES = 47;
		public const byte AP_UPDATE_RES = 49;
		public const byte SP_UPDATE_RES = 51;
		public const byte GP_UPDATE_RES = 53;
		public const byte ADD_UNIT_RES = 55;
		public const byte EDIT_PARTY_REQ = 198;
		public const byte EDIT_PARTY_RES = 199;
		public const byte SELL_UNIT_REQ = 56;
		public const byte SELL_UNIT_RES = 57;
		public const byte EXTRACT_UNIT_REQ = 58;
		public const byte EXTRACT_UNIT_RES = 59;
		public const byte UPGRADE_UNIT_RES = 61;
		public const byte SUCCESSION_UNIT_RES = 63;
		public const byte TRANSCENDENCE_UNIT_RES = 65;
		public const byte EVOLUTION_UNIT_REQ = 66;
		public const byte EVOLUTION_UNIT_RES = 67;
		public const byte UNIT_ENCHANT_RES = 69;
		public const byte UNIT_SKILL_LV_UP_RES = 71;
		public const byte ADD_ITEM_RES = 73;
		public const byte SELL_ITEM_RES = 75;
		public const byte DISMANTLE_ITEM_RES = 77;
		public const byte EQUIP_ITEM_RES = 79;
		public const byte UNEQUIP_ITEM_REQ = 80;
		public const byte UNEQUIP_ITEM_RES = 81;
		public const byte EQUIP_SOUL_STONE_REQ = 82;
		public const byte EQUIP_SOUL_STONE_RES = 83;
		public const byte UNEQUIP_SOUL_STONE_REQ = 84;
		public const byte UNEQUIP_SOUL_STONE_RES = 85;
		public const byte ITEM_MAKE_RES = 87;
		public const byte ITEM_UPGRADE_REQ = 88;
		public const byte ITEM_UPGRADE_RES = 89;
		public const byte ITEM_DISMANTLE_RES = 91;
		public const byte ITEM_USE_RANDOMBOX_RES = 93;
		public const byte ITEM_USE_VIPEXP_RES = 95;
		public const byte EQUIP_CARD_RES = 97;
		public const byte UNEQUIP_CARD_RES = 99;
		public const byte ADD_CARD_RES = 101;
		public const byte SELL_CARD_RES = 103;
		public const byte CARD_MIX_RES = 105;
		public const byte SOUL_STONE_MIX_RES = 107;
		public const byte ADD_ESSENCE_RES = 109;
		public const byte ADD_PIECE_RES = 111;
		public const byte ADD_MEDAL_RES = 113;
		public const byte ADD_SOUL_STONE_RES = 115;
		public const byte ADD_STAGE_RES = 117;
		public const byte USER_DATA_UPDATE_RES = 119;
		public const byte USER_HERO_SUMMON_UPDATE_RES = 121;
		public const byte UPDATE_COMMENT_RES = 123;
		public const byte TUTORIAL_REQ = 124;
		public const byte TUTORIAL_RES = 125;
		public const byte TUTORIAL_IGNORE_QUATER_RES = 127;
		public const byte USER_QUADRUPLE_RES = 129;
		public const byte USER_UPDATE_CLASS_UP_RES = 131;
		public const byte REGISTRATION_ID_REQ = 132;
		public const byte REGISTRATION_ID_RES = 133;
		public const byte ACCOUNT_CHANGE_REQ = 134;
		public const byte ACCOUNT_CHANGE_RES = 135;
		public const byte ADD_ITEMSLOT_RES = 137;
		public const byte VISIT_USER_REQ = 138;
		public const byte VISIT_USER_RES = 139;
		public const byte ADD_UNITSLOT_RES = 141;
		public const byte ADD_PETSLOT_RES = 143;
		public const byte ADD_CARDSLOT_RES = 145;
		public const byte ADD_SOUL_STONE_SLOT_RES = 147;
		public const byte ADD_ITEM_CARDSLOT_RES = 149;
		public const byte USE_AP_POTION_REQ = 150;
		public const byte USE_AP_POTION_RES = 151;
		public const byte USE_SP_POTION_REQ = 152;
		public const byte USE_SP_POTION_RES = 153;
		public const byte BUY_GP_RES = 155;
		public const byte GOLDTREE_TAKE_REQ = 156;
		public const byte GOLDTREE_TAKE_RES = 157;
		public const byte SERVER_TIME_REQ = 158;
		public const byte SERVER_TIME_RES = 159;
		public const byte SPEEDHACK_CHECK_REQ = 160;
		public const byte LABYRINTH_DUNGEON_DATA_RES = 163;
		public const byte ITEM_RESET_OPTION_RES = 165;
		public const byte EXCHANGE_ESSENCE_REQ = 166;
		public const byte EXCHANGE_ESSENCE_RES = 167;
		public const byte BUY_UNIT_CAN_REQ = 168;
		public const byte BUY_UNIT_CAN_RES = 169;
		public const byte BUY_UNIT_REQ = 170;
		public const byte BUY_UNIT_RES = 171;
		public const byte GOOGLEPLAY_DATA_RES = 173;
		public const byte GOOGLEPLAY_QUEST_DATA_RES = 175;
		public const byte LEADER_UNIT_UPDATE_RES = 177;
		public const byte CONNECTREWARD_TAKE_REQ = 178;
		public const byte CONNECTREWARD_TAKE_RES = 179;
		public const byte MAKE_PIECE_RES = 181;
		public const byte MEDAL_UPGRADE_RES = 183;
		public const byte VIP_UPDATE_RES = 185;
		public const byte VIP_REWARD_REQ = 186;
		public const byte VIP_REWARD_RES = 187;
		public const byte AREA_GIFT_REQ = 188;
		public const byte AREA_GIFT_RES = 189;
		public const byte MILEAGE_GIFT_REQ = 190;
		public const byte MILEAGE_GIFT_RES = 191;
		public const byte USER_EVENTALRAM_REQ = 192;
		public const byte USER_EVENTALRAM_RES = 193;
		public const byte LOGOUT_REQ = 194;
		public const byte DEFENSE_INFO_REQ = 196;
	}

	// MSGT.EXPLORE
	public class EXPLORE_MSG
	{
		public const byte ENTER_STAGE_REQ = 1;
		public const byte ENTER_STAGE_RES = 2;
		public const byte EXPLORE_EVENT_RES = 4;
		public const byte LEAVE_STAGE_REQ = 5;
		public const byte LEAVE_STAGE_RES = 6;
		public const byte STAGE_LV_MAX_REWARD_REQ = 7;
		public const byte STAGE_LV_MAX_REWARD_RES = 8;
		public const byte RETRY_ENDLESS_DUNGEON_REQ = 9;
		public const byte RETRY_ENDLESS_DUNGEON_RES = 10;
		public const byte ENTER_NEXT_FLOOR_REQ = 11;
		public const byte ENTER_NEXT_FLOOR_RES = 12;
		public const byte RETRY_RAID_REQ = 13;
		public const byte RETRY_RAID_RES = 14;
		public const byte CONTINUE_STAGE_REQ = 15;
		public const byte CONTINUE_STAGE_RES = 16;
	}

	// MSGT.BATTLE
	public class BATTLE_MSG
	{
		public const byte ACT_MOVE_RES = 2;
		public const byte ACT_ACTION_RES = 4;
		public const byte ACT_FIRE_BULLET_RES = 6;
		public const byte ACT_ATTACK_HIT_RES = 8;
		public const byte ACT_SKILL_HIT_RES = 10;
		public const byte ACT_SKILL_HIT_LIST_RES = 12;
		public const byte ACT_BUFF_ADD_RES = 14;
		public const byte ACT_BUFF_REMOVE_RES = 16;
		public const byte ACT_BOSS_TAKEOFF_RES = 18;
		public const byte BATTLE_REWARD_RES = 20;
		public const byte CREATE_BATTLE_ROOM_RES = 22;
		public const byte ENTER_BATTLE_ROOM_RES = 24;
		public const byte BATTLE_ROOM_MSG_RES = 26;
		public const byte BATTLE_ROOM_UPDATE_RES = 28;
		public const byte BATTLE_ROOM_INFO_HEADER_RES = 30;
		public const byte BATTLE_ROOM_INFO_REQ = 31;
		public const byte BATTLE_ROOM_INFO_RES = 32;
		public const byte BATTLE_RECORD_REWARD_REQ = 33;
		public const byte BATTLE_RECORD_REWARD_RES = 34;
		public const byte BATTLE_RECORD_ALL_REWARD_RES = 36;
		public const byte SUMMON_HERO_REQ = 37;
		public const byte SUMMON_HERO_RES = 38;
		public const byte RESET_SUMMON_COUNT_REQ = 39;
		public const byte RESET_SUMMON_COUNT_RES = 40;
		public const byte RESET_SUMMON_COOLDOWN_REQ = 41;
		public const byte RESET_SUMMON_COOLDOWN_RES = 42;
		public const byte RESET_SUMMON_LEVEL_REQ = 43;
		public const byte RESET_SUMMON_LEVEL_RES = 44;
		public const byte SHOW_SUMMON_REWARD_REQ = 45;
		public const byte SHOW_SUMMON_REWARD_RES = 46;
		public const byte RECEIVE_SUMMON_REWARD_REQ = 47;
		public const byte RECEIVE_SUMMON_REWARD_RES = 48;
		public const byte DEFEATGUIDE_RES = 50;
	}

	// MSGT.FRIEND
	public class FRIEND_MSG
	{
		public const byte FIND_FRIEND_REQ = 1;
		public const byte FIND_FRIEND_RES = 2;
		public const byte FIND_EXPLORER_RES = 4;
		public const byte INVITE_FRIEND_REQ = 5;
		public const byte INVITE_FRIEND_RES = 6;
		public const byte ACCEPT_FRIEND_REQ = 7;
		public const byte ACCEPT_FRIEND_RES = 8;
		public const byte REJECT_FRIEND_REQ = 9;
		public const byte REJECT_FRIEND_RES = 10;
		public const byte DELETE_FRIEND_REQ = 11;
		public const byte DELETE_FRIEND_RES = 12;
		public const byte HCOIN_TO_FRIEND_REQ = 13;
		public const byte HCOIN_TO_FRIEND_RES = 14;
		public const byte EXPLORE_WITH_FRIEND_RES = 16;
		public const byte EXPLORER_INFO_REQ = 17;
		public const byte EXPLORER_INFO_RES = 18;
	}

	// MSGT.NOTE
	public class NOTE_MSG
	{
		public const byte INSERT_NOTE_RES = 2;
		public const byte DELETE_NOTE_RES = 4;
	}

	// MSGT.STORE
	public class STORE_MSG
	{
		public const byte USE_STORE_REQ = 1;
		public const byte USE_STORE_RES = 2;
		public const byte USE_STORE_GACHA_RES = 4;
		public const byte USE_STORE_GACHA_11_RES = 6;
		public const byte PAY_REQ = 7;
		public const byte PAY_RES = 8;
		public const byte RECEIPT_REQ = 9;
		public const byte RECEIPT_RES = 10;
		public const byte CHECK_SUBSCRIBE_REQ = 11;
		public const byte CHECK_SUBSCRIBE_RES = 12;
		public const byte REFRESH_STORE_GACHA_REQ = 13;
		public const byte REFRESH_STORE_GACHA_RES = 14;
		public const byte REFRESH_STORE_BUY_RES = 16;
		public const byte REFRESH_STORE_RENEWAL_REQ = 17;
		public const byte REFRESH_STORE_RENEWAL_RES = 18;
		public const byte STORE_PAY_RELEASE_RES = 20;
	}

	// MSGT.CHATTING
	public class CHAT_MSG
	{
		public const byte CHAT_CONNECT_REQ = 1;
		public const byte CHAT_CONNECT_RES = 2;
		public const byte CHAT_CHANGE_CHANNEL_REQ = 3;
		public const byte CHAT_CHANGE_CHANNEL_RES = 4;
		public const byte GUILD_CONNECT_REQ = 5;
		public const byte GUILD_CONNECT_RES = 6;
		public const byte GUILD_DISCONNECT_REQ = 7;
		public const byte GUILD_DISCONNECT_RES = 8;
		public const byte CHAT_MSG_REQ = 9;
		public const byte CHAT_NOTICE_MSG_RES = 12;
		public const byte CHAT_BROADCASTING_MSG_RES = 14;
		public const byte CHAT_LIVE_REQ = 15;
	}

	// MSGT.GUILD
	public class GUILD_MSG
	{
		public const byte GUILD_INFO_REQ = 1;
		public const byte GUILD_RECOMMEND_REQ = 3;
		public const byte GUILD_RECOMMEND_RES = 4;
		public const byte GUILD_JOIN_REQ = 5;
		public const byte GUILD_JOIN_RES = 6;
		public const byte GUILD_JOIN_CANCLE_REQ = 7;
		public const byte GUILD_JOIN_CANCLE_RES = 8;
		public const byte GUILD_STATE_CHANGE_REQ = 9;
		public const byte GUILD_STATE_CHANGE_RES = 10;
		public const byte GUILD_ACCEPT_REQ = 11;
		public const byte GUILD_ACCEPT_RES = 12;
		public const byte GUILD_REFUSAL_REQ = 13;
		public const byte GUILD_REFUSAL_RES = 14;
		public const byte GUILD_SECEDE_REQ = 15;
		public const byte GUILD_SECEDE_RES = 16;
		public const byte GUILD_INTRODUCE_CHANGE_REQ = 17;
		public const byte GUILD_INTRODUCE_CHANGE_RES = 18;
		public const byte GUILD_NOTICE_CHANGE_REQ = 19;
		public const byte GUILD_NOTICE_CHANGE_RES = 20;
		public const byte GUILD_MEMBER_KICK_REQ = 21;
		public const byte GUILD_MEMBER_KICK_RES = 22;
		public const byte GUILD_GRADE_CHANGE_REQ = 23;
		public const byte GUILD_GRADE_CHANGE_RES = 24;
		public const byte GUILD_SERVER_NOTICE_RES = 26;
		public const byte GUILD_ATTEND_REQ = 27;
		public const byte GUILD_ATTEND_RES = 28;
		public const byte GUILD_ATTEND_REWARD_REQ = 29;
		public const byte GUILD_ATTEND_REWARD_RES = 30;
		public const byte GUILD_CONTRIBUTE_REQ = 31;
		public const byte GUILD_CONTRIBUTE_RES = 32;
		public const byte GUILD_UPDATE_EXP_POINT_RES = 34;
		public const byte GUILD_UPDATE_REPUTE_RES = 36;
		public const byte GUILD_WAR_MATCHING_REQ = 37;
		public const byte GUILD_WAR_MATCHING_RES = 38;
		public const byte GUILD_SKILL_RESET_REQ = 39;
		public const byte GUILD_SKILL_RESET_RES = 40;
		public const byte GUILD_SKILL_UP_REQ = 41;
		public const byte GUILD_SKILL_UP_RES = 42;
		public const byte GUILD_LV_UP_REQ = 43;
		public const byte GUILD_LV_UP_RES = 44;
		public const byte GUILD_RAID_ENTER_REQ = 45;
		public const byte GUILD_RAID_ENTER_RES = 46;
		public const byte GUILD_INIT_REMAIN_RAID_CNT_REQ = 47;
		public const byte GUILD_INIT_REMAIN_RAID_CNT_RES = 48;
		public const byte GUILD_RANK_DATA_REQ = 49;
		public const byte GUILD_RANK_DATA_RES = 50;
		public const byte GUILD_RAID_POINT_UPDATE_RES = 52;
		public const byte GUILD_WAR_BATTLEROOM_RES = 54;
		public const byte GUILD_LOG_WAR_RESULT_REQ = 55;
		public const byte GUILD_LOG_WAR_RESULT_RES = 56;
		public const byte GUILD_WAR_MATCH_PARTY_REQ = 57;
		public const byte GUILD_WAR_MATCH_PARTY_RES = 58;
		public const byte GUILD_WAR_MATCH_ITEM_RES = 60;
		public const byte GUILD_RAID_RANK_REQ = 61;
		public const byte GUILD_RAID_RANK_RES = 62;
		public const byte GUILD_WAR_ENEMY_CHECK_REQ = 63;
		public const byte GUILD_WAR_ENEMY_CHECK_RES = 64;
		public const byte GUILD_WAR_REWARD_REQ = 65;
		public const byte GUILD_WAR_REWARD_RES = 66;
		public const byte GUILD_BOARD_INFO_REQ = 67;
		public const byte GUILD_BOARD_INFO_RES = 68;
		public const byte GUILD_BOARD_WRITE_REQ = 69;
		public const byte GUILD_BOARD_WRITE_RES = 70;
		public const byte GUILD_BOARD_DELETE_REQ = 71;
		public const byte GUILD_BOARD_DELETE_RES = 72;
		public const byte GUILD_BOARD_NOTICE_REQ = 73;
		public const byte GUILD_BOARD_NOTICE_RES = 74;
		public const byte GUILD_CHAT_INFO_REQ = 75;
		public const byte GUILD_CHAT_INFO_RES = 76;
		public const byte MSG_GUILD_REQ = 77;
		public const byte GUILD_CREATE_REQ = 79;
		public const byte GUILD_FIND_REQ = 81;
		public const byte GUILD_FIND_INFO_REQ = 83;
		public const byte GUILD_ASK_LIST_REQ = 85;
		public const byte GUILD_WAR_INFO_REQ = 87;
		public const byte GUILD_RAID_REWARD_REQ = 89;
		public const byte GUILD_RAID_REWARD_RES = 90;
	}

	// MSGT.CHARBOARD
	public class CHARBOARD_MSG
	{
		public const byte CHARBOARD_INFO_REQ = 1;
		public const byte CHARBOARD_INFO_RES = 2;
		public const byte CHARBOARD_WRITE_REQ = 3;
		public const byte CHARBOARD_WRITE_RES = 4;
		public const byte CHARBOARD_RECOMMEND_REQ = 5;
		public const byte CHARBOARD_RECOMMEND_RES = 6;
		public const byte CHARBOARD_DELETE_REQ = 7;
		public const byte CHARBOARD_DELETE_RES = 8;
	}

	// MSGT.QUEST
	public class QUEST_MSG
	{
		public const byte QUEST_REWARD_REQ = 2;
		public const byte QUEST_REWARD_RES = 3;
		public const byte QUEST_UPDATE_RES = 5;
		public const byte QUEST_UPDATE_CHAPTER_RES = 7;
	}

	// MSGT.GIFT
	public class GIFT_MSG
	{
		public const byte SEND_GIFT_REQ = 1;
		public const byte SEND_GIFT_RES = 2;
		public const byte RECEIVE_GIFT_REQ = 3;
		public const byte RECEIVE_GIFT_RES = 4;
		public const byte RECEIVE_ALL_GIFTS_RES = 6;
		public const byte ADD_GIFT_RES = 8;
	}

	// MSGT.WANTED
	public class WANTED_MSG
	{
		public const byte WANTED_INFO_REQ = 1;
		public const byte WANTED_INFO_RES = 2;
		public const byte WANTED_CNT_RESET_REQ = 3;
		public const byte WANTED_CNT_RESET_RES = 4;
		public const byte WANTED_ARRESTED_RES = 6;
	}

	// MSGT.BATTLEARENA
	public class BATTLEARENA_MSG
	{
		public const byte BATTLE_ARENA_INFO_RES = 2;
		public const byte ARENA_RANK_INFO_RES = 4;
		public const byte INCREASE_BATTLE_ARENA_SCORE_REQ = 5;
		public const byte INCREASE_BATTLE_ARENA_SCORE_RES = 6;
		public const byte RECEIVE_BATTLE_ARENA_REWARD_REQ = 7;
		public const byte RECEIVE_BATTLE_ARENA_REWARD_RES = 8;
		public const byte ARENA_ENTER_QUEUE_RES = 10;
		public const byte ARENA_CLASS_UP_REQ = 11;
		public const byte ARENA_CLASS_UP_RES = 12;
		public const byte ARENA_USER_RANK_REQ = 13;
		public const byte ARENA_USER_RANK_RES = 14;
		public const byte ARENA_FIND_MATCH_UNIT_REQ = 15;
		public const byte ARENA_FIND_MATCH_UNIT_RES = 16;
		public const byte ARENA_FIND_MATCH_ITEM_REQ = 17;
		public const byte ARENA_FIND_MATCH_ITEM_RES = 18;
		public const byte ARENA_UPDATE_COUNT_REQ = 19;
		public const byte ARENA_UPDATE_COUNT_RES = 20;
		public const byte ARENA_RANK_LIST_REQ = 21;
		public const byte ARENA_RANK_LIST_RES = 22;
		public const byte ARENA_USER_INFO_REQ = 23;
		public const byte ARENA_USER_INFO_RES = 24;
		public const byte ARENA_USER_ITEM_INFO_REQ = 25;
		public const byte ARENA_USER_ITEM_INFO_RES = 26;
		public const byte ARENA_BATTLE_RECORD_REQ = 27;
		public const byte ARENA_BATTLE_RECORD_RES = 28;
		public const byte ARENA_BATTLE_SEASON_RANK_REQ = 29;
		public const byte ARENA_BATTLE_SEASON_RANK_RES = 30;
		public const byte ARENA_BATTLE_RECORD_ALRAM_RES = 32;
		public const byte ARENA_BATTLE_SEASON_GIFT_REQ = 33;
		public const byte ARENA_BATTLE_SEASON_GIFT_RES = 34;
	}

	// MSGT.RAID
	public class RAID_MSG
	{
		public const byte RAID_INFO_RES = 2;
		public const byte TOTAL_RAID_RANK_INFO_RES = 4;
		public const byte FRIEND_RAID_RANK_INFO_RES = 6;
		public const byte RECEIVE_RAID_REWARD_REQ = 7;
		public const byte RECEIVE_RAID_REWARD_RES = 8;
		public const byte RAID_INDUN_ENTER_WAIT_REQ = 9;
		public const byte RAID_INDUN_ENTER_WAIT_RES = 10;
		public const byte RAID_INDUN_LEAVE_DUNGEON_REQ = 11;
		public const byte RAID_INDUN_LEAVE_DUNGEON_RES = 12;
		public const byte RAID_INDUN_MASTER_INFO_RES = 14;
		public const byte RAID_INDUN_ENTER_RES = 16;
		public const byte RAID_INDUN_READY_COMPLETE_RES = 18;
		public const byte RAID_INDUN_START_BATTLE_RES = 20;
		public const byte RAID_INDUN_END_RES = 22;
		public const byte RAID_INDUN_UPDATE_COUNT_REQ = 23;
		public const byte RAID_INDUN_UPDATE_COUNT_RES = 24;
	}

	// MSGT.KINGDOM_WAR
	public class KINGDOM_WAR_MSG
	{
		public const byte KINGDOM_WAR_INFO_RES = 2;
		public const byte KINGDOM_WAR_RANK_INFO_RES = 4;
		public const byte KINGDOM_WAR_AREA_INFO_REQ = 5;
		public const byte KINGDOM_WAR_AREA_INFO_RES = 6;
		public const byte RECEIVE_KINGDOM_WAR_REWARD_REQ = 7;
		public const byte RECEIVE_KINGDOM_WAR_REWARD_RES = 8;
	}

	// MSGT.ENDLESS_DUNGEON
	public class ENDLESS_DUNGEON_MSG
	{
		public const byte ENDLESS_DUNGEON_INFO_RES = 2;
		public const byte TOTAL_ENDLESS_DUNGEON_RANK_INFO_RES = 4;
		public const byte FRIEND_ENDLESS_DUNGEON_RANK_INFO_RES = 6;
		public const byte RECEIVE_ENDLESS_DUNGEON_REWARD_REQ = 7;
		public const byte RECEIVE_ENDLESS_DUNGEON_REWARD_RES = 8;
	}
}
