using System.Collections.Generic;
using System.Threading;
using GameServer;
using NETWORK.Protocol;
using Xunit;

namespace Tests
{
	// The arena's tests play on a game of their own: its lobby, tries and rewards are not shared with other jobs.
	public class ArenaSession : GameSession { }

	[CollectionDefinition("Arena")]
	public class ArenaCollection : ICollectionFixture<ArenaSession> { }

	[Collection("Arena")]
	public class BattleArenaTests
	{
		const string ARENA = "UICamera/UINormal/BattleArena";

		readonly GameSession m_Game;

		public BattleArenaTests(ArenaSession game) { m_Game = game; }

		// The arena ignores a request for its list within two seconds of the last (BattleArena.dtRefresh).
		string OpenArena()
		{
			Thread.Sleep(2100);
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/BattleArena");
			m_Game.WaitFor(s => s.Contains("TargetList") && s.Contains("m_ulName"), 20);
			m_Game.Player.Wait(1.0f);	// the opponents' equipment answers may still be on their way
			return m_Game.Screen();
		}

		int EnterStageCount()
		{
			lock (m_Game.Server.Game.Received)
				return m_Game.Server.Game.Received.FindAll(m => m == (MSGT.EXPLORE, EXPLORE_MSG.ENTER_STAGE_REQ)).Count;
		}

		void BackToLobby()
		{
			m_Game.Click(ARENA + "/BtnBack");
			m_Game.WaitFor(s => !s.Contains("TargetList"), 10);
		}

		// The arena through its command lists the five opponents the server matches, each with its rank; once their
		// equipment is in, it asks for its tries once.
		[Fact]
		public void OpeningTheArenaListsTheServersFiveOpponents()
		{
			List<ArenaRival> matched = new List<ArenaRival>();
			lock (m_Game.Server.Lock)
			{
				ServerState state = m_Game.Server.State;
				for (int i = 0; i < ArenaServer.MATCH_CNT; ++i)
					matched.Add(state.ArenaRivals[(state.Accounts[0].Arena.MatchFrom + i) % state.ArenaRivals.Count]);
			}
			int UpdateCountAsked()
			{
				lock (m_Game.Server.Game.Received)
					return m_Game.Server.Game.Received.FindAll(m => m == (MSGT.BATTLEARENA, BATTLEARENA_MSG.ARENA_UPDATE_COUNT_REQ)).Count;
			}
			int nAsked = UpdateCountAsked();
			string screen = OpenArena();
			Assert.Equal(nAsked + 1, UpdateCountAsked());
			foreach (ArenaRival r in matched)
			{
				Assert.Contains("m_ulName \"Lv." + r.Level + " " + r.Name + "\"", screen);
				Assert.Contains("m_ulRank_Value \"" + r.Rank + "\"", screen);
			}
			BackToLobby();
		}

		// The ranking through its command lists the server's ranked players (the top 50) in rank order.
		[Fact]
		public void RankingListsTheServersRowsInRankOrder()
		{
			List<ArenaRival> top;
			lock (m_Game.Server.Lock)
				top = m_Game.Server.State.ArenaRivals.FindAll(r => r.Rank >= 1 && r.Rank <= 50);
			top.Sort((x, y) => x.Rank.CompareTo(y.Rank));
			OpenArena();
			m_Game.Click(ARENA + "/BtnRank");
			string screen = m_Game.WaitFor(s => s.Contains("BattleArena_Ranking"), 10);
			List<string> names = new List<string>();
			foreach (string line in screen.Split('\n'))
			{
				if (line.Trim().StartsWith("m_ulName \""))
					names.Add(line.Trim());
			}
			int at = names.IndexOf("m_ulName \"" + top[0].Name + "\"");
			Assert.True(at >= 0, screen);
			for (int i = 0; i < top.Count && i < 9; ++i)
				Assert.Equal("m_ulName \"" + top[i].Name + "\"", names[at + i]);
			m_Game.Click("UICamera/UIClipping/BattleArena_Ranking/BtnClose");
			BackToLobby();
		}

