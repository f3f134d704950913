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
			Account a = m_Game.Server.State.Accounts[0];
			Unit unit;
			Item essence;
			int nGold, nEssence;
			lock (m_Game.Server.Lock)
			{
				unit = a.Units.Find(u => u.Idx == 1 && u.Level == 20);
				essence = a.Essences.Find(e => e.Idx == 10);
				nGold = a.Gold;
				nEssence = essence.Count;
			}

			Evolve("Evolution", "Knight01");
			m_Game.WaitFor(s => { lock (m_Game.Server.Lock) return unit.Idx == 2; }, 10);
			lock (m_Game.Server.Lock)
			{
				Assert.Equal(nGold - 5000, a.Gold);					// EvoKnight00: 5000 gold and 5 IEssence00
				Assert.Equal(nEssence - 5, essence.Count);
			}

			// back from the result: the evolved unit is the base unit, with the result's name, grade and stats
			m_Game.Click(UI + "UnitEvolution/ResultPanel");
			string baseUnit = BaseUnit(m_Game.WaitFor(s => BaseUnit(s).Contains("Knight01"), 10));
			Assert.Contains("Grade \"Magic\"", baseUnit);
			Assert.Contains("Stat \"ATK 121 DEF 87 HP 1210\"", baseUnit);
			m_Game.Click(UI + "UnitEvolution/Close");
			m_Game.WaitFor(s => !s.Contains("UnitEvolution"), 10);
		}

		// Awakening from the lobby: the level 70 Legend with an awaken code, picked on the Awaken tab, becomes the
		// EvolutionData row's result (Knight05 -> Knight06) on the server for the row's gold and awakening stones.
		[Fact]
		public void AwakeningThroughTheScreenTurnsTheLegendIntoTheTableResult()
		{
			Account a = m_Game.Server.State.Accounts[0];
			Unit unit;
			Item stone;
			int nGold, nStone;
			lock (m_Game.Server.Lock)
			{
				unit = a.Units.Find(u => u.Idx == 7);
				stone = a.Items.Find(i => i.Idx == 60);
				nGold = a.Gold;
				nStone = stone.Count;
			}

			Evolve("Awaken", "Knight06");
			m_Game.WaitFor(s => { lock (m_Game.Server.Lock) return unit.Idx == 8; }, 10);
			lock (m_Game.Server.Lock)
			{
				Assert.Equal(nGold - 20000, a.Gold);				// EvoAsKnight05: 20000 gold and 2 IAwaken00
				Assert.Equal(nStone - 2, stone.Count);
			}
			m_Game.Click(UI + "UnitEvolution/ResultPanel");
			m_Game.WaitFor(s => BaseUnit(s).Contains("Name \"Knight06\""), 10);
			m_Game.Click(UI + "UnitEvolution/Close");
			m_Game.WaitFor(s => !s.Contains("UnitEvolution"), 10);
		}

		// Hero change from the lobby: the level 70 Legend with a change code, picked on the Change tab, takes the Dark
		// Harpy the row asks for as its material and becomes the row's result (Mage05 -> Archer05); the harpy is used up.
		[Fact]
		public void HeroChangeThroughTheScreenUsesUpTheHarpyForTheTableResult()
		{
			Account a = m_Game.Server.State.Accounts[0];
			Unit unit, harpy;
			int nGold;
			lock (m_Game.Server.Lock)
			{
				unit = a.Units.Find(u => u.Idx == 9);
				harpy = a.Units.Find(u => u.Idx == 11);
				nGold = a.Gold;
			}

			Evolve("Change", "Archer05");
			m_Game.WaitFor(s => { lock (m_Game.Server.Lock) return unit.Idx == 10; }, 10);
			lock (m_Game.Server.Lock)
			{
				Assert.Equal(nGold - 30000, a.Gold);				// EvoChMage05: 30000 gold and an EventCh09
				Assert.DoesNotContain(harpy, a.Units);
			}
			m_Game.Click(UI + "UnitEvolution/ResultPanel");
			m_Game.WaitFor(s => BaseUnit(s).Contains("Name \"Archer05\""), 10);
			m_Game.Click(UI + "UnitEvolution/Close");
			m_Game.WaitFor(s => !s.Contains("UnitEvolution"), 10);
		}

		// The evolution screen from the lobby on its tab, the picker's first unit as the base unit, and its evolve
		// confirmed once the screen shows the result unit.
		void Evolve(string strTab, string strResult)
		{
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
