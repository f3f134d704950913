using System.Linq;
using NETWORK.Protocol;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class ItemUseTests
	{
		const string INVEN = "UICamera/UIClipping/InvenItem(Clone)/";
		const string UPGRADE = "UICamera/UIClipping/ItemUpgrade(Clone)/";
		readonly GameSession m_Game;

		public ItemUseTests(GameSession game) { m_Game = game; }

		static string Label(string screen, string name)
		{
			foreach (string line in screen.Split('\n'))
				if (line.Trim().StartsWith(name + " \""))
					return line.Trim().Split('"')[1];
			return null;
		}

		// The tray's SP potion (Cmd_UseSpPotion): the server spends one and answers the new SP, which the tray shows.
		[Fact]
		public void UsingAnSpPotionShowsTheServersSpOnTheTray()
		{
			int nSp = int.Parse(Label(m_Game.Screen(), "Sp"));
			int nPotions;
			lock (m_Game.Server.Lock)
				nPotions = m_Game.Server.State.Accounts[0].Items.Find(i => i.Idx == 21).Count;

			m_Game.Click("UICamera/UIClipping/TrayUserInfo(Clone)/Sp/UseSpPotion");
			string screen = m_Game.WaitFor(s => s.Contains("Recovered"), 10);
			lock (m_Game.Server.Lock)
			{
				Assert.Equal(m_Game.Server.State.Accounts[0].Sp.ToString(), Label(screen, "Sp"));
				Assert.Equal(nPotions - 1, m_Game.Server.State.Accounts[0].Items.Find(i => i.Idx == 21)?.Count ?? 0);
			}
			Assert.True(int.Parse(Label(screen, "Sp")) > nSp);
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
			m_Game.WaitFor(s => !s.Contains("Recovered"), 10);
		}

		// The lobby's inventory opens the item upgrade, whose slots take the items picked in the inventory (the ring, the
		// necklace as material): the server raises the ring a level for gold (1000 for its grade and level) and takes the
		// necklace; the inventory, the upgrade and the tray show it.
		[Fact]
		public void ItemUpgradeRaisesThePickedItemForGoldAndItsMaterial()
		{
			int nGold, nValue, nNecklaces;
			lock (m_Game.Server.Lock)
			{
				nGold = m_Game.Server.State.Accounts[0].Gold;
				nValue = m_Game.Server.State.Accounts[0].Items.Find(i => i.Serial == 103).Value;
				nNecklaces = m_Game.Server.State.Accounts[0].Items.FindAll(i => i.Idx == 3).Count;
			}
			OpenUpgradeWithTheRing();
			string necklace = m_Game.Screen().Split('\n').Select(l => l.Trim()).First(l => l.Length > 0 && char.IsDigit(l[0]) && l.EndsWith(" \"Necklace\"")).Split(' ')[0];
			m_Game.Click(INVEN + "List/" + necklace);
			m_Game.Click(UPGRADE + "Slot1");
			Assert.Contains("Label \"Necklace\"", m_Game.WaitFor(s => s.Contains("Select \"\""), 10));

			m_Game.Click(UPGRADE + "BtnUpgrade");
			string screen = m_Game.WaitFor(s => s.Contains("0 \"Ring +" + (nValue + 1) + "\""), 10);
			Assert.Contains("Label \"Ring +" + (nValue + 1) + "\"", screen);
			lock (m_Game.Server.Lock)
			{
				Assert.Equal(nGold - 1000 * (nValue + 1), m_Game.Server.State.Accounts[0].Gold);
				Assert.Equal(m_Game.Server.State.Accounts[0].Gold.ToString(), Label(screen, "Gold"));
				Assert.Equal(nNecklaces - 1, m_Game.Server.State.Accounts[0].Items.FindAll(i => i.Idx == 3).Count);
			}
			CloseUpgrade();
		}

		// The inventory from the lobby, its upgrade, and the first row (the account's ring) picked into the upgrade's slot.
		void OpenUpgradeWithTheRing()
		{
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Inven");
			Assert.Contains("0 \"Ring", m_Game.WaitFor(s => s.Contains("InvenItem"), 10));
			m_Game.Click(INVEN + "BtnUpgrade");
			m_Game.WaitFor(s => s.Contains("ItemUpgrade"), 10);
			m_Game.Click(INVEN + "List/0");
			m_Game.Click(UPGRADE + "Slot0");
			m_Game.WaitFor(s => s.Contains("Label \"Ring"), 10);
		}

		void CloseUpgrade()
		{
			m_Game.Click(UPGRADE + "BtnClose");
			m_Game.Click(INVEN + "BtnClose");
			m_Game.WaitFor(s => !s.Contains("InvenItem"), 10);
		}
	}
}
