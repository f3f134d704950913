using GameServer;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class BattleEndlessTests
	{
		const string CLIP = "UICamera/UIClipping/";

		readonly GameSession m_Game;

		public BattleEndlessTests(GameSession game) { m_Game = game; }

		// In an endless dungeon stage (lobby, the dungeon's info, enter), the team-pick command shows the overlay with the
		// account's endless teams; giving up ends the server's run and goes back to the lobby.
		[Fact]
		public void TeamPickShowsTheAccountsEndlessTeams()
		{
			int teams;
			lock (m_Game.Server.Lock)
				teams = m_Game.Server.State.Accounts[0].Parties.FindAll(p => p.Party == (byte)eParty.EndlessDungeon).Count;
			m_Game.Click(CLIP + "LobbyEx(Clone)/Menu/EndlessDungeon");
			m_Game.WaitFor(s => s.Contains("Area_EndlessDungeon"), 10);
			m_Game.Click(CLIP + "Area_EndlessDungeon(Clone)/BtnEnter");
			m_Game.WaitFor(s => s.Contains("m_ulStageName \"" + EndlessDungeon.FIRST_FLOOR + "\"") && s.Contains("EndlessTeams"), 20);
			lock (m_Game.Server.Lock)
				Assert.True(m_Game.Server.State.Accounts[0].EndlessRun);

			m_Game.Click(CLIP + "Battle(Clone)/EndlessTeams");
			string screen = m_Game.WaitFor(s => s.Contains("Endless_UI"), 10);
			Assert.True(teams > 0);
			for (int i = 0; i < teams; ++i)
				Assert.Contains("m_ulTeam \"" + KW.Get("STR_MSG_UNITINVEN_0" + (4 + i)) + "\"", screen);
			Assert.Contains("GiveUp \"" + KW.Get("STR_ENDLESSDUNGEON_01") + "\"", screen);

			m_Game.Click(CLIP + "Endless_UI(Clone)/GiveUp");
			m_Game.WaitFor(s => s.Contains("LobbyEx") && !s.Contains("Battle(Clone)"), 20);
			lock (m_Game.Server.Lock)
				Assert.False(m_Game.Server.State.Accounts[0].EndlessRun);
		}

		// The dungeon's reward from its info screen: the server grants it once (the tray shows the gems); a second take
		// shows its message and grants nothing.
		[Fact]
		public void RewardTakenTwiceIsRefused()
		{
			int gems;
			lock (m_Game.Server.Lock)
			{
				m_Game.Server.State.Accounts[0].EndlessRewardTaken = false;
				gems = m_Game.Server.State.Accounts[0].Gems;
			}
			m_Game.Click(CLIP + "LobbyEx(Clone)/Menu/EndlessDungeon");
			m_Game.WaitFor(s => s.Contains("Area_EndlessDungeon"), 10);
			m_Game.Click(CLIP + "Area_EndlessDungeon(Clone)/BtnReward");
			m_Game.WaitFor(s => s.Contains("Gem \"" + (gems + EndlessServer.REWARD_GEMS) + "\""), 10);
			m_Game.Player.Wait(0.5f);	// a button ignores a second tap within 0.3 s (CpCmd.m_fProcCmdDelayTime)
			m_Game.Click(CLIP + "Area_EndlessDungeon(Clone)/BtnReward");
			m_Game.WaitFor(s => s.Contains("Msg \"" + KW.Get("STR_MSG_NOMOREGIFT00") + "\""), 10);
			lock (m_Game.Server.Lock)
				Assert.Equal(gems + EndlessServer.REWARD_GEMS, m_Game.Server.State.Accounts[0].Gems);
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
			m_Game.Click(CLIP + "Area_EndlessDungeon(Clone)/BtnBack");
			m_Game.WaitFor(s => s.Contains("LobbyEx") && !s.Contains("Area_EndlessDungeon"), 20);
		}
	}
}
