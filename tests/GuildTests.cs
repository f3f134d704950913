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

		static void CreateGuild(GameSession game, string name)
		{
			game.Player.Type(Find + "/Create/InputName", name);
			game.Click(Find + "/Create/BtnCreate");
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
