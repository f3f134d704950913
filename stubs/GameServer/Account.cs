// Stand-in for the game server's database (not the real server): the accounts and guilds that account.json seeds,
// kept in memory. Numbers of units, items, stages and quests are the game's table indexes (src/Assets/Resources/Table).
using System.Collections.Generic;

namespace GameServer
{
	// One player.
	public class Account
	{
		public string Fenvirio = string.Empty;		// the publisher account whose session token logs in here
		public int IdFenvirio;
		public string Name = string.Empty;
		public byte DID = 1;
		public byte Kingdom;
		public byte Level = 1;
		public int Exp;
		public int Gold;
		public int Gems;
		public int Ap;
		public int Sp;
		public int Gp;
		public int Mileage;
		public int GuildCoin;
		public int HCoin;
		public byte VipGrade;
		public byte UnitSlots = 50;
		public byte PetSlots = 20;
		public byte ItemSlots = 100;
		public byte CardSlots = 50;
		public byte SoulStoneSlots = 50;
		public ulong Tutorial0;						// done steps of eTutorial_0, one bit each
		public ulong Tutorial1;						// and of eTutorial_1
		public byte AttendanceState;
		public byte AttendanceCnt;
		public long AttendanceDay;					// the Unix day (UTC) the attendance was last taken
		public byte NewAttendanceCnt;				// day of the new-player calendar (1..8; else none)
		public byte ComeBackAttendanceCnt;			// of the come-back calendar
		public byte EventAttendanceCnt;				// of the event calendar
		public long LastConnectReward;				// when the hourly connect reward was last taken
		public int ConnectRewardCnt;				// takes on that day
		public string Nation = string.Empty;			// nation code (USERINFO chNationCode)
		public string Guild = string.Empty;
		public long LeaderUnit;						// serial of the leader unit
		public ushort Channel = 1;					// chat channel
		public string PushToken = string.Empty;		// the device's push registration id (UPDATE_REGISTRATIONID_REQ)
		public byte UserType;						// the publisher login's user type after an account change (USER_ACCOUNT_CHANGE_REQ)

		public List<Unit> Units = new List<Unit>();
		public List<Unit> Pets = new List<Unit>();
		public List<Item> Items = new List<Item>();
		public List<Item> Cards = new List<Item>();
		public List<Item> Essences = new List<Item>();
		public List<Item> Pieces = new List<Item>();
		public List<Item> Medals = new List<Item>();
		public List<Item> SoulStones = new List<Item>();
		public List<SoulScroll> SoulScrolls = new List<SoulScroll>();
		public List<Stage> Stages = new List<Stage>();
		public List<Quest> Quests = new List<Quest>();
		public List<Friend> Friends = new List<Friend>();
		public List<Gift> Gifts = new List<Gift>();
		public List<Note> Notes = new List<Note>();
		public Options Option = new Options();
		public List<long> PeriodTime = new List<long>();	// end time per period-goods slot (ePeriodIndex)
		public List<RefreshStore> RefreshStores = new List<RefreshStore>();	// per eRefreshStore
		public long StoreFreeUnit;					// next free store draw per free timer (unit, item, card)
		public long StoreFreeItem;
		public long StoreFreeCard;
		public List<string> Receipts = new List<string>();	// the real-money receipts granted
		public List<string> LvUpPacks = new List<string>();	// the level-up packages bought, each once (Store codes)
		public ArenaInfo Arena = new ArenaInfo();	// the battle arena
		public bool EndlessRun;						// a run in the endless dungeon goes on
		public bool EndlessRewardTaken;				// the endless dungeon's reward taken
		public List<KingdomWarArea> KingdomWarAreas = new List<KingdomWarArea>();	// the kingdom war's 7 areas as this player sees them
		public bool KingdomWarRewarded;				// the kingdom war reward taken
		public long RaidRewardDay;					// the Unix day the raid reward was last taken
		public long LastGoldTree;					// when the gold tree was last taken
		public List<PartySlot> Parties = new List<PartySlot>();
		public List<ushort> Wanted = new List<ushort>();	// the wanted board's targets: their stages (Stage table Idx)
		public byte WantedCnt;						// wanted stages entered since the last count reset
		public byte RealRaidCnt;					// real-time raid entries left
		public List<BattleRoom> BattleRooms = new List<BattleRoom>();	// the Hall of Heroes' battle records
		public ushort HeroStoneLevel = 1;			// the Hall of Heroes' hero summon
		public ushort HeroStoneExp;
		public ushort HeroStoneRemaining;			// summons left
		public long HeroStoneCoolTime;				// when the next summon may come (Unix seconds)
		public List<int> HeroRewards = new List<int>();	// the summon rewards waiting to be taken: gold each
	}

	public class BattleRoom
	{
		public long Serial;
		public ushort StageIdx;						// Stage table Idx
		public string Master = string.Empty;		// who opened the battle
		public int Reward;							// the gold its reward gives
		public bool Rewarded;						// its reward taken
	}

