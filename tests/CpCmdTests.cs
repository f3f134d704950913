using UnityEngine;
using Xunit;

namespace Tests
{
	// A tap (NGUI's OnClick) on a CpCmd button runs the command its UICmd names.
	public class CpCmdTests
	{
		static void Tap(string strUICmd)
		{
			GameObject go = new GameObject("Button");
			CpCmd cpCmd = go.AddComponent<CpCmd>();
			cpCmd.UICmd = strUICmd;
			go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			Object.DestroyImmediate(go);
		}

		[Fact]
		public void TapRunsCommandNamedLikeItsMethod()
		{
			CSBox.Close();
			Tap("ClickComingSoonBox");		// Cmd_ClickComingSoonBox: opens the coming-soon box
			Assert.True(CSBox.m_This != null);
			CSBox.Close();
		}

		[Fact]
		public void TapRunsCommandNamedOtherwise()
		{
			CSBox.Close();
			Tap("AU_Auction");				// eCmd.AU_Auction runs Cmd_AU_OpenAuction: the coming-soon box
			Assert.True(CSBox.m_This != null);
			CSBox.Close();
		}

		[Fact]
		public void TapOnUnknownCommandRunsNothing()
		{
			CSBox.Close();
			Assert.Equal(eCmd.CNT, CpCmd.GetCmdFromString("NoSuchCommand"));
			Tap("NoSuchCommand");
			Assert.True(CSBox.m_This == null);
		}
	}
}
