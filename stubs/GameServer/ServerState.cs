// Stand-in for the game server's database and session table (not the real server): the in-memory state seeded from
// one data file (account.json). The host's lock guards all of it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace GameServer
{
	// The data file as it is written.
	public class ServerData
	{
		public Account Account;					// the seeded player
		public Account NewAccount;				// what an account made by REGIST_REQ starts with
		public List<Guild> Guilds = new List<Guild>();
		public List<GuildMember> GuildApplicants = new List<GuildMember>();	// players who apply to a guild the player makes
		public List<GuildGood> GuildGoods = new List<GuildGood>();	// the guild store's goods (Store table, Guild rows)
		public byte Event;						// hot-time event running (SERVER_TIME_RES byEvent)
		public List<ArenaRival> ArenaRivals = new List<ArenaRival>();	// the other players in the battle arena
		public List<ArenaReward> ArenaRewards = new List<ArenaReward>();	// the arena's daily reward per rank
	}

	public class ServerState
	{
		static readonly JsonSerializerOptions s_Json = new JsonSerializerOptions { IncludeFields = true, ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };

		public readonly List<Account> Accounts = new List<Account>();
		public readonly List<Guild> Guilds;
		public readonly List<BoardPost> Board = new List<BoardPost>();	// the character board's posts, every unit's
		public readonly List<GuildMember> GuildApplicants;
		public readonly List<GuildGood> GuildGoods;
		public byte Event;
		public readonly List<ArenaRival> ArenaRivals;
		public readonly List<ArenaReward> ArenaRewards;
		readonly Account m_NewAccount;
		readonly Dictionary<ulong, Account> m_Sessions = new Dictionary<ulong, Account>();
		readonly Random m_Random = new Random();
		long m_nLastSerial;

		public ServerState(ServerData data)
		{
			Accounts.Add(data.Account);
			m_NewAccount = data.NewAccount;
			Guilds = data.Guilds;
			GuildApplicants = data.GuildApplicants;
			GuildGoods = data.GuildGoods;
			Event = data.Event;
			ArenaRivals = data.ArenaRivals;
			ArenaRewards = data.ArenaRewards;
			m_nLastSerial = LastSerial(data.Account);
		}

		public static ServerState Load(string path)
		{
			return new ServerState(JsonSerializer.Deserialize<ServerData>(File.ReadAllText(path), s_Json));
		}

		static long LastSerial(Account a)
		{
			long n = 0;
			foreach (Unit u in a.Units) n = Math.Max(n, u.Serial);
			foreach (Unit u in a.Pets) n = Math.Max(n, u.Serial);
			foreach (List<Item> list in new[] { a.Items, a.Cards, a.Essences, a.Pieces, a.Medals, a.SoulStones })
				foreach (Item i in list) n = Math.Max(n, i.Serial);
			foreach (Gift g in a.Gifts) n = Math.Max(n, g.Serial);
			return n;
		}

		public long NewSerial()
		{
			return ++m_nLastSerial;
		}

		public Account FindByFenvirio(string fenvirio)
		{
			return Accounts.Find(a => a.Fenvirio == fenvirio);
		}

		public Account FindByName(string name)
		{
			return Accounts.Find(a => a.Name == name);
		}

		// A new account for the publisher account, starting as the data file's NewAccount says.
		public Account Register(string fenvirio, string name)
		{
			Account a = JsonSerializer.Deserialize<Account>(JsonSerializer.Serialize(m_NewAccount, s_Json), s_Json);
			a.Fenvirio = fenvirio;
			a.Name = name;
			int id = 0;
			foreach (Account other in Accounts)
				id = Math.Max(id, other.IdFenvirio);
			a.IdFenvirio = id + 1;
			foreach (Unit u in a.Units) u.Serial = NewSerial();
			foreach (Item i in a.Items) i.Serial = NewSerial();
			if (a.Units.Count > 0)
				a.LeaderUnit = a.Units[0].Serial;
			Accounts.Add(a);
			return a;
		}

		// The session key that LOGIN_RES hands out; the game line's requests carry it back.
		public ulong OpenSession(Account a)
		{
			ulong key;
			do { key = (ulong)m_Random.NextInt64(1, long.MaxValue); } while (m_Sessions.ContainsKey(key));
			m_Sessions[key] = a;
			return key;
		}

		public Account FindSession(ulong key)
		{
			Account a;
			return m_Sessions.TryGetValue(key, out a) ? a : null;
		}
	}
}
