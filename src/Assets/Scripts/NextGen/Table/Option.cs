/*
 * Keeps the player's settings, where each option is an index into eOptionType. The single
 * Set_Option switch writes a value to that option's PlayerPrefs key and applies it to the frame
 * rate, sound, screen sleep, language or the User.option alarm bytes. Get_OptionValue is the
 * matching reader, but it takes alarm and language values from memory instead of PlayerPrefs. Init
 * fills the name table, writes defaults on the first launch, and on later launches re-applies
 * stored values for the non-alarm options. Send_ChangeOption handles a change from the options
 * screen and refreshes the text on screen, and SendOptionAlramReq reports the alarm bytes to the
 * server.
 */
#region

using System.Collections.Generic;
// using Fenvirio.Table;
using LitJson;
using NETWORK;
using NETWORK.Protocol;
using UnityEngine;

#endregion

public class Option
{
    /// <summary>
    /// HIGH, MID and LOW are the stored OPT_FRAME values that GetFrameRate turns into a frame rate;
    /// CNT is their count.
    /// </summary>
    public enum eOption
    {
        HIGH = 0,

        MID = 1,
        LOW = 2,
        CNT = 3,
    }

    private static Dictionary<string, int> fp;

    #region MOD FUNCTION

    /// <summary>
    /// Returns the table filled by Init_OptionName; any index whose eOptionType is not named in
    /// that switch stays null.
    /// </summary>
    public static string[] OptionName
    {
        get { return aOptionName; }
    }

    #endregion

    /// <summary>
    /// A first launch is detected when FIRST_GAME reads 0, which PlayerPrefs.GetInt also returns
    /// for a missing key. The key is set to 1 before the defaults are written, so later launches
    /// take the re-apply path.
    /// </summary>
    public static void Init()
    {
        Init_OptionName();

        
        if (PlayerPrefs.GetInt("FIRST_GAME") == 0)
        {
            PlayerPrefs.SetInt("FIRST_GAME", 1);

            Option_Setting(true);
        }
        else
        {
            Option_Setting(false);
        }
    }

    #region MOD FUNCTION

    private static CpUI_Option m_UI = null;

    /// <summary>
    /// Sized by eOptionType.CNT, so every option index from 0 to CNT-1 has a slot.
    /// </summary>
    private static string[] aOptionName = new string[(int) eOptionType.CNT];
    #endregion
    /// <summary>
    /// Recreates the array if it is null, then stores for each named option the same text that
    /// Set_Option uses as its PlayerPrefs key, for example "OPT_BG" at the OPT_BG index.
    /// </summary>
    public static void Init_OptionName()
    {
        if (null == aOptionName)
        {
            aOptionName = new string[(int) eOptionType.CNT];
        }

        for (int i = 0; i < aOptionName.Length; ++i)
        {
            switch ((eOptionType) i)
            {
                case eOptionType.OPT_FRAME:
                    aOptionName[i] = "OPT_FRAME";
                    break;
                case eOptionType.OPT_GRAPHIC:
                    aOptionName[i] = "OPT_GRAPHIC";
                    break;
                case eOptionType.OPT_BG:
                    aOptionName[i] = "OPT_BG";
                    break;
                case eOptionType.OPT_BATTERY:
                    aOptionName[i] = "OPT_BATTERY";
                    break;
                case eOptionType.OPT_EFX:
                    aOptionName[i] = "OPT_EFX";
                    break;
                case eOptionType.OPT_EVENT:
                    aOptionName[i] = "OPT_EVENT";
                    break;
                case eOptionType.OPT_RAID:
                    aOptionName[i] = "OPT_RAID";
                    break;
                case eOptionType.OPT_BOSS:
                    aOptionName[i] = "OPT_BOSS";
                    break;
                case eOptionType.OPT_MESSAGE:
                    aOptionName[i] = "OPT_MESSAGE";
                    break;
                case eOptionType.OPT_BATTLEARENA:
                    aOptionName[i] = "OPT_BATTLEARENA";
                    break;
                case eOptionType.OPT_WANTED:
                    aOptionName[i] = "OPT_WANTED";
                    break;
                case eOptionType.OPT_LANGUAGE:
                    aOptionName[i] = "OPT_LANGUAGE";
                    break;
                case eOptionType.OPT_SPECIAL:
                    aOptionName[i] = "OPT_SPECIAL";
                    break;
                case eOptionType.OPT_BOSS_OPENING_SKIP:
                    aOptionName[i] = "OPT_BOSS_OPENING_SKIP";
                    break;
            }
        }
    }



