/*
 * Static channel picker: Show opens or closes the channel UI, and on close re-enables the patch
 * screen's touch area and channel object, then refreshes text on the login and patch screens.
 * SelectChannel records the pick and closes the picker, and GetServerString maps that pick to a
 * text key.
 */
using UnityEngine;
using NETWORK;
using NETWORK.Protocol;

public class Channel
{
    static public int m_nRecentChannel;

    static public CpUI_Channel m_CpUI_Channel = null;

    static public void Show(bool bShow)
    {
        m_CpUI_Channel = CpUI_Channel.Show(bShow);

        if (bShow == false)
        {
            if (CpUI_Patch.m_This != null)
            {
                CpUI_Patch.m_This.m_upTouchScreen.gameObject.SetActive(true);
                CpUI_Patch.m_This.m_goChannel.SetActive(true);
            }

            if (LogIn.m_This != null)
                LogIn.m_This.UpdateUI_KW();
            if (CpUI_Patch.m_This != null)
                CpUI_Patch.m_This.UpdateUI_KW();
       }
    }

    static public void SelectMenu(int nValue)
    {
        CpUI_Channel.m_State = (CpUI_Channel.eState)nValue;
        // Uses the instance saved by the most recent Show call.
        m_CpUI_Channel.UpdateUI();
    }

    static public void SelectChannel(int nValue)
    {
        m_nRecentChannel = nValue;

        Channel.Show(false);
    }

    static public string GetServerString()
    {
        string szT = string.Empty;

        // Only channels 0, 1 and 2 have keys; any other value returns an empty string.
        switch(m_nRecentChannel)
        {
            case 0:
                szT = "STR_SEVER_05";
                break;
            case 1:
                szT = "STR_SEVER_06";
                break;
            case 2:
                szT = "STR_SEVER_07";
                break;
        }

        return szT;
    }
}
