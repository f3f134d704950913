using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class RefreshStoreTests
	{
		const string STORE = "UICamera/UIClipping/RefreshStore";
		const string MSG = "UICamera/UITop/MsgBox/Box";
		readonly GameSession m_Game;

		public RefreshStoreTests(GameSession game) { m_Game = game; }

		int Label(string name) { return int.Parse(Regex.Match(m_Game.Screen(), name + " \"(\\d+)\"").Groups[1].Value); }

		static bool SoldOut(string s) { return Regex.IsMatch(s, "\\sSoldOut\n"); }

		// The lobby's rotating store shows the server's goods; a good bought spends its price (tray) and the server holds
		// the item, the slot shows sold out; the renewal spends the table's gems and brings new goods, none sold out.
		[Fact]
		public void PurchaseSpendsThePriceAndRenewalBringsNewGoods()
		{
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/RefreshStore");
			m_Game.WaitFor(s => s.Contains("Cost \""), 10);
			int nGold = Label("Gold"), nCost = Label("Cost"), nGem = Label("Gem"), nItems;
			lock (m_Game.Server.Lock)
				nItems = m_Game.Server.State.Accounts[0].Items.Count;
			m_Game.Click(STORE + "/List/0");
			m_Game.WaitFor(s => s.Contains("Buy this?"), 10);
			m_Game.Click(MSG + "/BtnLeft");
			m_Game.WaitFor(s => SoldOut(s) && Label("Gold") == nGold - nCost, 10);
			lock (m_Game.Server.Lock)
				Assert.Equal(nItems + 1, m_Game.Server.State.Accounts[0].Items.Count);

			m_Game.WaitFor(s => !s.Contains("    MsgBox\n"), 10);
			m_Game.Click(STORE + "/BtnRenewal");
			m_Game.WaitFor(s => s.Contains("refresh the goods now?"), 10);
			m_Game.Click(MSG + "/BtnLeft");
			m_Game.WaitFor(s => !SoldOut(s) && Label("Gem") == nGem - TblFile.Load("RefreshStore")[0].Int("Cost"), 10);
			m_Game.Click(STORE + "/BtnReturn");
			m_Game.WaitFor(s => !s.Contains("\n    RefreshStore\n") && s.Contains("LobbyEx"), 10);
		}
	}
}