    /// <summary>
    /// On a first launch, frame, graphic and battery are set to 0, language is left alone, every
    /// other option is set to eSwitch.On, and the option UI is redrawn. On later launches each
    /// option except the six alarms is read through Get_OptionValue and written back through
    /// Set_Option, so frame rate, volume, sleep timeout and language take effect again.
    /// </summary>
    public static void Option_Setting(bool bFirst)
    {
        if (bFirst)
        {
            for (int i = 0; i < (int)eOptionType.CNT; ++i)
            {
                // For OPT_FRAME, 0 is eOption.HIGH, so a first launch starts at Def.FRAME_HIGH.
                if(i == (int)eOptionType.OPT_GRAPHIC || i == (int)eOptionType.OPT_BATTERY || i ==(int)eOptionType.OPT_FRAME)
                {
                    Set_Option(i, 0);
                }
                else
                {
                    if(i == (int)eOptionType.OPT_LANGUAGE)
                    {
                        continue;
                    }

                    Set_Option(i, (int)eSwitch.On);
                }
            }
            
            CpUI_Option.UpdateUI();
        }
        else
        {
            for (int i = 0; i < (int) eOptionType.CNT; ++i)
            {
                // These six are skipped because Get_OptionValue reads them from User.option, not
                // from their stored keys.
                if (i == (int)eOptionType.OPT_EVENT ||
                    i == (int)eOptionType.OPT_RAID ||
                    i == (int)eOptionType.OPT_WANTED ||
                    i == (int)eOptionType.OPT_BATTLEARENA ||
                    i == (int)eOptionType.OPT_MESSAGE ||
                    i == (int)eOptionType.OPT_BOSS)
                {
                    continue;
                }

                // For OPT_LANGUAGE this passes the in-memory Main.m_eLanguage, not the stored
                // OPT_LANGUAGE key, and reruns the locale mapping and SDK call.
                Set_Option(i, Get_OptionValue(i));
            }
        }
    }

    #region MOD FUNCTION

    /// <summary>
    /// True only while the last Show call got a non-null UI back from CpUI_Option.Show.
    /// </summary>
    public static bool IsShow()
    {
        if (m_UI == null)
            return false;

        return true;
    }

    #endregion

    /// <summary>
    /// Stores the returned UI for IsShow and UpdateUI, and passes the opposite of bShow to
    /// Stage.EndlessDungeonTimer.
    /// </summary>
    public static void Show(bool bShow, bool bDestroyImmediately = false)
    {
        m_UI = CpUI_Option.Show(bShow, bDestroyImmediately);

        Stage.EndlessDungeonTimer(!bShow);
    }

    /// <summary>
    /// Casts nValue to CpUI_Option.eTapType, then redraws the option UI.
    /// </summary>
    public static void Change_Tab(int nValue)
    {
        CpUI_Option.m_eTapType = (CpUI_Option.eTapType) nValue;

        CpUI_Option.UpdateUI();
    }

