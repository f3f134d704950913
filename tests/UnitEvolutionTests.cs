using System;
using GameServer;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class UnitEvolutionTests
	{
		const string UI = "UICamera/UIClipping/";
		readonly GameSession m_Game;

		public UnitEvolutionTests(GameSession game) { m_Game = game; }

		// Evolution from the lobby: the unit at its level cap, picked in the unit picker, becomes the EvolutionData
		// table's result unit (Knight00 -> Knight01) on the server for the table's gold and items, and the screen shows it.
		[Fact]
		public void EvolutionThroughTheScreenReplacesTheBaseUnitWithTheTableResult()
		{
			// EvoKnight00: 5000 gold and 5 IEssence00
			string baseUnit = EvolveOnServer("Evolution", u => u.Idx == 1 && u.Level == 20, a => a.Essences.Find(e => e.Idx == 10), 2, "Knight01", 5000, 5);

			// back from the result: the evolved unit is the base unit, with the result's name, grade and stats
			Assert.Contains("Grade \"Magic\"", baseUnit);
			Assert.Contains("Stat \"ATK 121 DEF 87 HP 1210\"", baseUnit);
		}

		// Awakening from the lobby: the level 70 Legend with an awaken code, picked on the Awaken tab, becomes the
		// EvolutionData row's result (Knight05 -> Knight06) on the server for the row's gold and awakening stones.
		[Fact]
		public void AwakeningThroughTheScreenTurnsTheLegendIntoTheTableResult()
		{
			// EvoAsKnight05: 20000 gold and 2 IAwaken00
			EvolveOnServer("Awaken", u => u.Idx == 7, a => a.Items.Find(i => i.Idx == 60), 8, "Knight06", 20000, 2);
		}

		// Hero change from the lobby: the level 70 Legend with a change code, picked on the Change tab, takes the Dark
		// Harpy the row asks for as its material and becomes the row's result (Mage05 -> Archer05); the harpy is used up.
		[Fact]
		public void HeroChangeThroughTheScreenUsesUpTheHarpyForTheTableResult()
		{
			Account a = m_Game.Server.State.Accounts[0];
			Unit harpy;
			lock (m_Game.Server.Lock)
				harpy = a.Units.Find(u => u.Idx == 11);

			// EvoChMage05: 30000 gold and an EventCh09
			EvolveOnServer("Change", u => u.Idx == 9, null, 10, "Archer05", 30000, 0);
			lock (m_Game.Server.Lock)
				Assert.DoesNotContain(harpy, a.Units);
		}

		// On the evolution screen's tab, the picker's first unit (the account's unit that matches) evolved and confirmed:
		// on the server it becomes the unit table's nResult for nGold gold and nCnt of the material (if any); back from
		// the result the base unit is strResult. Returns the base unit's part of the screen then, the screen closed.
		string EvolveOnServer(string strTab, Predicate<Unit> match, Func<Account, Item> material, int nResult, string strResult, int nGold, int nCnt)
		{
			Account a = m_Game.Server.State.Accounts[0];
			Unit unit;
			Item item;
			int nGoldBefore, nCntBefore;
			lock (m_Game.Server.Lock)
			{
				unit = a.Units.Find(match);
				item = material == null ? null : material(a);
				nGoldBefore = a.Gold;
				nCntBefore = item == null ? 0 : item.Count;
			}

			m_Game.Click(UI + "LobbyEx(Clone)/Menu/Evolution");
			m_Game.WaitFor(s => s.Contains("UnitEvolution"), 10);
			m_Game.Click(UI + "UnitEvolution/Tab/" + strTab);
			m_Game.Click(UI + "UnitEvolution/BaseUnit/Select");
			m_Game.WaitFor(s => s.Contains("Inven_Unit_PopUp"), 10);
			m_Game.Click(UI + "Inven_Unit_PopUp/List/0");
			m_Game.WaitFor(s => s.Contains("Name \"" + strResult + "\""), 10);
			m_Game.Click(UI + "UnitEvolution/ResultUnit/Evolve");
			m_Game.WaitFor(s => s.Contains("BtnLeft"), 10);
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnLeft");
			m_Game.WaitFor(s => { lock (m_Game.Server.Lock) return unit.Idx == nResult; }, 10);
			lock (m_Game.Server.Lock)
			{
				Assert.Equal(nGoldBefore - nGold, a.Gold);
				if (item != null)
					Assert.Equal(nCntBefore - nCnt, item.Count);
			}

			m_Game.Click(UI + "UnitEvolution/ResultPanel");
			string baseUnit = BaseUnit(m_Game.WaitFor(s => BaseUnit(s).Contains("Name \"" + strResult + "\""), 10));
			m_Game.Click(UI + "UnitEvolution/Close");
			m_Game.WaitFor(s => !s.Contains("UnitEvolution"), 10);
			return baseUnit;
		}

		// The base unit's part of the screen (its lines up to the material slot).
		static string BaseUnit(string screen)
		{
			int nStart = screen.IndexOf("BaseUnit\n");
			int nEnd = screen.IndexOf("MaterialUnit", nStart + 1);
			return nStart < 0 || nEnd < 0 ? string.Empty : screen.Substring(nStart, nEnd - nStart);
		}
	}
}
