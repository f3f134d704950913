using System;
using System.Text.RegularExpressions;
using NETWORK.Protocol;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class GuildTests
	{
		public const string Lobby = "UICamera/UIClipping/LobbyEx(Clone)";
		public const string Find = "UICamera/UIClipping/Guild";
		public const string Info = "UICamera/UIClipping/Guild_Info";
		public const string MsgBox = "UICamera/UITop/MsgBox/Box";
		public const string Manager = "UICamera/UIClipping/Guild_Manager";

		readonly GameSession m_Game;

		public GuildTests(GameSession game) { m_Game = game; }

		static bool Shows(string screen, string name) { return Regex.IsMatch(screen, "^ *" + name + "\r?$", RegexOptions.Multiline); }

		// The finding screen (no guild): its create box.
		static bool FindShown(string screen) { return screen.Contains("InputName ["); }

		// Opens the guild from the lobby: the guild screen when the player has one, else the finding screen.
		public static string Open(GameSession game)
		{
			int asked = Received(game, GUILD_MSG.GUILD_INFO_REQ);
			game.Click(Lobby + "/Menu/Guild");
			string screen = game.WaitFor(s => Shows(s, "Guild_Info") || FindShown(s), 10);
			if (FindShown(screen))
				return screen;
			// The guild screen is made anew when the guild's info comes.
			game.WaitFor(s => Received(game, GUILD_MSG.GUILD_INFO_REQ) > asked, 10);
			game.Player.Wait(0.5f);
			return game.Screen();
		}

		public static int Received(GameSession game, byte msg)
		{
			lock (game.Server.Game.Received)
				return game.Server.Game.Received.FindAll(m => m == (MSGT.GUILD, msg)).Count;
		}

		// Opens the finding screen, leaving the player's guild first.
		public static void OpenWithoutGuild(GameSession game)
		{
			if (Shows(Open(game), "Guild_Info"))
			{
				game.Click(Info + "/BtnSecede");
				game.WaitFor(s => FindShown(s) && !Shows(s, "Guild_Info"), 10);
			}
		}

		// Opens the guild screen, making a guild first when the player has none; returns its name.
		public static string OpenInGuild(GameSession game)
		{
			if (FindShown(Open(game)))
				CreateGuild(game, "G" + Guid.NewGuid().ToString("N").Substring(0, 8));
			return Regex.Match(game.WaitFor(s => Regex.IsMatch(s, "m_ulMaster \"Aldric\""), 10), "m_ulGuildName \"([^\"]*)\"").Groups[1].Value;
		}

		public static void CreateGuild(GameSession game, string name)
		{
			game.Player.Type(Find + "/Create/InputName", name);
			game.Click(Find + "/Create/BtnCreate");
		}

		// Makes a new guild, accepts its first applicant in the manager and opens the manager's members: the player
		// (row 0) and that member (row 1). Returns the guild's name.
		static string NewGuildWithMember(GameSession game)
		{
			OpenWithoutGuild(game);
			string name = "G" + Guid.NewGuid().ToString("N").Substring(0, 8);
			CreateGuild(game, name);
			game.WaitFor(s => s.Contains("m_ulGuildName \"" + name + "\""), 10);
			game.Click(Info + "/BtnManager");
			game.Click(Manager + "/Notice/BtnAskList");
			game.WaitFor(s => s.Contains("m_ulName \"Dara\""), 10);
			game.Click(Manager + "/AskList/List/0/BtnAccept");
			game.WaitFor(s => s.Contains("m_ulMember \"2/35\""), 10);
			game.Click(Manager + "/BtnMember");
			return name;
		}

		static GameServer.GuildMember ServerMember(GameSession game, string guild, string name)
		{
			lock (game.Server.Lock)
				return game.Server.State.Guilds.Find(g => g.Name == guild).Members.Find(m => m.Name == name);
		}

		// Back to the lobby from any guild screen.
		public static void Return(GameSession game, string screen)
		{
			game.Click(screen + "/BtnReturn");
			game.WaitFor(s => s.Contains("LobbyEx"), 10);
		}

		// Creating a guild through the screen makes the player its master, its one member, as the guild screen shows.
		[Fact]
		public void CreatingAGuildMakesThePlayerItsMaster()
		{
			OpenWithoutGuild(m_Game);
			string name = "G" + Guid.NewGuid().ToString("N").Substring(0, 8);
			CreateGuild(m_Game, name);
			string screen = m_Game.WaitFor(s => s.Contains("m_ulGuildName \"" + name + "\""), 10);
			Assert.Contains("m_ulMaster \"Aldric\"", screen);
			Assert.Contains("m_ulMember \"1/35\"", screen);
			Return(m_Game, Info);
		}

		// Kicking a member from its row in the manager asks first; the member then leaves the guild, on the screen and on
		// the server. The manager's close closes it.
		[Fact]
		public void KickingAMemberAsksThenTheMemberLeaves()
		{
			string name = NewGuildWithMember(m_Game);
			m_Game.Click(Manager + "/Member/List/1/BtnKick");
			m_Game.WaitFor(s => s.Contains("Kick this member out of the guild?"), 10);
			m_Game.Click(MsgBox + "/BtnLeft");
			m_Game.WaitFor(s => s.Contains("m_ulMember \"1/35\"") && !s.Contains("\"Dara\""), 10);
			Assert.Null(ServerMember(m_Game, name, "Dara"));
			m_Game.Click(Manager + "/BtnClose");
			m_Game.WaitFor(s => !Shows(s, "Guild_Manager"), 10);
			Return(m_Game, Info);
		}

		// The grade picked for a member in the manager becomes its grade, on its row and on the server.
		[Fact]
		public void AGradePickedForAMemberShowsOnItsRow()
		{
			string name = NewGuildWithMember(m_Game);
			m_Game.Click(Manager + "/Member/List/1/BtnGrade");
			m_Game.Click("UICamera/UIClipping/Select_Option(Clone)/List/ViceMaster");
			m_Game.WaitFor(s => s.Contains("<Icon_GuildGrade_" + (int)eGuildGrade.eGD_ViceMaster + ">") && !s.Contains("Select_Option"), 10);
			Assert.Equal((int)eGuildGrade.eGD_ViceMaster, ServerMember(m_Game, name, "Dara").Grade);
			m_Game.Click(Manager + "/BtnClose");
			Return(m_Game, Info);
		}

		// Sorting the members by level puts the higher level first; by grade, the master first.
		[Fact]
		public void MembersSortByLevelAndByGrade()
		{
			NewGuildWithMember(m_Game);		// Aldric, the master (level 12), and Dara (level 14)
			Func<string, bool> daraFirst = s => s.IndexOf("m_ulName \"Dara\"") < s.IndexOf("m_ulName \"Aldric\"");
			m_Game.Click(Manager + "/Member/SortLv");
			m_Game.WaitFor(daraFirst, 10);
			m_Game.Click(Manager + "/Member/SortGrade");
			m_Game.WaitFor(s => !daraFirst(s), 10);
			m_Game.Click(Manager + "/BtnClose");
			Return(m_Game, Info);
		}

		// The raid boss read right after founding a guild is today's, whatever day the game had before (a game left
		// open overnight).
		[Fact]
		public void TheRaidBossAfterFoundingIsTodays()
		{
			OpenWithoutGuild(m_Game);
			global::Guild.m_eToday = (global::Guild.eUIGuildDay)(((int)DateTime.Now.DayOfWeek + 1) % 7);
			CreateGuild(m_Game, "G" + Guid.NewGuid().ToString("N").Substring(0, 8));
			m_Game.WaitFor(s => Shows(s, "Guild_Info"), 10);
			m_Game.Click(Info + "/BtnRaidOpen");
			m_Game.WaitFor(s => s.Contains("Boss \"Today's guild raid: the " + DateTime.Now.DayOfWeek + " boss.\""), 10);
			m_Game.Click("UICamera/UIClipping/GuildRaid/BtnReturn");
			Return(m_Game, Info);
		}

		// A name another guild holds is answered with its message, and the player stays without a guild.
		[Fact]
		public void ATakenGuildNameShowsItsMessage()
		{
			OpenWithoutGuild(m_Game);
			CreateGuild(m_Game, "Dawnguard");
			string screen = m_Game.WaitFor(s => s.Contains("That guild name is already taken."), 10);
			Assert.False(Shows(screen, "Guild_Info"));
			m_Game.Click(MsgBox + "/BtnMiddle");
			Return(m_Game, Find);
		}
	}
}