    /// <summary>
    /// For OPT_LANGUAGE, nValue is a position in the screen's language list: the string key at that
    /// position chooses the eLanguage stored, and any key not listed falls back to EN. For example,
    /// if position 2 holds STR_LANGUAGE_2, TW is stored. Other options store nValue as given.
    /// Afterwards it closes the language list and redraws the option UI and the tray.
    /// </summary>
    public static void Send_ChangeOption(int nOption, int nValue)
    {
        eLanguage eLanguage = eLanguage.EN;
        
        if(nOption == (int)eOptionType.OPT_LANGUAGE)
        {

            switch(CpUI_Option.m_This.m_lanList[nValue])
            {
                case "STR_LANGUAGE_0":
                    eLanguage = eLanguage.KR;
                    break;

                case "STR_LANGUAGE_1":
                    eLanguage = eLanguage.EN;
                    break;

                case "STR_LANGUAGE_2":
                    eLanguage = eLanguage.TW;
                    break;
                
                case "STR_LANGUAGE_3":
                    eLanguage = eLanguage.CH;
                    break;

                case "STR_LANGUAGE_4":
                    eLanguage = eLanguage.JP;
                    break;

                case "STR_LANGUAGE_5":
                    eLanguage = eLanguage.TH;
                    break;

                case "STR_LANGUAGE_6":
                    eLanguage = eLanguage.ID;
                    break;

                case "STR_LANGUAGE_7":
                    eLanguage = eLanguage.DE;
                    break;

                case "STR_LANGUAGE_8":
                    eLanguage = eLanguage.ES;
                    break;

                case "STR_LANGUAGE_9":
                    eLanguage = eLanguage.FR;
                    break;

                case "STR_LANGUAGE_10":
                    eLanguage = eLanguage.IT;
                    break;

                case "STR_LANGUAGE_11":
                    eLanguage = eLanguage.PT;
                    break;
                case "STR_LANGUAGE_12":
                    eLanguage = eLanguage.VI;
                    break;
                default:
                    eLanguage = eLanguage.EN;
                    break;

            }

            Set_Option(nOption, (int)eLanguage);
        }

        else
        {
            Set_Option(nOption, nValue);
        }

        CpUI_Option.ShowLanguageList(false);
        CpUI_Option.UpdateUI();
        CpUI_TrayUserInfo.UpdateUI_UserInfo();



        // Only the lobby and battle screens redraw their text here; any other screen is left as it
        // is.
        switch (UIMgr.CurUIState)
        {
            case eUI.Lobby:
            CpUI_LobbyEx.UpdateKW();
                break;
            case eUI.Battle:
                Stage.UpdateUI_Battle();
                CpUI_Battle.UpdateUI_KW();
                break;
            default: break;
        }
    }

    public static void Show_LanguageList()
    {
        CpUI_Option.ShowLanguageList(true);
    }

