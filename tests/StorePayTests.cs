using System.Text.Json;
using System.Text.RegularExpressions;
using com.fenvirio.sdk;
using GameServer;
using NETWORK.Protocol;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class StorePayTests
	{
		const string STORE = "UICamera/UIClipping/Store";
		const string MSG = "UICamera/UITop/MsgBox/Box";
		readonly GameSession m_Game;

		public StorePayTests(GameSession game) { m_Game = game; }

		// A closed box fades out before it goes: wait until no box is left, so taps reach the next one.
		void NoMsgBox() { m_Game.WaitFor(s => !s.Contains("    MsgBox\n"), 10); }

		int Tray(string money) { return int.Parse(Regex.Match(m_Game.Screen(), money + " \"(\\d+)\"").Groups[1].Value); }

		int PayReqs()
		{
			lock (m_Game.Server.Game.Received)
				return m_Game.Server.Game.Received.FindAll(m => m == (MSGT.STORE, STORE_MSG.PAY_REQ)).Count;
		}

		int Gems()
		{
			lock (m_Game.Server.Lock)
				return m_Game.Server.State.Accounts[0].Gems;
		}

		// The first cash good of the gem tab, through its price box.
		void BuyCashGems()
		{
			NoMsgBox();
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Store");
			m_Game.WaitFor(s => s.Contains("Potions\""), 10);
			m_Game.Click(STORE + "/Tabs/Gem");
			m_Game.WaitFor(s => s.Contains("100 Gems"), 10);
			m_Game.Click(STORE + "/Clipping/List/0/BottomBtn");
			m_Game.WaitFor(s => s.Contains("Buy this?"), 10);
			m_Game.Click(MSG + "/BtnLeft");
		}

		void Close()
		{
			m_Game.Click(MSG + "/BtnMiddle");
			NoMsgBox();
			m_Game.Click(STORE + "/BtnClose");
			m_Game.WaitFor(s => !s.Contains("Potions\"") && s.Contains("LobbyEx"), 10);
		}

		// Billing answers unpaid: the message for its error code, no receipt sent, nothing granted.
		[Fact]
		public void CashPurchaseEndsUnpaidAndGrantsNothing()
		{
			int nPay = PayReqs(), nGems = Gems();
			BuyCashGems();
			m_Game.WaitFor(s => s.Contains("The payment was not completed."), 10);
			m_Game.Player.Wait(1);
			Assert.Equal(nPay, PayReqs());
			Assert.Equal(nGems, Gems());
			Close();
		}

		// With the test's own call making billing pay: the receipt reaches the server whole, the gems are granted (the
		// tray follows) and the purchase is consumed.
		[Fact]
		public void PaidPurchaseSendsTheWholeReceiptAndIsGranted()
		{
			try
			{
				FenvirioSDKUnityPlugin.Pay.TestPaySucceeds = true;
				int nTray = Tray("Gem");
				BuyCashGems();
				m_Game.WaitFor(s => s.Contains("Purchased."), 10);
				CStoreData goods = StoreTbl.GetData("GeStore00");
				lock (m_Game.Server.Lock)
				{
					var receipts = m_Game.Server.State.Accounts[0].Receipts;
					JsonElement receipt = JsonDocument.Parse(receipts[receipts.Count - 1]).RootElement;
					Assert.Equal(Store.ConvertPID(goods.ProductID), receipt.GetProperty("productId").GetString());
				}
				m_Game.WaitFor(s => Tray("Gem") == nTray + (int)goods.fValue, 10);
				Assert.Equal("", Fenvirio.FenvirioSDK.Pay.getUnfinshedPayInfos());
				Close();
			}
			finally
			{
				FenvirioSDKUnityPlugin.Pay.TestPaySucceeds = false;
			}
		}
	}
}