		// A challenge from the preview spends a try and starts the arena battle: both parties' units, each with its head
		// info (HP gauge), and the VS banner, where the opponent's name shows that player's profile, that closes by itself;
		// the battle's lobby button goes back. With the last try spent, a second challenge shows its message and no battle
		// starts.
		[Fact]
		public void ChallengeStartsTheBattleAndASecondWithNoTriesLeftIsRefused()
		{
			int remain;
			lock (m_Game.Server.Lock)
			{
				remain = m_Game.Server.State.Accounts[0].Arena.Remain;
				m_Game.Server.State.Accounts[0].Arena.Remain = 1;
			}
			try
			{
				Challenge();
				string screen = m_Game.WaitFor(s => s.Contains("BattleArenaUserInfo"), 20);
				Assert.Contains("Name \"" + BattleArena.m_Enemy.strName + "\"", screen);
				m_Game.Click("UICamera/UIClipping/BattleArenaUserInfo/EnemyInfo/Name");
				m_Game.WaitFor(s => s.Contains("Title \"" + BattleArena.m_Enemy.strName + "\""), 10);
				m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
				screen = m_Game.WaitFor(s => !s.Contains("BattleArenaUserInfo"), 10);
				Assert.Equal(UnitMgr.m_lUnit.Count, screen.Split("HeadInfo_Default").Length - 1);
				Assert.Contains("<Gauge_Battle_HP>", screen);
				Assert.Contains("<Gauge_Battle_EnermyHP>", screen);
				lock (m_Game.Server.Lock)
					Assert.Equal(0, m_Game.Server.State.Accounts[0].Arena.Remain);
				m_Game.Click("UICamera/UIClipping/Battle(Clone)/BtnLobby");
				m_Game.WaitFor(s => s.Contains("LobbyEx") && !s.Contains("Battle(Clone)"), 20);

				int entered = EnterStageCount();
				Challenge();
				m_Game.WaitFor(s => s.Contains(KW.Get("STR_MSG_BA01")), 10);
				Assert.Equal(entered, EnterStageCount());
				m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
				BackToLobby();
			}
			finally
			{
				lock (m_Game.Server.Lock)
					m_Game.Server.State.Accounts[0].Arena.Remain = remain;
			}
		}

		// A rank in a better class than the account's promotes it on opening the arena: the Before effect plays and goes,
		// the After shows the new class; a tap on it clears it and opens the class-up reward box with the class's name (the
		// rank of the last settlement was in a worse class).
		[Fact]
		public void PromotionEffectTapOpensTheClassUpRewardBox()
		{
			int rank, maxRank;
			lock (m_Game.Server.Lock)
			{
				ArenaInfo arena = m_Game.Server.State.Accounts[0].Arena;
				rank = arena.Rank;
				maxRank = arena.MaxRank;
				arena.Rank = arena.MaxRank = 1300;	// Silver 1
			}
			try
			{
				OpenArena();
				string screen = m_Game.WaitFor(s => s.Contains("UI_BattleInfo_RankUp_After") && !s.Contains("UI_BattleInfo_RankUp_Before"), 10);
				Assert.Contains("m_ulDesc \"" + string.Format(KW.Get("STR_PROMOTION_02"), "Silver 1") + "\"", screen);
				m_Game.Click("UICamera/UINormal/UI_BattleInfo_RankUp_After");
				screen = m_Game.WaitFor(s => s.Contains("Msg \"Silver 1\""), 10);
				Assert.DoesNotContain("UI_BattleInfo_RankUp", screen);
				Assert.Equal(eMsgBoxType.BattleArenaCalssUpReward, MsgBox.m_This.m_eType);
				m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
				BackToLobby();
			}
			finally
			{
				lock (m_Game.Server.Lock)
				{
					m_Game.Server.State.Accounts[0].Arena.Rank = rank;
					m_Game.Server.State.Accounts[0].Arena.MaxRank = maxRank;
				}
			}
		}

