/*
 * Shows or hides the lobby UI and always hides its popup menu. Showing also releases the stage
 * outside the story tutorial, resets gold tree state and runs ShowEvent, and every call clears the
 * guild loading flag.
 */
using UnityEngine;

public class CLobby
{
	public CLobby()
	{
	}

	public static void ShowEvent()
    {
        BattleArena.ArenaClassUp();
        Party.m_BattleRoomSerial = 0;
    }
	
	public static void Show(bool bShow, bool bDestroyImmediately = false)
	{
		if (bShow)
        {
            if( !Tutorial.m_bStoryTutorial )
            {
                Stage.Release();
            }
            GoldTree.m_GoldTreeState = GoldTree.eGoldTreeState.CNT;

        }
        CpUI_LobbyEx.Show(bShow, bDestroyImmediately);
        CpUI_LobbyPopupMenu.Show(false);

        if (bShow)
            ShowEvent();

        Guild.m_bGuildLoading = false;        
    }
}
