using System.Linq;
using NETWORK.Protocol;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class CharBoardTests
	{
		const string UI = "UICamera/UIClipping/";
		const string BOARD = UI + "CharBoard";
		readonly GameSession m_Game;

		public CharBoardTests(GameSession game) { m_Game = game; }

		int Received(byte msg)
		{
			lock (m_Game.Server.Game.Received)
				return m_Game.Server.Game.Received.Count(r => r == (MSGT.CHARBOARD, msg));
		}

		// The board of a unit, from its tooltip: the evolution screen's result unit.
		void OpenBoard()
		{
			m_Game.Click(UI + "LobbyEx(Clone)/Menu/Evolution");
			string screen = m_Game.WaitFor(s => s.Contains("UnitEvolution"), 10);
			// the screen keeps the unit picked last time
			string name = screen.Split('\n').SkipWhile(l => !l.EndsWith(" ResultUnit")).Skip(1).FirstOrDefault() ?? "";
			if (!name.Trim().StartsWith("Name \"") || name.Trim() == "Name \"\"")
			{
				m_Game.Click(UI + "UnitEvolution/BaseUnit/Select");
				m_Game.WaitFor(s => s.Contains("Inven_Unit_PopUp"), 10);
				m_Game.Click(UI + "Inven_Unit_PopUp/List/0");
				m_Game.Player.Wait(1);
			}
			m_Game.Click(UI + "UnitEvolution/ResultUnit/Tooltip");
			m_Game.WaitFor(s => s.Contains("TooltipUnit(Clone)"), 10);
			m_Game.Click(UI + "TooltipUnit(Clone)/Board");
			m_Game.WaitFor(s => s.Contains(" CharBoard\n") && !s.Contains("Connecting"), 10);
		}

		void CloseBoard()
		{
			m_Game.Click(BOARD + "/Close");
			m_Game.WaitFor(s => !s.Contains(" CharBoard\n"), 10);
			m_Game.Click(UI + "TooltipUnit(Clone)/Close");
			m_Game.Click(UI + "UnitEvolution/Close");
			m_Game.WaitFor(s => !s.Contains("UnitEvolution") && !s.Contains("TooltipUnit"), 10);
		}

		// A post written on the board goes to the server and comes back in the board's list with its writer.
		[Fact]
		public void PostWrittenOnTheScreenComesBackInTheList()
		{
			OpenBoard();
			int nWrites = Received(CHARBOARD_MSG.CHARBOARD_WRITE_REQ);

			m_Game.Player.Type(BOARD + "/Input", "best tank in the game");
			m_Game.Click(BOARD + "/Write");

			string screen = m_Game.WaitFor(s => s.Contains("m_ulContents \"best tank in the game\""), 10);
			Assert.Contains("m_ulWriter \"Aldric\"", screen);
			Assert.Equal(nWrites + 1, Received(CHARBOARD_MSG.CHARBOARD_WRITE_REQ));
			CloseBoard();
		}

		// An empty post is refused on the screen and never sent.
		[Fact]
		public void EmptyPostIsNotSent()
		{
			OpenBoard();
			int nWrites = Received(CHARBOARD_MSG.CHARBOARD_WRITE_REQ);

			m_Game.Click(BOARD + "/Write");

			m_Game.WaitFor(s => s.Contains("Please write something first."), 10);
			m_Game.Player.Wait(1);
			Assert.Equal(nWrites, Received(CHARBOARD_MSG.CHARBOARD_WRITE_REQ));
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
			CloseBoard();
		}
	}
}
