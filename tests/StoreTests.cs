using System.Text.RegularExpressions;
using GameServer;
using NETWORK.Protocol;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class StoreTests
	{
		const string STORE = "UICamera/UIClipping/Store";
		const string REWARD = "UICamera/UIClipping/Store_Reward";
		const string MSG = "UICamera/UITop/MsgBox/Box";
		readonly GameSession m_Game;

		public StoreTests(GameSession game) { m_Game = game; }

		// A closed box fades out before it goes: wait until no box is left, so taps reach the next one.
		void NoMsgBox() { m_Game.WaitFor(s => !s.Contains("    MsgBox\n"), 10); }

		int Tray(string money) { return int.Parse(Regex.Match(m_Game.Screen(), money + " \"(\\d+)\"").Groups[1].Value); }

		int UseStoreReqs()
		{
			lock (m_Game.Server.Game.Received)
				return m_Game.Server.Game.Received.FindAll(m => m == (MSGT.STORE, STORE_MSG.USE_STORE_REQ)).Count;
		}

		void Open(string tab)
		{
			NoMsgBox();
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Store");
			m_Game.WaitFor(s => s.Contains("Potions\""), 10);
			if (tab != null)
				m_Game.Click(STORE + "/Tabs/" + tab);
		}

		void Close()
		{
			m_Game.Click(STORE + "/BtnClose");
			m_Game.WaitFor(s => !s.Contains("Potions\"") && s.Contains("LobbyEx"), 10);
		}

		// A gold good on the potion tab: the price box, then the bought box; the tray's gold drops by the table's price.
		[Fact]
		public void GoldPurchaseLowersTheTrayGoldByTheTablePrice()
		{
			Open("Potion");
			m_Game.WaitFor(s => s.Contains("AP Potion x3"), 10);
			int nGold = Tray("Gold");
			m_Game.Click(STORE + "/Clipping/List/2/BottomBtn");
			m_Game.WaitFor(s => s.Contains("Buy this?"), 10);
			m_Game.Click(MSG + "/BtnLeft");
			m_Game.WaitFor(s => s.Contains("Purchased."), 10);
			int nExpect = nGold - (int)StoreTbl.GetData("PoStore02").fCost;
			m_Game.WaitFor(s => Tray("Gold") == nExpect, 10);
			m_Game.Click(MSG + "/BtnMiddle");
			NoMsgBox();
			Close();
		}

		// The 11x hero gacha for gems: its 11 results stepped through one by one. Once the gems are short of the price,
		// the tap shows the code's message and sends nothing.
		[Fact]
		public void Gacha11StepsThroughElevenResultsAndWithoutTheGemsSendsNothing()
		{
			int nPrice = (int)StoreTbl.GetData("RbStore01").fCost;
			Open(null);		// the lobby's store button opens the random box tab
			m_Game.WaitFor(s => s.Contains("Hero Gacha x11"), 10);
			while (Tray("Gem") >= nPrice)
			{
				int nGem = Tray("Gem");
				m_Game.Click(STORE + "/Clipping/List/1/TopBtn");
				m_Game.WaitFor(s => s.Contains("Buy this package?"), 10);
				m_Game.Click(MSG + "/BtnLeft");
				int nResults = 0;
				for (string s = m_Game.WaitFor(x => x.Contains("Store_Reward"), 10); s.Contains("Store_Reward"); s = m_Game.Screen())
				{
					m_Game.WaitFor(x => !x.Contains("m_goEffect"), 10);		// the result's effect is over: a tap steps on
					m_Game.Click(REWARD + "/BtnOK");
					++nResults;
					m_Game.Player.Wait(0.2f);
				}
				Assert.Equal(11, nResults);
				m_Game.WaitFor(s => Tray("Gem") == nGem - nPrice, 10);
			}

			int nSent = UseStoreReqs();
			m_Game.Click(STORE + "/Clipping/List/1/TopBtn");
			m_Game.WaitFor(s => s.Contains("Not enough gems."), 10);
			m_Game.Player.Wait(1);
			Assert.Equal(nSent, UseStoreReqs());
			m_Game.Click(MSG + "/BtnMiddle");
			NoMsgBox();
			Close();
		}
	}
}
