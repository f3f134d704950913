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
				nMember = a.Units.OrderByDescending(u => u.Serial).ToList().FindIndex(u => a.Parties.Exists(p => (p.Party == (byte)eParty.Normal || p.Party == (byte)eParty.BattleArena) && p.Units.Contains(u.Serial)));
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

		// Hero management's Pet tab lists the account's pets with their count against the pet slots; the Hero tab the
		// heroes again.
		[Fact]
		public void PetTabListsThePets()
		{
			Account a = m_Game.Server.State.Accounts[0];
			int nPets, nUnits, nLevel;
			lock (m_Game.Server.Lock)
			{
				nPets = a.Pets.Count;
				nUnits = a.Units.Count;
				nLevel = a.Pets[0].Level;
			}

			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Party");
			m_Game.WaitFor(s => s.Contains("m_CpUIList_Unit"), 10);
			m_Game.Click(UI + "Tabs/Pet");
			string screen = m_Game.WaitFor(s => s.Contains("m_lbUnitSlotCnt \"" + nPets + " / " + a.PetSlots + "\""), 10);
			Assert.Contains("m_Lv \"Lv." + nLevel + "\"", screen.Substring(screen.IndexOf("m_CpUIList_Unit")));
			m_Game.Click(UI + "Tabs/Hero");
			m_Game.WaitFor(s => s.Contains("m_lbUnitSlotCnt \"" + nUnits + " / " + a.UnitSlots + "\""), 10);

			m_Game.Player.Wait(0.3f);		// Back's guard against a second tap (the last test's)
			m_Game.Click(UI + "Buttons/ToLobby");
			m_Game.WaitFor(s => s.Contains("LobbyEx(Clone)") && !s.Contains("m_CpUIList_Unit"), 10);
		}

		// On a stage's party screen (the account's normal party) a picked friend's leader takes the friend slot with the
		// friend mark, its power adds to the party's, and it goes into the battle beside the members.
		[Fact]
		public void PickedFriendJoinsThePartyItsPowerAndTheBattle()
		{
			string before = ToStageParty();
			int nMembers = Members(before);
			Assert.True(nMembers > 0, before);

			m_Game.Click(UI + "m_CpUIList_Friend/0/Select");
			string after = m_Game.WaitFor(s => Members(s) == nMembers + 1, 10);
			string friend = after.Substring(after.IndexOf("m_CpUIList_Friend"));
			Assert.Contains("m_FriendMark", after.Substring(after.IndexOf("Slot5"), after.IndexOf("Presets") - after.IndexOf("Slot5")));
			Assert.Equal(Power(before, "\n      m_ulPower") + Power(friend, "m_ulPower"), Power(after, "\n      m_ulPower"), 1);

			m_Game.Click(UI + "Buttons/SelectFriendStart");
			m_Game.WaitFor(s => s.Contains("m_ulAlly \"" + (nMembers + 1) + "\""), 20);
			m_Game.Click("UICamera/UIClipping/Battle(Clone)/BtnLobby");
			m_Game.WaitFor(s => s.Contains("LobbyEx") && !s.Contains("Battle(Clone)"), 20);
		}

		// A second tap on the picked friend takes it out of the slot, the party's power and the battle.
		[Fact]
		public void SecondTapOnThePickedFriendTakesItOut()
		{
			string before = ToStageParty();
			m_Game.Click(UI + "m_CpUIList_Friend/0/Select");
			m_Game.WaitFor(s => Members(s) == Members(before) + 1, 10);
			m_Game.Player.Wait(0.3f);		// the friend row's guard against a second tap
			m_Game.Click(UI + "m_CpUIList_Friend/0/Select");
			string after = m_Game.WaitFor(s => Members(s) == Members(before), 10);
			Assert.Equal(Power(before, "\n      m_ulPower"), Power(after, "\n      m_ulPower"), 1);

			m_Game.Click(UI + "Buttons/SelectFriendStart");
			m_Game.WaitFor(s => s.Contains("m_ulAlly \"" + Members(before) + "\""), 20);
			m_Game.Click("UICamera/UIClipping/Battle(Clone)/BtnLobby");
			m_Game.WaitFor(s => s.Contains("LobbyEx") && !s.Contains("Battle(Clone)"), 20);
		}

		// A stage's party screen: the world map from the lobby, the first area, its first stage's explore.
		string ToStageParty()
		{
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/World");
			m_Game.WaitFor(s => s.Contains("Area0 \"Area00000\""), 10);
			m_Game.Click("UICamera/UIClipping/WorldMap(Clone)/World/Area0");
			m_Game.WaitFor(s => s.Contains("AreaName \"Area00000\""), 10);
			m_Game.Click("UICamera/UIClipping/WorldMap(Clone)/Area/Stage0");
			m_Game.WaitFor(s => s.Contains("Name \"Stage1000"), 10);
			m_Game.Click("UICamera/UIClipping/WorldMap(Clone)/Area/StageInfo/Explore");
			return m_Game.WaitFor(s => s.Contains("SelectFriendStart"), 10);
		}

		// The number of the first power label (the party's "[ffba00]449.9", a friend's "274") the pattern finds.
		static double Power(string screen, string strLabel)
		{
			Match m = Regex.Match(screen, Regex.Escape(strLabel) + " \"(\\[[0-9a-f]{6}\\])?([0-9.]+)\"");
			return double.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture);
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
			PartySlot slot = a.Parties.Find(p => p.Party == (byte)eParty.Normal && p.Area == nPreset);
			return slot == null ? new long[0] : slot.Units.Where(u => u != 0).ToArray();
		}

		static PartySlot Saved(Account a) { return a.Parties.Find(p => p.Party == (byte)eParty.Normal && p.Area == 0); }

		// The party slots that show a unit (its level).
		static int Members(string screen)
		{
			string slots = screen.Substring(screen.IndexOf("Slots\n"), screen.IndexOf("Buttons\n") - screen.IndexOf("Slots\n"));
			return Regex.Matches(slots, "m_Lv \"Lv").Count;
		}
	}
}