	public class KingdomWarArea
	{
		public byte State;								// eKingdomWarAreaState
		public int CarnavanScore;
		public int SerdinScore;
	}

	public class Unit
	{
		public long Serial;
		public ushort Idx;
		public byte Level = 1;
		public int Exp;
		public byte Upgrade;
		public byte Enchant;
		public List<long> Equip = new List<long>();		// serials of the equipped items
		public List<byte> SkillLevel = new List<byte>();
		public long Date;
	}

	public class Item
	{
		public long Serial;
		public ushort Idx;
		public int Count = 1;
		public int Value;								// upgrade level
		public bool Lock;
		public long Date;
		public long UnitSerial;							// the unit that wears it, or 0
		public List<long> CardSerial = new List<long>();
		public List<byte> OptionType = new List<byte>();
		public List<int> OptionValue = new List<int>();
	}

	public class SoulScroll
	{
		public List<long> Equip = new List<long>();		// serials of the equipped soul stones
	}

	public class Stage
	{
		public ushort Idx;
		public byte State;								// CStage.eType
		public byte Level;
		public ushort ProcCnt;
		public ushort Exp;
		public byte BossClear;
	}

	public class Quest
	{
		public int Slot;								// index in QUESTINFO aQuest
		public byte Type;
		public byte Step;
		public byte State;								// eQuestState
		public int GoalCnt;
	}

	public class Friend
	{
		public string Name = string.Empty;
		public byte Flag;								// FRIEND_DATA.FRIEND_FLAG
		public long Explore;							// when last explored with
		public long HCoinDay;							// the Unix day hero coin was last sent to this friend
		public ushort LeaderIdx;
		public byte LeaderLevel = 1;
	}

	public class Gift
	{
		public long Serial;
		public string Name = string.Empty;
		public string Sender = string.Empty;
		public string Title = string.Empty;
		public int Count = 1;
		public ushort Index;							// item or unit index
		public int RewardType;
		public byte GiftType;
		public long Date;
		public long TimeLeft;
	}

	public class Note
	{
		public byte Type;
		public string Sender = string.Empty;
		public string Message = string.Empty;
		public long Time;
	}

	public class RefreshStore
	{
		public long Time;								// next refresh
		public List<int> Goods = new List<int>();		// store indexes on sale
		public List<byte> Bought = new List<byte>();
	}

	public class Options
	{
		public byte Alarm_Battle = 1;
		public byte Alarm_BattleRoom = 1;
		public byte Alarm_Event = 1;
		public byte Alarm_Gift = 1;
		public byte Alarm_Note = 1;
		public byte Alarm_Raid = 1;
		public byte Alarm_Wanted = 1;
	}

	// A guild a player can find and join.
	public class Guild
	{
		public long Seq;
		public string Name = string.Empty;
		public string Master = string.Empty;
		public byte Level = 1;
		public int Exp;
		public int Point;
		public byte State;								// 0 open, 1 by request
		public string Introduce = string.Empty;
		public string Notice = string.Empty;
		public List<GuildMember> Members = new List<GuildMember>();
		public List<GuildMember> Applicants = new List<GuildMember>();	// players waiting for the master's answer
		public byte SkillPoint;
		public List<byte> Skills = new List<byte>();	// level per guild skill
		public string BoardNotice = string.Empty;
		public List<GuildPost> Board = new List<GuildPost>();	// newest first
		public string WarName = string.Empty;			// the guild matched for the guild war
		public List<GuildWarLog> Logs = new List<GuildWarLog>();
		public List<GuildChat> Chats = new List<GuildChat>();	// the guild channel's lines, oldest first
	}

	// A post on a unit's character board.
	public class BoardPost
	{
		public string Unit = string.Empty;				// the unit's base code
		public string Writer = string.Empty;
		public byte Level;
		public string Contents = string.Empty;
		public long Time;
		public List<string> Recommenders = new List<string>();
	}

	public class GuildChat
	{
		public string Name = string.Empty;
		public string Message = string.Empty;
		public long Time;
	}

	public class GuildMember
	{
		public string Name = string.Empty;
		public byte Level = 1;
		public byte Grade;								// eGuildGrade
		public long LastLogin;
		public int Point;								// the member's guild points (contribution, attendance)
		public long AttendDay;							// the day (Unix days) of the last attendance
		public byte Attend;
		public byte AttendReward;
		public byte Contribute;
		public byte RaidCnt = 3;
		public int RaidPoint;
		public byte RaidReward;
		public byte WarReward;
	}

	public class GuildPost
	{
		public string Name = string.Empty;
		public byte Level;
		public int Grade;
		public string Contents = string.Empty;
		public long Time;
	}

	public class GuildWarLog
	{
		public string Guild = string.Empty;
		public int Level;
		public int WarPoint;
		public byte WinLose;
	}
}
