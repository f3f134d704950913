using UnityEngine;
using Xunit;

namespace Tests
{
	[Collection("Game")]
	public class OptionTests
	{
		const string OPTION = "UICamera/UINormal/Option";
		const string QUICK_MENU = "UICamera/UIClipping/TrayUserInfo(Clone)/QuickMenu";
		const string PATCH = "UICamera/UIClipping/Patch(Clone)";
		readonly GameSession m_Game;

		public OptionTests(GameSession game) { m_Game = game; }

		void OpenOptions()
		{
			if (!m_Game.Player.Click(QUICK_MENU + "/Option"))
			{
				m_Game.Click("UICamera/UIClipping/TrayUserInfo(Clone)/BtnQuickMenu");
				m_Game.Click(QUICK_MENU + "/Option");
			}
			m_Game.WaitFor(s => s.Contains("BtnLogout"), 10);
		}

		byte ServerAlarmEvent()
		{
			lock (m_Game.Server.Lock)
				return m_Game.Server.State.FindByName("Aldric").Option.Alarm_Event;
		}

		// A changed option is saved and applied: the frame rate goes to the player and PlayerPrefs; an alarm switch is
		// uploaded to the server when the screen closes.
		[Fact]
		public void ChangedOptionIsSavedAndApplied()
		{
			OpenOptions();
			m_Game.Click(OPTION + "/BtnTabGame");
			m_Game.Click(OPTION + "/TabGame/OPT_FRAME/Btn2");
			Assert.Contains("Value \"20\"", m_Game.Screen());
			Assert.Equal(20, Application.targetFrameRate);
			Assert.Equal(2, PlayerPrefs.GetInt("OPT_FRAME"));
			m_Game.Click(OPTION + "/TabGame/OPT_FRAME/Btn0");
			Assert.Equal(60, Application.targetFrameRate);

			m_Game.Click(OPTION + "/BtnTabAlarm");
			m_Game.Click(OPTION + "/TabAlarm/OPT_EVENT/BtnOff");
			m_Game.Click(OPTION + "/BtnClose");
			m_Game.WaitFor(s => !s.Contains("BtnLogout"), 10);
			m_Game.Player.Wait(1);
			Assert.Equal(0, ServerAlarmEvent());

			OpenOptions();
			m_Game.Click(OPTION + "/TabAlarm/OPT_EVENT/BtnOn");
			m_Game.Click(OPTION + "/BtnClose");
			m_Game.WaitFor(s => !s.Contains("BtnLogout"), 10);
			m_Game.Player.Wait(1);
			Assert.Equal(1, ServerAlarmEvent());
			m_Game.Click("UICamera/UIClipping/TrayUserInfo(Clone)/BtnQuickMenu");
		}

		// On the title screen (after a logout), picking a server changes the title's server label.
		[Fact]
		public void PickingServerChangesTitleLabel()
		{
			OpenOptions();
			m_Game.Click(OPTION + "/BtnLogout");
			m_Game.WaitFor(s => s.Contains("Guest"), 30);
			int nOld = Channel.m_nRecentChannel;

			m_Game.Click(PATCH + "/Channel");
			m_Game.WaitFor(s => s.Contains("MenuAll"), 10);
			m_Game.Click("UICamera/UIClipping/Channel(Clone)/MenuAll");
			m_Game.WaitFor(s => s.Contains("Channel1"), 10);
			m_Game.Click("UICamera/UIClipping/Channel(Clone)/Channel1");
			m_Game.WaitFor(s => !s.Contains("Channel1"), 10);
			Assert.Contains("Label \"" + KW.Get("STR_SEVER_06") + "\"", m_Game.Screen());

			m_Game.Player.Wait(1);		// a button takes one tap at a time
			m_Game.Click(PATCH + "/Channel");
			m_Game.WaitFor(s => s.Contains("MenuAll"), 10);
			m_Game.Click("UICamera/UIClipping/Channel(Clone)/MenuAll");
			m_Game.WaitFor(s => s.Contains("Channel1"), 10);
			m_Game.Click("UICamera/UIClipping/Channel(Clone)/Channel" + nOld);
			m_Game.WaitFor(s => !s.Contains("Channel1"), 10);
			Assert.DoesNotContain("Label \"" + KW.Get("STR_SEVER_06") + "\"", m_Game.Screen());

			m_Game.Click(PATCH + "/Guest");
			m_Game.WaitFor(s => s.Contains("TouchScreen"), 30);
			m_Game.Click(PATCH + "/TouchScreen");
			m_Game.WaitFor(s => s.Contains("TrayUserInfo"), 60);
			m_Game.ClosePopups();
		}
	}
}
