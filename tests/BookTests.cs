using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class BookTests
	{
		const string BOOK = "UICamera/UIClipping/Book(Clone)";
		readonly GameSession m_Game;

		public BookTests(GameSession game) { m_Game = game; }

		int Gem() { return int.Parse(Regex.Match(m_Game.Screen(), "Gem \"(\\d+)\"").Groups[1].Value); }

		// A unit picked in the book (the third of the Unit rows: Archer, Idx 3), its buy button and the confirm box: the
		// server grants that unit for a hero draw's gems, and the tray shows the gems the server answers.
		[Fact]
		public void BuyingAUnitInTheBookGrantsIt()
		{
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Book");
			m_Game.WaitFor(s => s.Contains("Title \"Unit\""), 10);
			int nGem = Gem(), nArchers;
			lock (m_Game.Server.Lock)
				nArchers = m_Game.Server.State.Accounts[0].Units.FindAll(u => u.Idx == 3).Count;
			m_Game.Click(BOOK + "/List/2");
			m_Game.WaitFor(s => s.Contains("Select \"Archer\""), 10);
			m_Game.Click(BOOK + "/BtnBuy");
			m_Game.WaitFor(s => s.Contains("Buy this?"), 10);
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnLeft");
			m_Game.WaitFor(s => Gem() == nGem - (int)StoreTbl.GetData("RbStore00").fCost, 10);
			lock (m_Game.Server.Lock)
				Assert.Equal(nArchers + 1, m_Game.Server.State.Accounts[0].Units.FindAll(u => u.Idx == 3).Count);
			m_Game.WaitFor(s => !s.Contains("    MsgBox\n"), 10);
			m_Game.Click(BOOK + "/BtnClose");
			m_Game.WaitFor(s => !s.Contains("Book(Clone)") && s.Contains("LobbyEx"), 10);
		}
	}
}