		// The season reward box shows the text its reward code names (or the settlement's message, 00:00 to 02:00), and
		// the champion of the season gets the gems of the row that the box names.
		[Fact]
		public void SeasonRewardBoxShowsItsText()
		{
			GameServer.Account a = m_Game.Server.State.Accounts[0];
			int nGems;
			lock (m_Game.Server.Lock)
			{
				a.Arena.SeasonRank = User.BattleArenaData.nSeasonOldRanking = 1;	// as the login's arena state says
				nGems = a.Gems;
			}
			OpenArena();
			m_Game.Click(ARENA + "/BtnSeasonGift");
			bool bSettling = BattleArena.CheckCalculateTime();
			CBArenaGiftData gift = BArenaGiftTbl.GetDataByRank(0);
			string text = bSettling ? KW.Get("STR_CHECK000") : KW.Get(gift.strSeasonRewardCode);
			m_Game.WaitFor(s => s.Contains("Msg \"" + text + "\""), 10);
			lock (m_Game.Server.Lock)
				Assert.Equal(nGems + (bSettling ? 0 : gift.nValue), a.Gems);
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
			BackToLobby();
		}

		// A ranking row's visit shows that player's profile: name, level and comment.
		[Fact]
		public void RankingRowVisitShowsThatPlayersProfile()
		{
			ArenaRival first;
			lock (m_Game.Server.Lock)
				first = m_Game.Server.State.ArenaRivals.Find(r => r.Rank == 1);
			OpenArena();
			m_Game.Click(ARENA + "/BtnRank");
			m_Game.WaitFor(s => s.Contains("m_ulName \"" + first.Name + "\""), 10);
			m_Game.Click("UICamera/UIClipping/BattleArena_Ranking/RankWin/List/0/BtnVisit");
			string screen = m_Game.WaitFor(s => s.Contains("Title \"" + first.Name + "\""), 10);
			Assert.Contains("Msg \"LV." + first.Level + "\\n" + first.Comment, screen);
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
			m_Game.Click("UICamera/UIClipping/BattleArena_Ranking/BtnClose");
			BackToLobby();
		}

		// Opens the arena and challenges the first opponent from the preview.
		void Challenge()
		{
			OpenArena();
			m_Game.Click(ARENA + "/TargetList/0/BtnBattle");
			m_Game.WaitFor(s => s.Contains("BattleArena_Preview"), 10);
			m_Game.Click("UICamera/UINormal/BattleArena_Preview/BtnBattle");
		}

		// The daily reward is granted once: the reward box shows the gems gained and the tray the new total; the second
		// take shows its message and grants nothing.
		[Fact]
		public void DailyRewardTakenTwiceIsRefused()
		{
			int gems;
			lock (m_Game.Server.Lock)
			{
				m_Game.Server.State.Accounts[0].Arena.RewardTaken = false;
				gems = m_Game.Server.State.Accounts[0].Gems;
			}
			OpenArena();
			m_Game.Click(ARENA + "/BtnDailyReward");
			string box = m_Game.WaitFor(s => s.Contains("Reward_Quest"), 10);
			int granted;
			lock (m_Game.Server.Lock)
				granted = m_Game.Server.State.Accounts[0].Gems;
			Assert.True(granted > gems);
			Assert.Contains("Gem x" + (granted - gems) + "\\n", box);
			m_Game.WaitFor(s => s.Contains("Gem \"" + granted + "\""), 10);
			m_Game.Click("UICamera/UIClipping/Reward_Quest(Clone)/BtnOk");
			m_Game.Click(ARENA + "/BtnDailyReward");
			m_Game.WaitFor(s => s.Contains("MsgBox") && s.Contains("[Test]"), 10);
			lock (m_Game.Server.Lock)
				Assert.Equal(granted, m_Game.Server.State.Accounts[0].Gems);
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnMiddle");
			BackToLobby();
		}
	}
}
