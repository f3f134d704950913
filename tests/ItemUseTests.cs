using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class ItemUseTests
	{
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
	}
}
