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

		int Reqs((MSGT, byte) msg)
		{
			lock (m_Game.Server.Game.Received)
				return m_Game.Server.Game.Received.FindAll(m => m == msg).Count;
		}

		int Gems()
		{
			lock (m_Game.Server.Lock)
				return m_Game.Server.State.Accounts[0].Gems;
		}

		// The store from the lobby, on a tab showing a good.
		void OpenTab(string tab, string good)
		{
			NoMsgBox();
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Store");
			m_Game.WaitFor(s => s.Contains("Potions\""), 10);
			m_Game.Player.Wait(0.3f);		// a button takes one tap in 0.3 s (CpCmd): the tab may have been tapped just before
			m_Game.Click(STORE + "/Tabs/" + tab);
			m_Game.WaitFor(s => s.Contains(good), 10);
		}

		// The first cash good of the gem tab, through its price box.
		void BuyCashGems()
		{
			OpenTab("Gem", "100 Gems");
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
			int nPay = Reqs((MSGT.STORE, STORE_MSG.PAY_REQ)), nGems = Gems();
			BuyCashGems();
			m_Game.WaitFor(s => s.Contains("The payment was not completed."), 10);
			m_Game.Player.Wait(1);
			Assert.Equal(nPay, Reqs((MSGT.STORE, STORE_MSG.PAY_REQ)));
			Assert.Equal(nGems, Gems());
			Close();
		}

		// The gift button of a cash good: the gift goes to billing with the friend (not as a game-money gift), and billing
		// answers unpaid.
		[Fact]
		public void CashGiftGoesToBillingAndEndsUnpaid()
		{
			int nGifts = Reqs((MSGT.GIFT, GIFT_MSG.SEND_GIFT_REQ)), nGems = Gems();
			OpenTab("Gem", "100 Gems");
			m_Game.Click(STORE + "/Clipping/List/0/Gift");
			m_Game.WaitFor(s => s.Contains("Pick a friend"), 10);
			m_Game.Click("UICamera/UIClipping/Store_FriendList/List/0");
			m_Game.WaitFor(s => s.Contains("Send this to Brenna as a gift?"), 10);
			m_Game.Click(MSG + "/BtnLeft");
			m_Game.WaitFor(s => s.Contains("The payment was not completed."), 10);
			Assert.Equal("Brenna", User.PayData.szFriendName);
			m_Game.Player.Wait(1);
			Assert.Equal(nGifts, Reqs((MSGT.GIFT, GIFT_MSG.SEND_GIFT_REQ)));
			Assert.Equal(nGems, Gems());
			Close();
		}

		// A subscription's box closes with the store; its buy button subscribes the pass that was tapped (the third, paid
		// by the test's own call: the receipt names its product).
		[Fact]
		public void SubscriptionBoxTakesTheTappedPassAndClosesWithTheStore()
		{
			OpenTab("Subscrible", "Bonus Pass");
			m_Game.Click(STORE + "/Clipping/List/2/BottomBtn");
			m_Game.WaitFor(s => s.Contains("helpMsgBox"), 10);
			m_Game.Click(STORE + "/BtnClose");
			m_Game.WaitFor(s => !s.Contains("helpMsgBox") && !s.Contains("Potions\""), 10);
			try
			{
				FenvirioSDKUnityPlugin.Pay.TestPaySucceeds = true;
				OpenTab("Subscrible", "Bonus Pass");
				m_Game.Click(STORE + "/Clipping/List/2/BottomBtn");
				m_Game.WaitFor(s => s.Contains("helpMsgBox"), 10);
				m_Game.Click("UICamera/UIClipping/helpMsgBox/Panel_Info/BtnLeft");
				m_Game.WaitFor(s => s.Contains("Purchased."), 10);
				lock (m_Game.Server.Lock)
				{
					var receipts = m_Game.Server.State.Accounts[0].Receipts;
					JsonElement receipt = JsonDocument.Parse(receipts[receipts.Count - 1]).RootElement;
					Assert.Equal(Store.ConvertPID(StoreTbl.GetData("PaStore11").ProductID), receipt.GetProperty("productId").GetString());
				}
				Close();
			}
			finally
			{
				FenvirioSDKUnityPlugin.Pay.TestPaySucceeds = false;
			}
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