    /// <summary>
    /// Each case writes the value to the option's key and applies it at once; an index that is not
    /// listed falls to default and writes nothing.
    /// </summary>
    private static void Set_Option(int nOption, int nValue)
    {
        switch ((eOptionType) nOption)
        {
            case eOptionType.OPT_FRAME:
                PlayerPrefs.SetInt("OPT_FRAME", nValue);
                // The key is written first because GetFrameRate reads it back through
                // Get_OptionValue.
                Application.targetFrameRate = Option.GetFrameRate();
                break;
            case eOptionType.OPT_GRAPHIC:
                PlayerPrefs.SetInt("OPT_GRAPHIC", nValue);
                
                // The shadow setting reaches the stage only while the battle option screen is
                // showing; otherwise only the stored value changes.
                if (CpUI_BattleOption.IsShow())
                {
                    Stage.SetShadowOption(nValue);
                }
                break;
            case eOptionType.OPT_BG:
                PlayerPrefs.SetInt("OPT_BG", nValue);

                // Off mutes the background music; any other value sets its volume to 0.5.
                if (nValue == (int)eSwitch.Off)
                    SoundMgr.VolumeBGM(0.0f);
                else
                    SoundMgr.VolumeBGM(0.5f);
                break;
            case eOptionType.OPT_BATTERY:
                PlayerPrefs.SetInt("OPT_BATTERY", nValue);
                // Off keeps the screen awake; any other value hands screen sleep back to the
                // system setting.
                if(nValue == (int)eSwitch.Off)
                {
                    Screen.sleepTimeout = SleepTimeout.NeverSleep;
                }
                else
                {
                    Screen.sleepTimeout = SleepTimeout.SystemSetting;
                }
                break;
            case eOptionType.OPT_EFX:
                PlayerPrefs.SetInt("OPT_EFX", nValue);

                if (nValue == (int)eSwitch.Off)
                    SoundMgr.VolumeEffect(0.0f);
                else
                    SoundMgr.VolumeEffect(0.5f);
                break;
            case eOptionType.OPT_LANGUAGE:
                // The enum is stored first and then mapped to a short locale code for the SDK; ID
                // and VI both map to "en". An eLanguage not listed leaves the previous code in
                // place.
                Main.m_eLanguage = (eLanguage) nValue;
                PlayerPrefs.SetInt("OPT_LANGUAGE", (int) Main.m_eLanguage);

                switch (Main.m_eLanguage)
                {
                    case eLanguage.KR:
                        Main.FenvirioLanguage = "ko";
                        break;
                    case eLanguage.EN:
                        Main.FenvirioLanguage = "en";
                        break;
                    case eLanguage.TW:
                        Main.FenvirioLanguage = "zh";
                        break;
                    case eLanguage.CH:
                        Main.FenvirioLanguage = "zh_CN";
                        break;
                    case eLanguage.JP:
                        Main.FenvirioLanguage = "ja";
                        break;
                    case eLanguage.TH:
                        Main.FenvirioLanguage = "th";
                        break;
                    case eLanguage.ID:
                        Main.FenvirioLanguage = "en";
                        break;
                    case eLanguage.DE:
                        Main.FenvirioLanguage = "de";
                        break;
                    case eLanguage.ES:
                        Main.FenvirioLanguage = "es";
                        break;
                    case eLanguage.FR:
                        Main.FenvirioLanguage = "fr";
                        break;
                    case eLanguage.IT:
                        Main.FenvirioLanguage = "it";
                        break;
                    case eLanguage.PT:
                        Main.FenvirioLanguage = "pt";
                        break;

                    case eLanguage.VI:
                        Main.FenvirioLanguage = "en";
                        break;

                }
                Fenvirio.FenvirioSDK.Core.setLanguage(Main.FenvirioLanguage);


                // Publisher.changeLanguage runs only when the lobby exists and its object is
                // active.
                if (CpUI_LobbyEx.m_This != null)
                {
                    if (CpUI_LobbyEx.m_This.gameObject.activeSelf == true)
                    {
                        Publisher.changeLanguage();
                    }
                }
                break;
            case eOptionType.OPT_EVENT:
                PlayerPrefs.SetInt("OPT_EVENT", nValue);
                // Each alarm is written both to PlayerPrefs and to User.option, and
                // Get_OptionValue reads the User.option copy; the byte cast keeps only the low 8
                // bits.
                User.option.byAlarm_Event = (byte) nValue;
                break;
            case eOptionType.OPT_RAID:
                PlayerPrefs.SetInt("OPT_RAID", nValue);
                User.option.byAlarm_Raid = (byte) nValue;
                break;
            case eOptionType.OPT_BOSS:
                PlayerPrefs.SetInt("OPT_BOSS", nValue);
                User.option.byAlarm_BattleRoom = (byte)nValue;
                break;
            case eOptionType.OPT_MESSAGE:
                PlayerPrefs.SetInt("OPT_MESSAGE", nValue);
                User.option.byAlarm_Note = (byte) nValue;
                break;
            case eOptionType.OPT_BATTLEARENA:
                PlayerPrefs.SetInt("OPT_BATTLEARENA", nValue);
                User.option.byAlarm_Battle = (byte) nValue;
                break;
            case eOptionType.OPT_WANTED:
                PlayerPrefs.SetInt("OPT_WANTED", nValue);
                User.option.byAlarm_Wanted = (byte) nValue;
                break;
            // Only stored here; GetSpecialSkill reads it back.
            case eOptionType.OPT_SPECIAL:
                PlayerPrefs.SetInt("OPT_SPECIAL", nValue);
                break;
            case eOptionType.OPT_BOSS_OPENING_SKIP:
                PlayerPrefs.SetInt("OPT_BOSS_OPENING_SKIP", nValue);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Returns -1 for any index not listed. Stored options come from PlayerPrefs, which gives 0 for
    /// a key never written. The alarms come from User.option, and language comes from
    /// Main.m_eLanguage.
    /// </summary>
    public static int Get_OptionValue(int nOption)
    {
        eOptionType option = (eOptionType) nOption;

        switch (option)
        {
            case eOptionType.OPT_FRAME:
                return PlayerPrefs.GetInt("OPT_FRAME");
            case eOptionType.OPT_GRAPHIC:
                return PlayerPrefs.GetInt("OPT_GRAPHIC");
            case eOptionType.OPT_BG:
                return PlayerPrefs.GetInt("OPT_BG");
            case eOptionType.OPT_BATTERY:
                return PlayerPrefs.GetInt("OPT_BATTERY");
            case eOptionType.OPT_EFX:
                return PlayerPrefs.GetInt("OPT_EFX");
            case eOptionType.OPT_EVENT:
                return User.option.byAlarm_Event;
            case eOptionType.OPT_RAID:
                return User.option.byAlarm_Raid;
            case eOptionType.OPT_BOSS:
                return User.option.byAlarm_BattleRoom;
            case eOptionType.OPT_MESSAGE:
                return User.option.byAlarm_Note;
            case eOptionType.OPT_BATTLEARENA:
                return User.option.byAlarm_Battle;
            case eOptionType.OPT_WANTED:
                return User.option.byAlarm_Wanted;
            case eOptionType.OPT_LANGUAGE:
                return (int) Main.m_eLanguage;
            case eOptionType.OPT_SPECIAL:
                return PlayerPrefs.GetInt("OPT_SPECIAL");
            case eOptionType.OPT_BOSS_OPENING_SKIP:
                return PlayerPrefs.GetInt("OPT_BOSS_OPENING_SKIP");
        }

        return -1;
    }

    public static void UpdateUI()
    {
        if (m_UI == null)
        {
            return;
        }
    }

    public static void Set_AllAlramEvent()
    {
    }

    /// <summary>
    /// Copies seven alarm bytes from User.option into the request. byGift has no option in this
    /// class, so it is sent as User.option holds it. byJenia carries byAlarm_Battle and byBoss
    /// carries byAlarm_BattleRoom.
    /// </summary>
    public static void SendOptionAlramReq()
    {
        CpDebug.Log("Send Alram Option");

        USER_EVENTALRAM_REQ_C_TO_S send = new USER_EVENTALRAM_REQ_C_TO_S(true);

        send.byEvent = User.option.byAlarm_Event;
        send.byRaid = User.option.byAlarm_Raid;
        send.byGift = User.option.byAlarm_Gift;
        send.byJenia = User.option.byAlarm_Battle;
        send.byBoss = User.option.byAlarm_BattleRoom;
        send.byNote = User.option.byAlarm_Note;
        send.byWanted = User.option.byAlarm_Wanted;
        Net.Send(LINE.GAME, MSGT.USER, (int) USER_MSG.USER_EVENTALRAM_REQ, send);
    }

    /// <summary>
    /// Starts at Def.FRAME_HIGH, so a stored value other than 0, 1 or 2 keeps the high rate. For
    /// example, a stored 1 returns Def.FRAME_MID, while a stored 7 returns Def.FRAME_HIGH.
    /// </summary>
    public static int GetFrameRate()
    {
        int nFrameRate = Def.FRAME_HIGH;
        int nFrameType = Get_OptionValue((int) eOptionType.OPT_FRAME);
        switch (nFrameType)
        {
            case (int)eOption.HIGH:
                nFrameRate = Def.FRAME_HIGH;
                break;
            case (int)eOption.MID:
                nFrameRate = Def.FRAME_MID;
                break;
            case (int)eOption.LOW:
                nFrameRate = Def.FRAME_LOW;
                break;
        }

        return nFrameRate;
    }

    /// <summary>
    /// Any non-zero stored value gives true; 0, or a key never written, gives false.
    /// </summary>
    public static bool GetSpecialSkill()
    {
        int nValue = Get_OptionValue((int) eOptionType.OPT_SPECIAL);
        if (nValue == 0)
            return false;

        return true;
    }

    public static int GetGraphicType()
    {
        return Get_OptionValue((int) eOptionType.OPT_GRAPHIC);
    }

    /// <summary>
    /// Inverted reading: a stored 0, or a key never written, returns true, and any other value
    /// returns false.
    /// </summary>
    public static bool GetBossOpeningSkip()
    {
        if(Get_OptionValue((int)eOptionType.OPT_BOSS_OPENING_SKIP) == 0)
        {
            return true;
        }

        return false;
    }
}
