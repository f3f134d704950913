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

			m_Game.Click(UI + "LobbyEx(Clone)/Menu/Evolution");
			m_Game.WaitFor(s => s.Contains("UnitEvolution"), 10);
			m_Game.Click(UI + "UnitEvolution/BaseUnit/Select");
			m_Game.WaitFor(s => s.Contains("Inven_Unit_PopUp"), 10);
			m_Game.Click(UI + "Inven_Unit_PopUp/List/0");
			m_Game.WaitFor(s => s.Contains("Name \"Knight01\""), 10);
			m_Game.Click(UI + "UnitEvolution/ResultUnit/Evolve");
			m_Game.WaitFor(s => s.Contains("BtnLeft"), 10);
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnLeft");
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

		// The base unit's part of the screen (its lines up to the material slot).
		static string BaseUnit(string screen)
		{
			int nStart = screen.IndexOf("BaseUnit\n");
			int nEnd = screen.IndexOf("MaterialUnit", nStart + 1);
			return nStart < 0 || nEnd < 0 ? string.Empty : screen.Substring(nStart, nEnd - nStart);
		}
	}
}
