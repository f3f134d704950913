using System.Linq;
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

		// The lobby's gacha button: the gacha tabs, on the hero tab.
		void OpenGacha()
		{
			NoMsgBox();
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Gacha");
			m_Game.WaitFor(s => s.Contains("Hero Box\""), 10);
		}

		T Account<T>(System.Func<Account, T> f)
		{
			lock (m_Game.Server.Lock)
				return f(m_Game.Server.State.Accounts[0]);
		}

		void Close()
		{
			m_Game.Player.Wait(0.3f);		// a button takes one tap in 0.3 s (CpCmd): the last test's may be fresh
			m_Game.Click(STORE + "/BtnClose");
			m_Game.WaitFor(s => !s.Contains("\n    Store\n") && s.Contains("LobbyEx"), 10);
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
	

		// The lobby's gacha button opens the gacha tabs, each with its goods; the pet box (bottom button) is paid in gold
		// and the pet granted.
		[Fact]
		public void GachaTabsShowTheirGoodsAndThePetBoxGrantsAPet()
		{
			OpenGacha();
			foreach (string tab in new[] { "GItem/Gear Box", "GCard/Card Box", "GPet/Pet Box" })
			{
				m_Game.Click(STORE + "/Tabs/" + tab.Split('/')[0]);
				m_Game.WaitFor(s => s.Contains(tab.Split('/')[1] + "\""), 10);
			}
			int nGold = Tray("Gold"), nPets = Account(a => a.Pets.Count);
			m_Game.Click(STORE + "/Clipping/List/0/BottomBtn");
			m_Game.WaitFor(s => s.Contains("Buy this"), 10);
			m_Game.Click(MSG + "/BtnLeft");
			m_Game.WaitFor(s => s.Contains("Store_Reward") && !s.Contains("m_goEffect"), 10);
			m_Game.Click(REWARD + "/BtnOK");
			m_Game.WaitFor(s => !s.Contains("Store_Reward") && Tray("Gold") == nGold - (int)StoreTbl.GetData("GpStore00").fCost, 10);
			Assert.Equal(nPets + 1, Account(a => a.Pets.Count));
			Close();
		}

		// The gauge's gift button, confirmed: the server's mileage and the gauge start again from 0.
		[Fact]
		public void MileageGiftResetsTheGauge()
		{
			OpenGacha();
			m_Game.Click(STORE + "/Mileage/BtnGetGift");
			m_Game.WaitFor(s => s.Contains("Take the mileage step"), 10);
			m_Game.Click(MSG + "/BtnLeft");
			m_Game.WaitFor(s => s.Contains("Icon <Img_Store_M_N>"), 10);
			Assert.Equal(0, Account(a => a.Mileage));
			Close();
		}

		// The gacha pop-up's single draw (SendUseGaChaReq), opened on the potion tab: its price box, the drawn hero, the gems
		// taken.
		[Fact]
		public void GachaPopUpDrawsOnce()
		{
			Open("Potion");
			m_Game.WaitFor(s => s.Contains("AP Potion x3"), 10);
			int nGem = Tray("Gem");
			m_Game.Click(STORE + "/BtnGacha");
			m_Game.WaitFor(s => s.Contains("List \"Hero Gacha\""), 10);
			m_Game.Click("UICamera/UIClipping/Store_Gacha/BtnOne");
			m_Game.WaitFor(s => s.Contains("Buy this?") && !s.Contains("Store_Gacha"), 10);
			m_Game.Click(MSG + "/BtnLeft");
			m_Game.WaitFor(s => s.Contains("Store_Reward") && !s.Contains("m_goEffect"), 10);
			m_Game.Click(REWARD + "/BtnOK");
			m_Game.WaitFor(s => !s.Contains("Store_Reward") && Tray("Gem") == nGem - (int)StoreTbl.GetData("RbStore00").fCost, 10);
			Close();
		}

		// A good's help button shows its help text.
		[Fact]
		public void StoreHelpShowsTheGoodsHelp()
		{
			Open(null);
			m_Game.Click(STORE + "/Clipping/List/1/Help");
			m_Game.WaitFor(s => s.Contains("Draws eleven heroes at once."), 10);
			m_Game.Click("UICamera/UIClipping/helpMsgBox/BtnClose");
			m_Game.WaitFor(s => !s.Contains("helpMsgBox"), 10);
			Close();
		}

		// The gift button of the potion tab's third good: the friend list's close closes it, and closing the store takes
		// an open list with it; the friend picked, the gift box names that good and sending it takes that good's price in
		// gold (the tab's first good costs gems).
		[Fact]
		public void GiftOfAChosenGoodSendsThatGood()
		{
			Open("Potion");
			m_Game.WaitFor(s => s.Contains("AP Potion x3"), 10);
			m_Game.Click(STORE + "/Clipping/List/2/Gift");
			m_Game.WaitFor(s => s.Contains("Pick a friend"), 10);
			m_Game.Click("UICamera/UIClipping/Store_FriendList/BtnClose");
			m_Game.WaitFor(s => !s.Contains("Store_FriendList") && s.Contains("\n    Store\n"), 10);
			m_Game.Player.Wait(0.3f);
			m_Game.Click(STORE + "/Clipping/List/2/Gift");
			m_Game.WaitFor(s => s.Contains("Pick a friend"), 10);
			Close();
			Assert.DoesNotContain("Store_FriendList", m_Game.Screen());
			Open("Potion");
			m_Game.WaitFor(s => s.Contains("AP Potion x3"), 10);
			int nGold = Tray("Gold"), nGem = Tray("Gem");
			m_Game.Click(STORE + "/Clipping/List/2/Gift");
			m_Game.WaitFor(s => s.Contains("Pick a friend"), 10);
			m_Game.Click("UICamera/UIClipping/Store_FriendList/List/0");
			m_Game.WaitFor(s => s.Contains("Title \"AP Potion x3\"") && s.Contains("Send this to Brenna as a gift?"), 10);
			m_Game.Click(MSG + "/BtnLeft");
			m_Game.WaitFor(s => s.Contains("The gift was sent."), 10);
			m_Game.WaitFor(s => Tray("Gold") == nGold - (int)StoreTbl.GetData("PoStore02").fCost && Tray("Gem") == nGem, 10);
			m_Game.Click(MSG + "/BtnMiddle");
			NoMsgBox();
			Close();
		}

		// The level-up package from the quest screen: bought for gems, the screen then shows it bought, and the package's
		// contents (Package table, the goods' GachaCode) reach the account and the tray; the other pack from the store.
		[Fact]
		public void LevelUpPackageIsBoughtFromTheQuestScreen()
		{
			NoMsgBox();
			CStoreData goods = StoreTbl.GetData("LvStore00");
			int nGain = TblFile.Load("Package").FindAll(r => r.Str("Code") == goods.GachaCode && r.Str("RewardType") == "Gold").Sum(r => r.Int("Cnt"));
			int nGems = Account(a => a.Gems), nGold = Account(a => a.Gold) + nGain;
			Assert.True(nGain > 0);
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/LvUpPack");
			m_Game.WaitFor(s => s.Contains("m_ulLvUpPack \"Buy\""), 10);
			m_Game.Click("UICamera/UIClipping/Quest/LvUpPack/BtnBuy");
			m_Game.WaitFor(s => s.Contains("Purchased.") && s.Contains("m_ulLvUpPack \"Purchased\""), 10);
			Assert.Equal(nGems - (int)goods.fCost, Account(a => a.Gems));
			Assert.Equal(nGold, Account(a => a.Gold));
			m_Game.WaitFor(s => Tray("Gold") == nGold, 10);
			m_Game.Click(MSG + "/BtnMiddle");
			NoMsgBox();
			m_Game.Click("UICamera/UIClipping/Quest/LvUpPack/BtnClose");
			m_Game.WaitFor(s => !s.Contains("\n    Quest\n"), 10);

			// The store's Package tab shows the packs' gem costs and sells the other pack; the Premium Pass the account
			// holds is refused there as owned.
			Open("Package");
			string screen = m_Game.WaitFor(s => s.Contains("Name \"Level-up Pack 2\""), 10);
			Assert.Matches("1\n\\s+Name \"Level-up Pack 1\"[^\\n]*\\n(?:.*\\n)*?\\s+Cost \"100\"", screen);
			Assert.Matches("2\n\\s+Name \"Level-up Pack 2\"[^\\n]*\\n(?:.*\\n)*?\\s+Cost \"200\"", screen);
			nGems = Account(a => a.Gems);
			m_Game.Click(STORE + "/Clipping/List/2/BottomBtn");
			m_Game.WaitFor(s => s.Contains("Buy this package?"), 10);
			m_Game.Click(MSG + "/BtnLeft");
			m_Game.WaitFor(s => s.Contains("Purchased."), 10);
			Assert.Equal(nGems - (int)StoreTbl.GetData("LvStore01").fCost, Account(a => a.Gems));
			m_Game.Click(MSG + "/BtnMiddle");
			NoMsgBox();
			m_Game.Click(STORE + "/Tabs/Subscrible");
			m_Game.WaitFor(s => s.Contains("Name \"Premium Pass\""), 10);
			m_Game.Click(STORE + "/Clipping/List/1/BottomBtn");
			m_Game.WaitFor(s => s.Contains("Title \"Premium Pass\"") && s.Contains("You already own this product."), 10);
			m_Game.Click(MSG + "/BtnMiddle");
			NoMsgBox();
			Close();
		}
	}
}
