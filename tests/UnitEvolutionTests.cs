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
		// table's result unit (Knight00 -> Knight01) on the server for the table's gold, and the screen shows it.
		[Fact]
		public void EvolutionThroughTheScreenReplacesTheBaseUnitWithTheTableResult()
		{
			Account a = m_Game.Server.State.Accounts[0];
			Unit unit;
			int nGold;
			lock (m_Game.Server.Lock)
			{
				unit = a.Units.Find(u => u.Idx == 1 && u.Level == 20);
				nGold = a.Gold;
			}

			m_Game.Click(UI + "LobbyEx(Clone)/Menu/Evolution");
			m_Game.WaitFor(s => s.Contains("UnitEvolution"), 10);
			m_Game.Click(UI + "UnitEvolution/BaseUnit/Select");
			m_Game.WaitFor(s => s.Contains("Inven_Unit_PopUp"), 10);
			m_Game.Click(UI + "Inven_Unit_PopUp/List/0");
			m_Game.WaitFor(s => s.Contains("Name \"Knight01\""), 10);
			m_Game.Click(UI + "UnitEvolution/ResultUnit/Evolve");
			m_Game.WaitFor(s => s.Contains("BtnRight"), 10);
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnRight");
			m_Game.WaitFor(s => { lock (m_Game.Server.Lock) return unit.Idx == 2; }, 10);
			lock (m_Game.Server.Lock)
				Assert.Equal(nGold - 5000, a.Gold);

			m_Game.Click(UI + "UnitEvolution/ResultPanel");
			string screen = m_Game.WaitFor(s => s.Contains("Grade \"Magic\""), 10);
			Assert.Contains("Name \"Knight01\"", screen);
			m_Game.Click(UI + "UnitEvolution/Close");
			m_Game.WaitFor(s => !s.Contains("UnitEvolution"), 10);
		}
	}
}
