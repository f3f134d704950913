using System.Linq;
using System.Text.RegularExpressions;
using GameServer;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class PartyTests
	{
		const string UI = "UICamera/UIClipping/PartyEx/";
		readonly GameSession m_Game;

		public PartyTests(GameSession game) { m_Game = game; }

		// Party from the lobby: hero management lists the account's units; in editing, the tapped units join the party
		// and applying saves it on the server (the account's normal party, first preset) with a leader among them.
		[Fact]
		public void PartyAppliedThroughTheScreenIsSavedOnTheServer()
		{
			Account a = m_Game.Server.State.Accounts[0];
			EditWithThreeUnits();
			int nShown = Members(m_Game.Screen());
			Assert.True(nShown >= 3, m_Game.Screen());

			m_Game.Click(UI + "Buttons/ApplyEditParty");
			m_Game.WaitFor(s => { lock (m_Game.Server.Lock) return Saved(a) != null && Saved(a).Units.Count(u => u != 0) == nShown; }, 10);
			lock (m_Game.Server.Lock)
				Assert.Contains(Saved(a).Leader, Saved(a).Units.Where(u => u != 0));

			m_Game.Click(UI + "Buttons/ToLobby");
			m_Game.WaitFor(s => s.Contains("LobbyEx(Clone)") && !s.Contains("m_CpUIList_Unit"), 10);
		}

		// In sell mode a party member is masked: tapping it picks nothing, and selling sends nothing (gold and units stay).
		[Fact]
		public void PartyMemberCannotBeSold()
		{
			Account a = m_Game.Server.State.Accounts[0];
			int nGold, nUnits, nMember;
			lock (m_Game.Server.Lock)
			{
				nGold = a.Gold;
				nUnits = a.Units.Count;
				// the list sorted by date (newest first): the index of a unit of the normal or arena party
				nMember = a.Units.OrderByDescending(u => u.Serial).ToList().FindIndex(u => a.Parties.Exists(p => (p.Party == 0 || p.Party == 2) && p.Units.Contains(u.Serial)));
			}
			Assert.True(nMember >= 0);

			PickByDate("StartSellUnit", nMember);
			Assert.Contains("m_lbMenu_SellHero_Count \"0/10\"", m_Game.Screen());
			m_Game.Click(UI + "Buttons/SellUnit");
			m_Game.Player.Wait(1);
			lock (m_Game.Server.Lock)
			{
				Assert.Equal(nGold, a.Gold);
				Assert.Equal(nUnits, a.Units.Count);
			}

			m_Game.Click(UI + "Buttons/CancleSellUnit");
			m_Game.Click(UI + "Buttons/ToLobby");
			m_Game.WaitFor(s => s.Contains("LobbyEx(Clone)") && !s.Contains("m_CpUIList_Unit"), 10);
		}

		// The party screen from the lobby, its list sorted by date, in a pick mode (its Buttons/ button): row nIdx tapped.
		void PickByDate(string mode, int nIdx)
		{
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Party");
			m_Game.WaitFor(s => s.Contains("m_CpUIList_Unit"), 10);
			m_Game.Click(UI + "Buttons/SortDate");
			m_Game.Click(UI + "Buttons/" + mode);
			m_Game.Click(UI + "m_CpUIList_Unit/" + nIdx);
		}

		// Extracting a unit that is in no party: the result box shows the one essence gained, not the essences now held
		// (every attribute's essence is held already).
		[Fact]
		public void ExtractShowsTheEssenceGained()
		{
			Account a = m_Game.Server.State.Accounts[0];
			int nUnit;
			lock (m_Game.Server.Lock)	// the list sorted by date (newest first)
				nUnit = a.Units.OrderByDescending(u => u.Serial).ToList().FindIndex(u => !a.Parties.Exists(p => p.Units.Contains(u.Serial)));
			Assert.True(nUnit >= 0);

			PickByDate("StartExtractUnit", nUnit);
			m_Game.Click(UI + "Buttons/ApplyExtractUnit");
			Assert.Matches(@"m_ulEssence ""[^""\\]+ x1\\n""", m_Game.WaitFor(s => s.Contains("Reward_ExtractUnit"), 10));

			m_Game.Click("UICamera/UIClipping/Reward_ExtractUnit(Clone)/Close");
			m_Game.Click(UI + "Buttons/ToLobby");
			m_Game.WaitFor(s => s.Contains("LobbyEx(Clone)") && !s.Contains("m_CpUIList_Unit"), 10);
		}

		// In editing, a member dragged onto another member's slot swaps with it, and one dragged off the slots leaves the
		// party; applying saves the party as the screen shows it.
		[Fact]
		public void DragMovesAndRemovesMembers()
		{
			Account a = m_Game.Server.State.Accounts[0];
			EditWithThreeUnits(4);
			m_Game.Click(UI + "Buttons/ApplyEditParty");
			long[] before = null;
			m_Game.WaitFor(s => { lock (m_Game.Server.Lock) return (before = Members(a, 4)).Length == 3; }, 10);

			m_Game.Click(UI + "Buttons/EditParty");
			m_Game.Player.Drag(UI + "Slots/Slot0", -100, 50);	// onto the second slot
			m_Game.Player.Drag(UI + "Slots/Slot2", 0, 500);		// off the slots
			m_Game.Click(UI + "Buttons/ApplyEditParty");
			m_Game.WaitFor(s => { lock (m_Game.Server.Lock) return Members(a, 4).Length == 2; }, 10);
			lock (m_Game.Server.Lock)
				Assert.Equal(new[] { before[1], before[0] }, Members(a, 4));

			m_Game.Click(UI + "Buttons/ToLobby");
			m_Game.WaitFor(s => s.Contains("LobbyEx(Clone)") && !s.Contains("m_CpUIList_Unit"), 10);
		}

		// Hero management from the lobby, editing the party preset, and three units of the list tapped into it.
		void EditWithThreeUnits(int nPreset = 0)
		{
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Party");
			m_Game.WaitFor(s => s.Contains("m_CpUIList_Unit"), 10);
			m_Game.Click(UI + "Buttons/EditParty");
			if (nPreset > 0)
				m_Game.Click(UI + "Presets/" + nPreset);
			for (int i = 0; i < 3; ++i)
				m_Game.Click(UI + "m_CpUIList_Unit/" + i);
		}

		static long[] Members(Account a, int nPreset)
		{
			PartySlot slot = a.Parties.Find(p => p.Party == 0 && p.Area == nPreset);
			return slot == null ? new long[0] : slot.Units.Where(u => u != 0).ToArray();
		}

		static PartySlot Saved(Account a) { return a.Parties.Find(p => p.Party == 0 && p.Area == 0); }

		// The party slots that show a unit (its level).
		static int Members(string screen)
		{
			string slots = screen.Substring(screen.IndexOf("Slots\n"), screen.IndexOf("Buttons\n") - screen.IndexOf("Slots\n"));
			return Regex.Matches(slots, "m_Lv \"Lv").Count;
		}
	}
}
