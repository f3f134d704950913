using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class BookTests
	{
		const string BOOK = "UICamera/UIClipping/Book(Clone)";
		readonly GameSession m_Game;

		public BookTests(GameSession game) { m_Game = game; }

		int Gem() { return int.Parse(Regex.Match(m_Game.Screen(), "Gem \"(\\d+)\"").Groups[1].Value); }

		// A unit picked in the book (the third of the Unit rows: Archer, Idx 3), its buy button and the confirm box: the
		// server grants that unit for a hero draw's gems, and the tray shows the gems the server answers.
		[Fact]
		public void BuyingAUnitInTheBookGrantsIt()
		{
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Book");
			m_Game.WaitFor(s => s.Contains("Title \"Unit\""), 10);
			int nGem = Gem(), nArchers;
			lock (m_Game.Server.Lock)
				nArchers = m_Game.Server.State.Accounts[0].Units.FindAll(u => u.Idx == 3).Count;
			m_Game.Click(BOOK + "/List/2");
			m_Game.WaitFor(s => s.Contains("Select \"Archer\""), 10);
			m_Game.Click(BOOK + "/BtnBuy");
			m_Game.WaitFor(s => s.Contains("Buy this?"), 10);
			m_Game.Click("UICamera/UITop/MsgBox/Box/BtnLeft");
			m_Game.WaitFor(s => Gem() == nGem - (int)StoreTbl.GetData("RbStore00").fCost, 10);
			lock (m_Game.Server.Lock)
				Assert.Equal(nArchers + 1, m_Game.Server.State.Accounts[0].Units.FindAll(u => u.Idx == 3).Count);
			m_Game.WaitFor(s => !s.Contains("    MsgBox\n"), 10);
			m_Game.Click(BOOK + "/BtnClose");
			m_Game.WaitFor(s => !s.Contains("Book(Clone)") && s.Contains("LobbyEx"), 10);
		}

		void Open(string strTab)
		{
			m_Game.Click("UICamera/UIClipping/LobbyEx(Clone)/Menu/Book");
			m_Game.WaitFor(s => s.Contains("Title \"Unit\""), 10);
			m_Game.Click(BOOK + "/Tabs/" + strTab);
		}

		void Close()
		{
			m_Game.Click(BOOK + "/BtnClose");
			m_Game.WaitFor(s => !s.Contains("Book(Clone)") && s.Contains("LobbyEx"), 10);
		}

		// The name sort lists the rows by name (Archer before the Knights); each row keeps its place in the table.
		[Fact]
		public void TheNameSortListsTheRowsByName()
		{
			Open("Unit");
			m_Game.Click(BOOK + "/Sort/Name");
			m_Game.WaitFor(s => Regex.IsMatch(s, "List\\n\\s+2\\n\\s+Name \"Archer\""), 10);
			m_Game.Click(BOOK + "/Sort/Table");
			m_Game.WaitFor(s => Regex.IsMatch(s, "List\\n\\s+0\\n\\s+Name \"Knight\""), 10);
			Close();
		}

		// A unit picked: its evolution stage (the Knight's is Knight01, Magic), level and skill level give the stats the
		// table gives at that level; the row before the first is the last; close hides the unit's info.
		[Fact]
		public void AUnitsInfoFollowsItsStageLevelAndSkillButtons()
		{
			Open("Unit");
			m_Game.Click(BOOK + "/List/0");
			m_Game.WaitFor(s => s.Contains("Info \"Knight00 Normal Lv.1 ATK 30 DEF 20 HP 300 Smash Lv.1\""), 10);
			m_Game.Click(BOOK + "/UnitInfo/Grade1");
			m_Game.Click(BOOK + "/UnitInfo/Lv10");
			m_Game.Click(BOOK + "/UnitInfo/Skill5");
			m_Game.WaitFor(s => s.Contains("Info \"Knight01 Magic Lv.10 ATK 81 DEF 57 HP 810 Smash Lv.5\""), 10);
			m_Game.Click(BOOK + "/UnitInfo/Prev");
			m_Game.WaitFor(s => s.Contains("Info \"EventCh09 Normal Lv.1 "), 10);
			m_Game.Click(BOOK + "/UnitInfo/BtnClose");
			Assert.DoesNotContain("UnitInfo", m_Game.WaitFor(s => s.Contains("Select \"\""), 10));
			Close();
		}

		// A unit with no evolution stays itself at a later stage.
		[Fact]
		public void AUnitWithNoEvolutionStaysItself()
		{
			Open("Unit");
			m_Game.Click(BOOK + "/List/2");
			m_Game.Click(BOOK + "/UnitInfo/Grade1");
			m_Game.WaitFor(s => s.Contains("Info \"Archer00 Normal Lv.1 "), 10);
			Close();
		}

		// The card tab lists the cards; a card picked shows the grade its buttons set, next wraps to the only card, close
		// hides it. The soul stones listed are those of the grade picked.
		[Fact]
		public void TheCardTabShowsACardsGradeAndTheSoulStonesOfAGrade()
		{
			Open("Card");
			m_Game.WaitFor(s => s.Contains("Title \"Card\""), 10);
			m_Game.Click(BOOK + "/List/0");
			m_Game.Click(BOOK + "/CardInfo/Grade1");
			m_Game.WaitFor(s => s.Contains("Info \"Grade 1\""), 10);
			m_Game.Click(BOOK + "/CardInfo/Next");
			m_Game.WaitFor(s => s.Contains("Select \"Card\"") && s.Contains("Info \"Grade 0\""), 10);
			m_Game.Click(BOOK + "/CardInfo/BtnClose");
			m_Game.WaitFor(s => s.Contains("Select \"\"") && !s.Contains("CardInfo"), 10);

			m_Game.Click(BOOK + "/Tabs/SoulStone");
			m_Game.WaitFor(s => s.Contains("Title \"SoulStone Grade 0\"") && s.Contains("Name \"Soul Stone\""), 10);
			m_Game.Click(BOOK + "/Tabs/SoulStone1");
			m_Game.WaitFor(s => s.Contains("Title \"SoulStone Grade 1\"") && !s.Contains("Name \"Soul Stone\""), 10);
			Close();
		}

		// An item picked shows its make info; the make info's close resets the make selection and hides it.
		[Fact]
		public void AnItemsMakeInfoCloses()
		{
			Open("Item");
			m_Game.WaitFor(s => s.Contains("Title \"Item\""), 10);
			m_Game.Click(BOOK + "/List/1");
			m_Game.WaitFor(s => s.Contains("Select \"Leather Armor\"") && s.Contains("MakeInfo"), 10);
			m_Game.Click(BOOK + "/MakeInfo/BtnClose");
			m_Game.WaitFor(s => !s.Contains("MakeInfo"), 10);
			Close();
		}
	}
}
