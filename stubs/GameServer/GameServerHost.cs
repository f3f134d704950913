// Stand-in for the game's login, game and chat servers (not the real servers): starts the three lines on the host
// address setting (loopback by default) and answers from the state seeded by the data file.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace GameServer
{
	public class GameServerHost
	{
		public const ushort GAME_SERVER_IDX = 1;		// SERVER_DATA wIndex of the game server
		public const ushort CHAT_SERVER_IDX = 2;		// and of the chat server

		// One lock for the state: every handler of every line runs under it.
		public readonly object Lock = new object();

		public string Host { get; private set; }
		public ServerState State { get; private set; }
		public Line Login { get; private set; }
		public Line Game { get; private set; }
		public Line Chat { get; private set; }

		public int LoginPort { get { return Login.Port; } }
		public int GamePort { get { return Game.Port; } }
		public int ChatPort { get { return Chat.Port; } }

		public static string DefaultDataFile { get { return Path.Combine(AppContext.BaseDirectory, "account.json"); } }

		// host: the address the lines listen on and that SERVER_INFO_NOTICE announces. A port of 0 takes a free one.
		public void Start(string host = "127.0.0.1", int loginPort = 10000, int gamePort = 0, int chatPort = 0, string dataFile = null)
		{
			Host = host;
			State = ServerState.Load(dataFile ?? DefaultDataFile);

			IPAddress address = Resolve(host);
			Login = new Line("login", address, loginPort, Lock);
			Game = new Line("game", address, gamePort, Lock);
			Chat = new Line("chat", address, chatPort, Lock);

			new LoginServer(this, Login);
			new GameLineServer(this, Game);
			new StoreServer(this, Game);
			new ArenaServer(this, Game);
			new StageServer(this, Game);
			new ChatServer(this, Chat);
			new SdkServer(this, Game);
			new OptionServer(this, Game);
			new ChatRelayServer(this, Chat, Game);
			new FriendServer(this, Game);
			new CharBoardServer(this, Game);
			new GuildServer(this, Game);
			new EvolutionServer(this, Game);
			new SoulScrollServer(this, Game);
			new ConnectRewardServer(this, Game);
			new WorldServer(this, Game);
			new ItemUseServer(this, Game);
			new GoldTreeServer(this, Game);
			new GiftBoxServer(this, Game);
			new QuestServer(this, Game);
			new EssenceServer(this, Game);
			new PartyEditServer(this, Game);
			new LobbyMenuServer(this, Game);
			new RefreshStoreServer(this, Game);
			new BookServer(this, Game);
			new WantedServer(this, Game);
			new ItemUpgradeServer(this, Game);
			new EndlessServer(this, Game);

			Game.Start();
			Chat.Start();
			Login.Start();
		}

		public void Stop()
		{
			Login?.Stop();
			Game?.Stop();
			Chat?.Stop();
		}

		static IPAddress Resolve(string host)
		{
			IPAddress address;
			if (IPAddress.TryParse(host, out address))
				return address;
			foreach (IPAddress a in Dns.GetHostAddresses(host))
			{
				if (a.AddressFamily == AddressFamily.InterNetwork)
					return a;
			}
			return Dns.GetHostAddresses(host)[0];
		}
	}
}
