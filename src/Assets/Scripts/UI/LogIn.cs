/*
 * Drives the login screen. It is a single prefab instance, created lazily in Show and kept in the
 * static m_This. Show picks which panel is visible from eUISubState. The static request methods
 * read that instance's input fields, fill the shared User state and send login, registration or
 * version-check messages on the LOGIN line. SendLogIn and ProcRegistAccount need Show(true) to
 * have run first, because they read m_This without a null check. ProcLogOut undoes a session by
 * dropping the other network lines and resetting User.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

using NETWORK;
using NETWORK.Protocol;
using NETWORK.Util;

public class LogIn : MonoBehaviour {
    public enum eUISubState
    {
        LogIn,
        CreateAccount,
        LogInFenvirio,
        CreateAccountFenvirio,

        CNT,
    }

	public static bool m_bRegistID = false;
    /// <summary>
    /// Set only by Show(true) when it instantiates the prefab, and cleared when Show(false)
    /// destroys it. Every static method that touches the UI reads the screen through this field.
    /// </summary>
    public static LogIn m_This;
    public static eUISubState m_eState = eUISubState.LogIn;
    public static void PatchStart(){}
    public GameObject m_goLogIn;
    public UIInput m_LogInID;
    public UIInput m_LogInPW;
    public GameObject m_goCreateAccount;
	public UIInput m_AccountID;
	public UIInput m_AccountPW;
	public UIInput m_FriendID;
    public GameObject m_goCreateAccount_Fenvirio;
    public UIInput m_AccountID_Fenvirio;
    public UILabel m_KWBtnLogIn;
    public UILabel m_KWBtnNewAccount;
    public UILabel m_KWBtnNewAccountOK;
    public UILabel m_KWBtnNewAccountCancle;
    public UILabel m_KWBtnNewAccountFenvirioOK;
    public UILabel m_KWNewAccountFenvirioTitle;
    public UILabel m_KWNewAccountFenvirioNickName;
    public UILabel m_KWNewAccountFenvirioDesc;
    public UILabel m_ulChannelBtn;

    /// <summary>
    /// Refreshes the localized button, title and channel labels through KW lookups, and blanks the
    /// labels attached to the ID and password inputs. Show calls it every time the screen is shown,
    /// so labels follow the current language.
    /// </summary>
    public void UpdateUI_KW()
    {
        Utility.SetTextWithFont(m_KWBtnNewAccountFenvirioOK, KW.Get("STR_OK"), true, true);
        Utility.SetTextWithFont(m_KWNewAccountFenvirioTitle, KW.Get("STR_MSG_NICKNAME_00"), true, true);
        Utility.SetTextWithFont(m_KWNewAccountFenvirioNickName, KW.Get("STR_NICKNAME_00"), true, true);
        Utility.SetTextWithFont(m_KWNewAccountFenvirioDesc, KW.Get("STR_MSG_NICKNAME_01"), true, true);

        Utility.SetTextWithFont(m_ulChannelBtn, KW.Get(Channel.GetServerString()), true, true);

        Utility.SetTextWithFont(m_KWBtnLogIn, KW.Get("STR_OK"), true, true);
        Utility.SetTextWithFont(m_LogInID.GetComponent<UILabel>(), string.Empty, true, true);
        Utility.SetTextWithFont(m_LogInPW.GetComponent<UILabel>(), string.Empty, true, true);
    }

    /// <summary>
    /// A null m_This triggers loading and parenting the prefab. The inputs are then filled from
    /// User.ID and User.Password, and the input fonts are taken from GC_Font.m_aFont at the index
    /// of Main.m_eLanguage. With the default subState of CNT, no switch case matches, so the panels
    /// keep whatever visibility they had before.
    /// </summary>
    public static void Show(bool bShow, eUISubState subState = eUISubState.CNT, bool bDestroyImmediately = false)
    {
        if (bShow)
        {
            if (m_This == null)
            {
                GameObject pfObject = Resources.Load("Prefabs/LogIn/LogIn") as GameObject;
                if (pfObject == null)
                {
                    CpDebug.Log("리소스 없음 Prefabs/LogIn/LogIn");
                    return;
                }

                GameObject obj = GameObject.Instantiate(pfObject) as GameObject;
                obj.transform.parent = UIMgr.UIClipping.transform;
                obj.transform.localPosition = new Vector3(0, 0, -10);
                obj.transform.localScale = new Vector3(1, 1, 1);
                m_This = obj.GetComponent<LogIn>();
                UIMgr.AdjustUISize(obj);

                m_This.m_LogInID.text = User.ID;
                m_This.m_LogInPW.text = User.Password;

                m_This.m_LogInID.label.font     = GC_Font.m_aFont[(int)Main.m_eLanguage];
                m_This.m_AccountID.label.font   = GC_Font.m_aFont[(int)Main.m_eLanguage];
                m_This.m_AccountID_Fenvirio.label.font = GC_Font.m_aFont[(int)Main.m_eLanguage];
                m_This.m_FriendID.label.font    = GC_Font.m_aFont[(int)Main.m_eLanguage];
            }

            if (!m_This.gameObject.activeSelf)
            {
                m_This.gameObject.SetActive(true);
            }

            m_This.UpdateUI_KW();

            m_eState = subState;

            switch (m_eState)
            {
                case eUISubState.LogIn:
                    {
                        m_This.m_goLogIn.gameObject.SetActive(true);
                        m_This.m_goCreateAccount.gameObject.SetActive(false);
                        m_This.m_goCreateAccount_Fenvirio.gameObject.SetActive(false);
                    }
                    break;
                case eUISubState.CreateAccount:
                    {
                        m_This.m_goLogIn.gameObject.SetActive(false);
                        m_This.m_goCreateAccount.gameObject.SetActive(true);
                        m_This.m_goCreateAccount_Fenvirio.gameObject.SetActive(false);
                    }
                    break;
                case eUISubState.LogInFenvirio:
                    {
                        m_This.m_goLogIn.gameObject.SetActive(false);
                        m_This.m_goCreateAccount.gameObject.SetActive(false);
                        m_This.m_goCreateAccount_Fenvirio.gameObject.SetActive(false);
                        // This state hides all three panels and also the "scale/sprite" child,
                        // leaving no input panel on screen.
                        m_This.transform.FindChild("scale/sprite").gameObject.SetActive(false);
                    }
                    break;
                case eUISubState.CreateAccountFenvirio:
                    {
                        m_This.m_goLogIn.gameObject.SetActive(false);
                        m_This.m_goCreateAccount.gameObject.SetActive(false);
                        m_This.m_goCreateAccount_Fenvirio.gameObject.SetActive(true);
                    }
                    break;          
            }
        }
        else
        {
            if (m_This == null)
                return;

            if (bDestroyImmediately)
            {
                GameObject.Destroy(m_This.gameObject);
                m_This = null;
            }
            else
            {
                // The root and every child UIPanel get a 0.5-second fade to alpha 0 before the
                // object is destroyed. Both hide branches end with m_This set to null, so the next
                // Show(true) builds a fresh instance.
                TweenAlpha.Begin(m_This.gameObject, 0.5f, 0);
                UIPanel[] ups = m_This.gameObject.GetComponentsInChildren<UIPanel>();
                foreach (UIPanel up in ups)
                {
                    TweenAlpha.Begin(up.gameObject, 0.5f, 0);
                }
                GameObject.Destroy(m_This.gameObject);
                m_This = null;
            }
        }
    }

    
    /// <summary>
    /// Copies the typed ID and password into User and takes the session token from Publisher before
    /// building the request.
    /// </summary>
    public static void SendLogIn()
    {
        User.ID = m_This.m_LogInID.text;
        User.Password = m_This.m_LogInPW.text;

		User.SessionToken = Publisher.Fenvirio_SessionToken;

        LOGIN_REQ_C_TO_S send = new LOGIN_REQ_C_TO_S(true);

        // The recent channel is saved under "SERVER_CHANNEL", but the request itself always
        // carries channel 2.
        PlayerPrefs.SetInt("SERVER_CHANNEL", Channel.m_nRecentChannel);
        send.nChannel = 2;

        Net.Send(LINE.LOGIN, MSGT.LOGIN, LOGIN_MSG.LOGIN_REQ, send);
    }

    /// <summary>
    /// Disconnects the GAME, CHAT and BATTLE lines but leaves LOGIN connected. It then resets User,
    /// clears the party network flag, closes the message box and quest dialog, and signs out of the
    /// publisher SDK.
    /// </summary>
    public static void ProcLogOut()
    {
        Net.Disconnect(LINE.GAME);
        Net.Disconnect(LINE.CHAT);
        Net.Disconnect(LINE.BATTLE);
        
        User.Init();

        Party.m_bNetworkFlag = false;

        MsgBox.Close(false);

        CpUI_QuestMent.Close();

        Fenvirio.FenvirioSDK.Auth.logout();
    }

	public static void ProcRegistAccount()
	{    
        NETWORK.Protocol.REGIST_REQ_C_TO_S send = new NETWORK.Protocol.REGIST_REQ_C_TO_S(true);

        // An empty nickname opens a one-button message box with HT_LOGIN_0_1 and sends nothing.
        if (m_This.m_AccountID_Fenvirio == null || m_This.m_AccountID_Fenvirio.text == string.Empty || m_This.m_AccountID_Fenvirio.text == string.Empty)
        {
            MsgBox.Open(eMsgBoxType.OneButton, KW.Get("HT_LOGIN_0_1"), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox, "default", "default", "default", -1, -1, "default", eGrade.CNT);
            return;
        }

        // An empty user type returns silently. Otherwise Convert.ToByte needs numeric text from 0
        // to 255; anything else throws before the request is sent.
        if (Publisher.UserType == string.Empty)
            return;

        // The nickname is used as both the ID and the display name, and it becomes User.ID before
        // the reply arrives.
        send.szId                       = m_This.m_AccountID_Fenvirio.text;
        send.szName                     = m_This.m_AccountID_Fenvirio.text;
        send.szPhoneNum                 = "TEST_Modify";
        send.byUserType                 = System.Convert.ToByte(Publisher.UserType);
        
        User.ID = m_This.m_AccountID_Fenvirio.text;
        send.szRegistrationId           = GCMManager.GetInstance().RegistrationID;
        send.byMarket                   = (byte)FenvirioSDKAndroidManager.instance.MarketId;

        PlayerPrefs.SetInt("SERVER_CHANNEL", Channel.m_nRecentChannel);
        send.nChannel = 2;

        Net.Send(LINE.LOGIN, MSGT.LOGIN, LOGIN_MSG.REGIST_REQ, send);
	}

    /// <summary>
    /// Sends only the version code on the LOGIN line; nothing here waits for or handles the reply.
    /// </summary>
    public static void GameVersionCheck(int nVersion)
    {
        NETWORK.Protocol.GAME_VERSION_CHECK_REQ_C_TO_S send = new NETWORK.Protocol.GAME_VERSION_CHECK_REQ_C_TO_S(true);
      
        send.nVersionCode               = nVersion;                      

        Net.Send(LINE.LOGIN, MSGT.LOGIN, LOGIN_MSG.GAME_VERSION_CHECK_REQ, send);      
    }            

    /// <summary>
    /// StartCoroutine runs on this MonoBehaviour, so the login GameObject has to be active when
    /// this is called.
    /// </summary>
    public void RestartGoogleLogin()
    {
        StartCoroutine(GoogleLogin());
    }
    

    /// <summary>
    /// Shows the connecting indicator, waits 2 seconds of scaled game time, then sends a normal
    /// login with the current inputs.
    /// </summary>
    public IEnumerator GoogleLogin()
    {
        Connecting.Show(true);
        yield return new WaitForSeconds(2);
        SendLogIn();
    }

    /// <summary>
    /// Returns false if any listed punctuation character appears, and true otherwise, including for
    /// an empty string; letters, digits and spaces all pass. For example, "abc_1" fails on "_" and
    /// "abc1" passes. A null string throws on the first IndexOf call.
    /// </summary>
    public static bool CheckID(string str)
    {
        if (str.IndexOf("!") != -1 || str.IndexOf("@") != -1 || str.IndexOf("#") != -1 || str.IndexOf("$") != -1
            || str.IndexOf("%") != -1 || str.IndexOf("^") != -1 || str.IndexOf("&") != -1 || str.IndexOf("*") != -1 
            || str.IndexOf("(") != -1 || str.IndexOf(")") != -1 || str.IndexOf("-") != -1 || str.IndexOf("_") != -1 
            || str.IndexOf("=") != -1 || str.IndexOf("+") != -1 || str.IndexOf("[") != -1 || str.IndexOf("]") != -1 
            || str.IndexOf("{") != -1 || str.IndexOf("}") != -1 || str.IndexOf("|") != -1 || str.IndexOf(":") != -1 
            || str.IndexOf(";") != -1 || str.IndexOf("'") != -1 || str.IndexOf("~") != -1 || str.IndexOf("`") != -1 
            || str.IndexOf("<") != -1 || str.IndexOf(">") != -1 || str.IndexOf(",") != -1 || str.IndexOf(".") != -1 
            || str.IndexOf("/") != -1 || str.IndexOf("?") != -1 || str.IndexOf(@"\") != -1 || str.IndexOf("\"") != -1
            )
        {
            return false;
        }

        return true;
    }
}
