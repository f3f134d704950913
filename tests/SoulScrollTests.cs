using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class SoulScrollTests
	{
		const string UI = "UICamera/UIClipping/SoulScroll(Clone)/";
		readonly GameSession m_Game;

		public SoulScrollTests(GameSession game) { m_Game = game; }

		// Equipping a soul stone (AP +5) through the screen adds its effect to the scroll's summed bonus and the server
		// keeps it in the scroll; unequipping takes both back.
		[Fact]
		public void EquippingAStoneAddsItsEffectToTheSummedBonus()
		{
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/SoulScroll");
			string screen = m_Game.WaitFor(s => s.Contains("SoulScroll"), 10);
			Assert.DoesNotContain("AP +5", Bonus(screen));

			m_Game.Click(UI + "Slot/0");
			m_Game.Click(UI + "Stone/0");
			Assert.Contains("AP +5", Bonus(m_Game.WaitFor(s => Bonus(s).Contains("AP"), 10)));
			m_Game.WaitFor(s => { lock (m_Game.Server.Lock) return m_Game.Server.State.Accounts[0].SoulScrolls.Exists(sc => sc.Equip.Contains(401)); }, 10);

			m_Game.Player.Wait(0.5f);		// a button takes one tap in 0.3 s
			m_Game.Click(UI + "Slot/0");
			m_Game.Click(UI + "Unequip");
			Assert.DoesNotContain("AP +5", Bonus(m_Game.WaitFor(s => !Bonus(s).Contains("AP"), 10)));
			m_Game.Click(UI + "Close");
			m_Game.WaitFor(s => !s.Contains("SoulScroll(Clone)"), 10);
		}

		// The line of the screen that shows the summed bonus.
		static string Bonus(string screen)
		{
			foreach (string line in screen.Split('\n'))
				if (line.Trim().StartsWith("Bonus"))
					return line;
			return string.Empty;
		}
	}
}
