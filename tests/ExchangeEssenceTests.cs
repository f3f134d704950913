using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class ExchangeEssenceTests
	{
		const string UI = "UICamera/UINormal/ExchangeEssence/Box/";
		readonly GameSession m_Game;

		public ExchangeEssenceTests(GameSession game) { m_Game = game; }

		// The lobby's essence exchange gives up the first essence for the second: max takes the most the first allows in
		// steps of three (plus can't go past it), and the exchange takes those from the first and gives two for each
		// three to the second, on the server and on the screen.
		[Fact]
		public void AnExchangeChangesBothEssenceCountsByTheRule()
		{
			int nFrom, nTo;
			lock (m_Game.Server.Lock)
			{
				nFrom = m_Game.Server.State.Accounts[0].Essences[0].Count;
				nTo = m_Game.Server.State.Accounts[0].Essences[1].Count;
			}
			int nGive = nFrom / Def.CHANGE_ESSENCE_CNT * Def.CHANGE_ESSENCE_CNT, nGet = nGive / Def.CHANGE_ESSENCE_CNT * Def.RESULT_ESSENCE_CNT;

			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Essence");
			m_Game.WaitFor(s => s.Contains("Essence3"), 10);
			m_Game.Click(UI + "Select/Essence1");
			m_Game.WaitFor(s => s.Contains("BtnMax"), 10);
			m_Game.Click(UI + "Input/BtnMax");
			m_Game.Click(UI + "Input/BtnPlus");
			string screen = m_Game.WaitFor(s => s.Contains("Give\n"), 10);
			Assert.Equal(nGive.ToString(), Label(screen, "Give", "Num"));
			Assert.Equal(nGet.ToString(), Label(screen, "Get", "Num"));

			m_Game.Click(UI + "Input/BtnChange");
			m_Game.WaitFor(s => s.Contains("BtnOk"), 10);
			m_Game.Click(UI + "Check/BtnOk");
			screen = m_Game.WaitFor(s => s.Contains("Result") && !s.Contains("Exchange them?"), 10);
			Assert.Equal((nTo + nGet).ToString(), Label(screen, "Get", "m_Count"));
			lock (m_Game.Server.Lock)
			{
				Assert.Equal(nFrom - nGive, m_Game.Server.State.Accounts[0].Essences[0].Count);
				Assert.Equal(nTo + nGet, m_Game.Server.State.Accounts[0].Essences[1].Count);
			}
			m_Game.Click(UI + "Result/BtnOk");
			m_Game.WaitFor(s => !s.Contains("ExchangeEssence"), 10);
		}

		// The text of the label under the first object named parent.
		static string Label(string screen, string parent, string label)
		{
			Match m = Regex.Match(screen, @"\n( *)" + parent + @"\n(?:\1 .*\n)*?\1 +" + label + " \"([^\"]*)\"");
			Assert.True(m.Success, "no " + parent + "/" + label + " in:\n" + screen);
			return m.Groups[2].Value;
		}
	}
}
