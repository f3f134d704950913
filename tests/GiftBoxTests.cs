using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class GiftBoxTests
	{
		const string BOX = "UICamera/UIClipping/GiftNoteBox/";
		readonly GameSession m_Game;

		public GiftBoxTests(GameSession game) { m_Game = game; }

		int Tray(string money) { return int.Parse(Regex.Match(m_Game.Screen(), money + " \"(\\d+)\"").Groups[1].Value); }

		// The lobby's gift box: the gifts taken from the top until the GM's "Gem x100" is taken; the tray's gems grow by 100.
		[Fact]
		public void TakingAGemGiftAddsItsGemsToTheTray()
		{
			int nGem = Tray("Gem");
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/GiftBox");
			while (m_Game.WaitFor(s => s.Contains("m_ulGiftList"), 10).Contains("GM : Gem x100"))
			{
				m_Game.Click(BOX + "Gift/Receive");
				m_Game.WaitFor(s => s.Contains("Gift Received"), 10);
				m_Game.Click("UICamera/UIClipping/GiftMsgBox/BtnClose");
				m_Game.WaitFor(s => !s.Contains("Gift Received"), 10);
			}
			m_Game.WaitFor(s => Tray("Gem") == nGem + 100, 10);
			m_Game.Click(BOX + "BtnClose");
			m_Game.WaitFor(s => !s.Contains("GiftNoteBox"), 10);
		}
	}
}
