using System;
using System.Text.RegularExpressions;
using NETWORK.Protocol;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class GuildBoardTests
	{
		const string Board = "UICamera/UIClipping/GuildBoard";
		const string Store = "UICamera/UIClipping/GuildStore";

		readonly GameSession m_Game;

		public GuildBoardTests(GameSession game) { m_Game = game; }

		static int Number(string screen, string label) { return int.Parse(Regex.Match(screen, label + " \"(-?\\d+)\"").Groups[1].Value); }

		// A post written on the guild board is listed on it.
		[Fact]
		public void APostWrittenOnTheBoardIsListed()
		{
			OpenBoard();
			string text = "Hello " + Guid.NewGuid().ToString("N").Substring(0, 6);
			m_Game.Player.Type(Board + "/Write/Input", text);
			m_Game.Click(Board + "/Write/BtnWrite");
			m_Game.WaitFor(s => s.Contains("m_ulContents \"" + text + "\""), 10);
			m_Game.Click(Board + "/BtnClose");
			GuildTests.Return(m_Game, GuildTests.Info);
		}

		// An empty post is not sent: the board asks for a text.
		[Fact]
		public void AnEmptyPostIsNotSent()
		{
			OpenBoard();
			int sent = Sent();
			m_Game.Click(Board + "/Write/BtnWrite");
			m_Game.WaitFor(s => s.Contains("Please write something first."), 10);
			Assert.Equal(sent, Sent());
			m_Game.Click(GuildTests.MsgBox + "/BtnMiddle");
			m_Game.Click(Board + "/BtnClose");
			GuildTests.Return(m_Game, GuildTests.Info);
		}

		int Sent(byte msg = GUILD_MSG.GUILD_BOARD_WRITE_REQ) { return GuildTests.Received(m_Game, msg); }

		// The board, once its posts came (they refill the screen and empty its input).
		void OpenBoard()
		{
			GuildTests.OpenInGuild(m_Game);
			int asked = Sent(GUILD_MSG.GUILD_BOARD_INFO_REQ);
			m_Game.Click(GuildTests.Info + "/BtnBoard");
			m_Game.WaitFor(s => s.Contains("GuildBoard") && Sent(GUILD_MSG.GUILD_BOARD_INFO_REQ) > asked, 10);
			m_Game.Player.Wait(0.5f);
		}

		// A guild store purchase lowers the guild coin by the good's price (a contribution first brings coin and the
		// guild points the good asks).
		[Fact]
		public void AGuildStorePurchaseLowersTheGuildCoinByItsPrice()
		{
			GuildTests.OpenInGuild(m_Game);
			int point = Number(m_Game.WaitFor(s => s.Contains("m_ulPoint \""), 10), "m_ulPoint");
			m_Game.Click(GuildTests.Info + "/BtnContribute");
			m_Game.WaitFor(s => Number(s, "m_ulPoint") > point, 10);
			m_Game.Click(GuildTests.Info + "/BtnStore");
			int coin = Number(m_Game.WaitFor(s => s.Contains("GuildStore"), 10), "m_ulMoney");
			m_Game.Click(Store + "/List/0");
			m_Game.Click(GuildTests.MsgBox + "/BtnLeft");
			m_Game.WaitFor(s => s.Contains("Bought at the guild store."), 10);
			m_Game.Click(GuildTests.MsgBox + "/BtnLeft");
			m_Game.Click(Store + "/BtnReturn");
			m_Game.WaitFor(s => !s.Contains("GuildStore"), 10);
			m_Game.Click(GuildTests.Info + "/BtnStore");
			Assert.Equal(coin - 100, Number(m_Game.WaitFor(s => s.Contains("GuildStore"), 10), "m_ulMoney"));
			m_Game.Click(Store + "/BtnReturn");
			GuildTests.Return(m_Game, GuildTests.Info);
		}
	}
}
