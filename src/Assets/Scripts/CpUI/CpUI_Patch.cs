/*
 * Runs a single on-screen panel that walks the player through patch download, cached loading, data
 * loading, login and language choice. Static entry points create the panel on demand and drive it
 * from elsewhere: Show loads and parents the prefab once, then hands a state number to UpdateUI,
 * which toggles which child objects are visible for that stage. Progress setters write into the
 * gauges and labels of the same instance through the static m_This reference, so they only take
 * effect after Show(true) has run. The language picker builds an ordered list in m_lanList whose
 * indices line up with the sprite slots in m_usLanguageList, and SelectLanguage reads that list
 * back by slot index, saves the choice and rebuilds the picker.
 */
using UnityEngine;
using System.Collections.Generic;
// using Fenvirio.MA.Data;
using LitJson;

/// <summary>
/// MonoBehaviour placed on the patch prefab; its serialized fields are wired in the prefab, and the
/// UpdateUI branches assume each one they touch is assigned.
/// </summary>
public class CpUI_Patch : MonoBehaviour
{
    /// <summary>
    /// Stages passed to UpdateUI as an int; CNT has no case of its own, so it falls into the
    /// default branch that hides every stage element.
    /// </summary>
    public enum eUIState
    {
        Begin = 0,
        DownLoadAssetBundleVersionInfo = 1,
        CompareAssetBundleVersion = 2,
        AssetBundleDownLoading = 3,
        LoadCaching = 4,
        PatchComplete = 5,
        LoadData = 6,
        LogIn = 7,
        AccountChange = 8,
        Language = 9,
        CNT = 10
    };
    /// <summary>
    /// Last state applied by UpdateUI; starts at CNT, so before the first Show call it matches no
    /// real stage.
    /// </summary>
    public static eUIState m_UIState = eUIState.CNT;


    //static
    public static CpUI_Patch m_This;

    /// <summary>
    /// Scrollable list that holds the language slots; ShowLanguage and SelectLanguage toggle its
    /// GameObject to open and close the picker.
    /// </summary>
    public UIDraggablePanel   m_DragablePanel = null;

    public GameObject m_goPatchProgress = null;
    public GameObject m_goIsDownLoad = null;
    public GameObject m_goDataProgress = null;
    public GameObject m_goPatchEffect = null;
    public GameObject m_goPatchOK = null;
    public GameObject m_goChannel = null;
    public GameObject m_goLogIn = null;
    public GameObject m_goGuest = null;
    public GameObject m_goBlack = null;

    public UILabel  m_ulPercent = null;
    public UILabel  m_ulProgress = null;
    public UILabel  m_ulCurrentAssetBundleName = null;
    public UILabel  m_ulCurrentState = null;
    public UILabel  m_ulInfo = null;
    public UILabel  m_ulDataState = null;

    public UILabel m_ulLogin = null;
    public UILabel m_ulGuest = null;

    public UISprite m_usGauge = null;
    public UISprite m_usDataGauge = null;
    public UISprite m_usCurrentAssetBundleGauge = null;
    public UIPanel m_upTouchScreen = null;

    /// <summary>
    /// Open/closed flag for the language dropdown, toggled by ShowLanguage and reset by
    /// SelectLanguage; being static, it is not cleared when the panel is destroyed, so a new
    /// instance starts with the last value left here.
    /// </summary>
    public static bool m_bLanguage = false;
    public GameObject m_goLanguage = null;
    public GameObject m_goLanguageBG = null;
    public UISprite   m_usNowLanguage = null;
    public UILabel  m_ulLanguageSelect = null;
    public UILabel  m_ulNext = null;
    public GameObject m_goButton = null;
    public UILabel m_ulChannel = null;
    public UILabel m_ulChannelChange = null;
    public UILabel m_ulVersion = null;

    /// <summary>
    /// Fixed at 13 entries, one per language the picker offers.
    /// </summary>
    public CpUI_Language_Slot[] m_CpUI_Language = new CpUI_Language_Slot[13];
    /// <summary>
    /// Sprite slots for the picker, in the same order as m_lanList: slot 0 shows the current
    /// language and slots 1 to 12 show the rest.
    /// </summary>
    public UISprite[] m_usLanguageList = new UISprite[13];

    /// <summary>
    /// Languages in picker order, rebuilt in the Language state; SelectLanguage maps a clicked slot
    /// index back to a language through this list.
    /// </summary>
    public List<eLanguage> m_lanList = new List<eLanguage>();

    /// <summary>
    /// Reports whether the panel currently exists, judged only by the static reference.
    /// </summary>
    public static bool IsShow()
    {
        if (m_This == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Writes a free-text data loading message into m_ulDataState; it reads m_This directly, so
    /// callers rely on Show(true) having run first.
    /// </summary>
    public static void ShowProgress(string str)
    {
        if (m_This.m_ulDataState != null)
        {
            Utility.SetTextWithFont( m_This.m_ulDataState, str );
        }
    }

    /// <summary>
    /// With bShow false, destroys the panel and clears m_This, returning null. With bShow true,
    /// creates the panel if needed and applies nState; nState defaults to Begin, so a plain
    /// Show(true) resets the panel to its first stage.
    /// </summary>
    public static CpUI_Patch Show(bool bShow, int nState = (int)eUIState.Begin, bool bDestroyImmediately = false)
    {
        if (!bShow)
        {
            if (m_This == null)
            {
                return null;
            }

            // Unity defers the actual destruction to the end of the frame, but m_This is cleared
            // immediately so IsShow reports false at once and the next Show(true) builds a fresh
            // instance.
            Destroy(m_This.gameObject);
            m_This = null;
            return null;
        }
        else
        {
            // Creation and the one-time setup below run only when no instance exists; later calls
            // skip straight to UpdateUI with the new state.
            if (m_This == null)
            {
                UnityEngine.Object obj; 
   
                // The prefab must be present under a Resources folder at this path; if it is not,
                // the failure is logged and null is returned, leaving m_This null.
                obj = Resources.Load(  "Prefabs/LogIn/Patch" );

                GameObject goInstance = null; 

                if (obj == null)
                {
                    CpDebug.Log( "리소스 없음 " + "Prefabs/LogIn/Patch" ); 

                    return null;
                }

                // Clones the loaded prefab into the scene.
                goInstance = (GameObject)GameObject.Instantiate(obj);

                // The clone must carry this component; if it does not, m_This stays null and null
                // is returned, with the clone left in the scene.
                m_This = goInstance.GetComponent<CpUI_Patch>();

                if (m_This == null)
                {
                    CpDebug.Log("CpUI_Patch 없음 " + "Prefabs/UI/CpUI_Patch");  

                    return null;
                }

                // Parents the panel under the shared UI clipping root, then zeroes its local
                // position and sets unit scale so it lines up with that root regardless of where
                // the prefab was authored.
                GameObject goParent = UIMgr.UIClipping;
			
			    goInstance.transform.parent = goParent.transform;
			    goInstance.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			    goInstance.transform.localScale    = new Vector3(1.0f, 1.0f, 1.0f);
			    UIMgr.AdjustUISize(goInstance);

                // Any language other than KR gets English captions on the sign-in and guest
                // buttons; KR keeps the captions authored in the prefab.
                if (Main.m_eLanguage != eLanguage.KR)
                {
                    Utility.SetTextWithFont(m_This.m_ulLogin, "Sign in");
                    Utility.SetTextWithFont(m_This.m_ulGuest, "Play As Guest");
                }

                // Picks the logo texture by language: JP gets the JP logo, both CH and TW get the
                // TW logo, and every other language gets the default logo.
                if (Main.m_eLanguage == eLanguage.JP || Main.m_eLanguage == eLanguage.CH || Main.m_eLanguage == eLanguage.TW)
                {
                    Texture2D test = null;
                    Material mat = null;

                    if (Main.m_eLanguage == eLanguage.JP)
                    {
                        test = (Texture2D)Resources.Load("UITexture_Login/Login_Logo_JP");
                    }
                    else
                    {
                        test = (Texture2D)Resources.Load("UITexture_Login/Login_Logo_TW");
                    }

                    // The material comes from Resources, so SetTexture changes the shared asset
                    // and every renderer using that material shows the swapped logo; if either
                    // load returns null, the material keeps its current texture.
                    mat = (Material)Resources.Load("Prefabs/LogIn/Materials/Login_Logo");
                    if (test != null && mat != null)
                    {
                        mat.SetTexture("_MainTex", test);
                    }
                }
                else
                {
                    Texture2D test = (Texture2D)Resources.Load("UITexture_Login/Login_Logo");
                    Material mat   = (Material)Resources.Load("Prefabs/LogIn/Materials/Login_Logo");
                    if (test != null && mat != null)
                    {
                        mat.SetTexture("_MainTex", test);
                    }
                }
            }

            // Runs on both the new-instance and existing-instance paths, so each Show(true) call
            // applies nState.
            m_This.UpdateUI(nState);

            return m_This;
        }
    }


    /// <summary>
    /// Casts nState to eUIState, records it in m_UIState, and switches child visibility for that
    /// stage; a value outside the named cases goes to the default branch and hides everything.
    /// </summary>
    public void UpdateUI(int nState)
    {
        m_UIState = (eUIState)nState;

        switch (m_UIState)
        {
            // First stage: hides the progress bar and the touch prompt, shows the status label
            // with a check-in-progress message, and shows the download notice object.
            case eUIState.Begin :
                {
                    m_goPatchProgress.gameObject.SetActive(false);
                    m_upTouchScreen.gameObject.SetActive(false);

                    m_ulCurrentState.gameObject.SetActive(true);
                    Utility.SetTextWithFont(m_ulCurrentState, "패치여부 확인중..");
                    m_goIsDownLoad.gameObject.SetActive(true);
                    break;
                }
            // Version-info download hides the language picker and the download notice, and turns
            // on the patch effect.
            case eUIState.DownLoadAssetBundleVersionInfo:
                {
                    m_goLanguage.SetActive(false);
                    m_goPatchEffect.SetActive(true);
                    m_goIsDownLoad.gameObject.SetActive(false);
                    m_goPatchProgress.gameObject.SetActive(false);
                    Utility.SetTextWithFont(m_ulCurrentState, "버전 확인중..");
                    break;
                }
            case eUIState.CompareAssetBundleVersion:
                {
                    Utility.SetTextWithFont(m_ulCurrentState, "버전 비교중..");
                    break;
                }
            // Download stage makes the progress bar visible; SetProgressStep and
            // SetProgressPercent then fill it in.
            case eUIState.AssetBundleDownLoading:
                {
                    m_goPatchProgress.gameObject.SetActive(true);              
                    Utility.SetTextWithFont(m_ulCurrentState, "데이터 내려받기 중..");
                    break;
                }
            case eUIState.LoadCaching:
                {
                    Utility.SetTextWithFont(m_ulCurrentState, "캐싱 로드중");
                    break;
                }
            // Patch finished: hides login, guest, language and progress elements and brings up the
            // touch prompt instead.
            case eUIState.PatchComplete:
                {
                    m_goLanguage.SetActive(false);
                    m_goBlack.SetActive(false);
                    m_goGuest.SetActive(false);
                    m_goLogIn.SetActive(false);
                    m_ulCurrentState.gameObject.SetActive(false);
                    m_goPatchProgress.gameObject.SetActive(false);

                    // The touch prompt is activated, its alpha is set to 0, and alpha tweens are
                    // started on it, so it fades in instead of popping up at full opacity.
                    CpTweenCmd.Active(this.gameObject, m_upTouchScreen.gameObject, true, 0.0f);
                    m_upTouchScreen.alpha = 0.0f;
                    CpTweenCmd.Alpha(m_upTouchScreen.gameObject, 0.5f, 1f, 1.7f, UITweener.Method.Linear, UITweener.Style.PingPong, false);
                    CpTweenCmd.Alpha(m_upTouchScreen.gameObject, 0.5f, 1f, 0.0f, UITweener.Method.Linear, UITweener.Style.PingPong, false);

                    // Refreshes the channel labels, which are only updated in this stage.
                    UpdateUI_KW();

                    break;
                }
            // Switches from patch progress to data progress: the data label and gauge appear, and
            // ShowProgress and SetDataProgressPercent write into them.
            case eUIState.LoadData:
                {
                    m_ulCurrentState.gameObject.SetActive(false);
                    m_upTouchScreen.gameObject.SetActive(false);
                    m_goPatchProgress.SetActive(false);
                    
                    m_ulDataState.gameObject.SetActive(true);
                    m_goDataProgress.SetActive(true);

                    break;
                }
            // Shows the backdrop and the guest button; the sign-in button appears only when
            // ControlTbl.strWebview holds exactly the string "true".
            case eUIState.LogIn:
                {
                    m_goLanguage.SetActive(false);
                    m_ulCurrentState.gameObject.SetActive(false);
                    m_goPatchProgress.SetActive(false);
                    m_ulDataState.gameObject.SetActive(false);
                    m_goDataProgress.SetActive(false);

                    m_goBlack.SetActive(true);
                    m_goGuest.SetActive(true);

                    if (ControlTbl.strWebview == "true" )
                        m_goLogIn.SetActive(true);

      
                    break;
                }
            // Hides every stage element, including the channel label, so nothing is left on screen
            // while the account changes.
            case eUIState.AccountChange:
                {
                    m_ulCurrentState.gameObject.SetActive(false);
                    m_goPatchProgress.SetActive(false);
                    m_ulDataState.gameObject.SetActive(false);
                    m_goDataProgress.SetActive(false);

                    m_goBlack.SetActive(false);
                    m_goGuest.SetActive(false);
                    m_goLogIn.SetActive(false);
                    m_goLanguage.SetActive(false);

                    m_goChannel.SetActive(false);

                    break;
                }
            // Shows the language picker, fills its captions in the current language, and rebuilds
            // m_lanList and the slot sprites.
            case eUIState.Language:
                {
                    
                    // The system language is applied only when the picker is not already active; a
                    // rebuild triggered by SelectLanguage finds it active and keeps the player's
                    // choice instead of the device language.
                    if (m_goLanguage.activeSelf == false)
                    {

                        // Maps the device language to the game language; any system language not
                        // listed leaves Main.m_eLanguage unchanged.
                        switch (Application.systemLanguage)
                        {
                            case SystemLanguage.Korean:
                                {
                                    Main.m_eLanguage = eLanguage.KR;
                                    CpDebug.Log("--KR");
                                    break;
                                }
                            case SystemLanguage.Japanese:
                                {
                                    Main.m_eLanguage = eLanguage.JP;
                                    CpDebug.Log("--JP");
                                    break;
                                }
                            case SystemLanguage.ChineseSimplified:
                                {
                                    Main.m_eLanguage = eLanguage.CH;
                                    CpDebug.Log("--CH");
                                    break;
                                }
                            case SystemLanguage.ChineseTraditional:
                                {
                                    Main.m_eLanguage = eLanguage.TW;
                                    CpDebug.Log("--TW");
                                    break;
                                }
                            case SystemLanguage.Thai:
                                {
                                    Main.m_eLanguage = eLanguage.TH;
                                    CpDebug.Log("--TH");
                                    break;
                                }
                            case SystemLanguage.Indonesian:
                                {
                                    Main.m_eLanguage = eLanguage.ID;
                                    CpDebug.Log("--ID");
                                    break;
                                }
                            case SystemLanguage.Vietnamese:
                                {
                                    Main.m_eLanguage = eLanguage.VI;
                                    CpDebug.Log("--VI");
                                    break;
                                }   
                            case SystemLanguage.English:
                                {
                                    Main.m_eLanguage = eLanguage.EN;
                                    CpDebug.Log("--EN");
                                    break;
                                }
                            case SystemLanguage.French:
                                {
                                    Main.m_eLanguage = eLanguage.FR;
                                    CpDebug.Log("--FR");
                                    break;
                                }
                            case SystemLanguage.German:
                                {
                                    Main.m_eLanguage = eLanguage.DE;
                                    CpDebug.Log("--DE");
                                    break;
                                }
                            case SystemLanguage.Italian:
                                {
                                    Main.m_eLanguage = eLanguage.IT;
                                    CpDebug.Log("--IT");
                                    break;
                                }
                            case SystemLanguage.Spanish:
                                {
                                    Main.m_eLanguage = eLanguage.ES;
                                    CpDebug.Log("--ES");
                                    break;
                                }
                            case SystemLanguage.Portuguese:
                                {
                                    Main.m_eLanguage = eLanguage.PT;
                                    CpDebug.Log("--PT");
                                    break;
                                }
                            default:
                                break;
                        }
                    }

                    // Hides every other stage element before opening the picker, so only the
                    // language UI is visible.
                    m_ulCurrentState.gameObject.SetActive(false);
                    m_upTouchScreen.gameObject.SetActive(false);
                    m_goPatchProgress.SetActive(false);
                    m_goPatchEffect.SetActive(false);
                    m_ulDataState.gameObject.SetActive(false);
                    m_goDataProgress.SetActive(false);

                    m_goBlack.SetActive(false);
                    m_goGuest.SetActive(false);
                    m_goLogIn.SetActive(false);
                    m_goChannel.SetActive(false);

                    m_goLanguage.SetActive(true);
                    string str = string.Empty;
                    string strNext = string.Empty;

                    // Chooses the title and Next-button captions for the current language.
                    switch (Main.m_eLanguage)
                    {
                        case eLanguage.KR:
                            str = "언어 선택";
                            strNext = "다음";
                            break;
                        case eLanguage.EN:
                            str = "Language";
                            strNext = "Next";
                            break;
                        case eLanguage.TW:
                            str = "語言";
                            strNext = "Next";
                            break;
                        case eLanguage.CH:
                            str = "语言";
                            strNext = "Next";
                            break;
                        case eLanguage.JP:
                            str = "言語選択";
                            strNext = "Next";
                            break;
                        case eLanguage.TH:
                            str = "ภาษา";
                            strNext = "Next";
                            break;
                        case eLanguage.ID:
                            str = "Bahasa";
                            strNext = "Next";
                            break;
                        case eLanguage.DE:
                            str = "Sprache";
                            strNext = "Weiter";
                            break;
                        case eLanguage.ES:
                            str = "Idioma";
                            strNext = "Siguiente";
                            break;
                        case eLanguage.FR:
                            str = "Langage";
                            strNext = "Suivant";
                            break;
                        case eLanguage.IT:
                            str = "Lingua";
                            strNext = "Avanti";
                            break;
                        case eLanguage.PT:
                            str = "Idioma";
                            strNext = "Avançar";
                            break;
                        case eLanguage.VI:
                            str = "Ngôn ngữ";
                            strNext = "다음";
                            break;
                        // For a language not listed above, str stays empty and the following
                        // SetTextWithFont call writes that empty string over the label.
                        default:
                            m_ulLanguageSelect.text = "Language";
                            strNext = "Next";
                            break;
                    }

                    Utility.SetTextWithFont(m_ulLanguageSelect, str);
                    Utility.SetTextWithFont(m_ulNext, strNext);

                    // Slot 0 always holds the current language, and the sprite of the closed
                    // picker is copied from that slot.
                    m_lanList.Clear();
                    m_lanList.Add(Main.m_eLanguage);
                    m_usLanguageList[0].spriteName = GetLanguageSpriteName(Main.m_eLanguage);
                    m_This.m_usNowLanguage.spriteName = m_usLanguageList[0].spriteName;
                    // Chooses the order of the remaining slots: KR, TW, CH, JP, TH, ID and VI list
                    // the Asian languages first (nStandard 0); the European languages, and any
                    // language not listed here, list European first (nStandard 1).
                    int nStandard = 1;
                    switch(Main.m_eLanguage)
                    {
                        case eLanguage.KR:
                        case eLanguage.TW:
                        case eLanguage.CH:
                        case eLanguage.JP:
                        case eLanguage.TH:
                        case eLanguage.ID:
                        case eLanguage.VI:
                            {
                                nStandard = 0;
                                break;
                            }
                        case eLanguage.EN:
                        case eLanguage.DE:
                        case eLanguage.ES:
                        case eLanguage.FR:
                        case eLanguage.IT:
                        case eLanguage.PT:
                            {
                                nStandard = 1;
                                break;
                            }
                    }

                    string strLan = string.Empty;
                    // Walks 13 positions of the chosen fixed order and skips the current language.
                    // For example, with FR current and nStandard 1, the list becomes FR, EN, DE,
                    // IT, ES, PT, KR, JP, CH, TW, TH, ID, VI, with FR's own turn at i=1 skipped.
                    eLanguage tempLan = eLanguage.EN;
                    for(int i=0; i<13; i++)
                    {
                        if(nStandard == 0)
                        {
                            switch(i)
                            {
                                case 0:
                                    {
                                        tempLan = eLanguage.KR;
                                        break;
                                    }
                                case 1:
                                    {
                                        tempLan = eLanguage.JP;
                                        break;
                                    }
                                case 2:
                                    {
                                        tempLan = eLanguage.CH;
                                        break;
                                    }
                                case 3:
                                    {
                                        tempLan = eLanguage.TW;
                                        break;
                                    }
                                case 4:
                                    {
                                        tempLan = eLanguage.TH;
                                        break;
                                    }
                                case 5:
                                    {
                                        tempLan = eLanguage.ID;
                                        break;
                                    }
                                case 6:
                                    {
                                        tempLan = eLanguage.VI;
                                        break;
                                    }
                                case 7:
                                    {
                                        tempLan = eLanguage.EN;
                                        break;
                                    }
                                case 8:
                                    {
                                        tempLan = eLanguage.FR;
                                        break;
                                    }
                                case 9:
                                    {
                                        tempLan = eLanguage.DE;
                                        break;
                                    }
                                case 10:
                                    {
                                        tempLan = eLanguage.IT;
                                        break;
                                    }
                                case 11:
                                    {
                                        tempLan = eLanguage.ES;
                                        break;
                                    }
                                case 12:
                                    {
                                        tempLan = eLanguage.PT;
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            switch(i)
                            {
                                case 0:
                                    {
                                        tempLan = eLanguage.EN;
                                        break;
                                    }
                                case 1:
                                    {
                                        tempLan = eLanguage.FR;
                                        break;
                                    }
                                case 2:
                                    {
                                        tempLan = eLanguage.DE;
                                        break;
                                    }
                                case 3:
                                    {
                                        tempLan = eLanguage.IT;
                                        break;
                                    }
                                case 4:
                                    {
                                        tempLan = eLanguage.ES;
                                        break;
                                    }
                                case 5:
                                    {
                                        tempLan = eLanguage.PT;
                                        break;
                                    }
                                case 6:
                                    {
                                        tempLan = eLanguage.KR;
                                        break;
                                    }
                                case 7:
                                    {
                                        tempLan = eLanguage.JP;
                                        break;
                                    }
                                case 8:
                                    {
                                        tempLan = eLanguage.CH;
                                        break;
                                    }
                                case 9:
                                    {
                                        tempLan = eLanguage.TW;
                                        break;
                                    }
                                case 10:
                                    {
                                        tempLan = eLanguage.TH;
                                        break;
                                    }
                                case 11:
                                    {
                                        tempLan = eLanguage.ID;
                                        break;
                                    }
                                case 12:
                                    {
                                        tempLan = eLanguage.VI;
                                        break;
                                    }
                            }
                        }

                        // Each added language takes the next sprite slot, indexed by the list's
                        // new size minus one, so slots 1 to 12 follow the list order exactly.
                        if(tempLan != Main.m_eLanguage)
                        {
                            m_lanList.Add(tempLan);
                            m_usLanguageList[m_lanList.Count - 1].spriteName = GetLanguageSpriteName(tempLan);    
                        }
                    }
                    break;

                }
            // Also reached for CNT and any unnamed number: hides every stage element, including
            // the language picker and the channel label.
            default :
                {
                    m_ulCurrentState.gameObject.SetActive(false);
                    m_upTouchScreen.gameObject.SetActive(false);
                    m_goPatchProgress.SetActive(false);
                    m_goPatchEffect.SetActive(false);
                    m_ulDataState.gameObject.SetActive(false);
                    m_goDataProgress.SetActive(false);

                    m_goBlack.SetActive(false);
                    m_goGuest.SetActive(false);
                    m_goLogIn.SetActive(false);

                    m_goLanguage.SetActive(false);
                    m_goChannel.SetActive(false);
                    break;
                }
        }

        // Runs after every state: resets the info text and rebuilds the version label from fixed
        // literals, whatever the state was.
        m_ulInfo.text = "리소스를 다운로드 시작합니다." + "\n" + "다운로드는 처음 설치시 1회만 진행하게 됩니다.";
        m_ulVersion.text = string.Empty;
        m_ulVersion.text = "E";
        m_ulVersion.text += "251" + "_" + "2501";
    }

    /// <summary>
    /// Maps a language to its flag sprite name; several sprite suffixes differ from the enum names
    /// (TW uses CHb, JP uses JA, ID uses IN, DE uses DU, PT uses PO, VI uses VT), and
    /// SelectLanguage repeats the same names, so both places must change together.
    /// </summary>
    public string GetLanguageSpriteName(eLanguage language)
    {
        string result = string.Empty;
        switch(language)
        {
            case eLanguage.KR:
                {
                    result = "Img_language_KR";
                    break;
                }
            case eLanguage.EN:
                {
                    result = "Img_language_EN";
                    break;
                }
            case eLanguage.CH:
                {
                    result = "Img_language_CH";
                    break;
                }
            case eLanguage.TW:
                {
                    result = "Img_language_CHb";
                    break;
                }
            case eLanguage.JP:
                {
                    result = "Img_language_JA";
                    break;
                }
            case eLanguage.TH:
                {
                    result = "Img_language_TH";
                    break;
                }
            case eLanguage.ID:
                {
                    result = "Img_language_IN";
                    break;
                }
            case eLanguage.DE:
                {
                    result = "Img_language_DU";
                    break;
                }
            case eLanguage.ES:
                {
                    result = "Img_language_ES";
                    break;
                }
            case eLanguage.FR:
                {
                    result = "Img_language_FR";
                    break;
                }
            case eLanguage.IT:
                {
                    result = "Img_language_IT";
                    break;
                }
            case eLanguage.PT:
                {
                    result = "Img_language_PO";
                    break;
                }
            case eLanguage.VI:
                {
                    result = "Img_language_VT";
                    break;
                }
            // A language without a case falls back to the EN sprite.
            default:
                {
                    result = "Img_language_EN";
                    break;
                } 
        }

        return result;
    }

    /// <summary>
    /// Writes the channel label from the key returned by Channel.GetServerString and the
    /// change-channel label from a fixed key, both passed through KW.Get.
    /// </summary>
    public void UpdateUI_KW()
    {
        Utility.SetTextWithFont(m_ulChannel, KW.Get(Channel.GetServerString()));
        Utility.SetTextWithFont(m_ulChannelChange, KW.Get("STR_SEVER_00"));
    }

    /// <summary>
    /// Takes a percentage from 0 to 100 and converts it to the 0 to 1 fill range; for example 45
    /// becomes a fill of 0.45. It does nothing if the panel or the gauge is missing.
    /// </summary>
    public static void SetDataProgressPercent(float fPercent)
    {
        if (m_This == null)
        {
            return;
        }

        if (m_This.m_usDataGauge == null) 
        { 
            return;
        }

        // fillAmount works in the 0 to 1 range, hence the scale by 0.01.
        float fFillAmount = fPercent * 0.01f;
        m_This.m_usDataGauge.fillAmount = fFillAmount;
    }

    /// <summary>
    /// Takes a fraction from 0 to 1, not a percentage: 0.42 prints as "42%" and sets the gauge fill
    /// to 0.42. It reads m_This without a null check, so the panel must already exist.
    /// </summary>
    public static void SetProgressPercent(float fPercent)
    {
        if (m_This.m_ulPercent == null) 
        { 
            return;
        }

        // The "f0" format rounds to a whole number before the percent sign is appended.
        float fPercentText = fPercent * 100;
        Utility.SetTextWithFont(m_This.m_ulPercent, fPercentText.ToString("f0") + "%" );
        m_This.m_usGauge.fillAmount = fPercent;
    }

    /// <summary>
    /// Shows the step message with a "(cur / max)" suffix and the bundle name, then sets the
    /// overall gauge from the step ratio; for example step 3 of 4 shows "(3 / 4)" and a 75% fill.
    /// </summary>
    public static void SetProgressStep(string AssetBundleName, int nCurStep, int nMaxStep, string strMsg)
    {
        if (m_This == null)
        {
            return;
        }

        // Both labels are required; if either is missing, their values are logged and nothing is
        // updated.
        if (m_This.m_ulProgress == null || m_This.m_ulCurrentAssetBundleName == null)
        {
            CpDebug.Log(m_This.m_ulProgress + "/////" + m_This.m_ulCurrentAssetBundleName);  
            return;
        }
        
        // The progress label's font is chosen by indexing GC_Font.m_aFont with the language enum
        // value, so that array must be in enum order.
        m_This.m_ulProgress.font = GC_Font.m_aFont[(int)Main.m_eLanguage];
        Utility.SetTextWithFont(m_This.m_ulProgress, strMsg + "(" + string.Format("{0} / {1}", nCurStep.ToString(), nMaxStep.ToString()) + ")");
        Utility.SetTextWithFont(m_This.m_ulCurrentAssetBundleName, AssetBundleName);
        // The float casts keep the division from truncating; integer division would turn 3 / 4
        // into 0.
        SetProgressPercent((float)nCurStep / (float)nMaxStep);
    }

    /// <summary>
    /// Sets the gauge for the bundle being downloaded directly from a 0 to 1 fraction; like
    /// SetProgressPercent, it expects the panel to exist.
    /// </summary>
    public static void SetCurrentAssetBundleProgress(float fPercent)
    {
        if (m_This.m_usCurrentAssetBundleGauge == null) 
        { 
            return;
        }

        m_This.m_usCurrentAssetBundleGauge.fillAmount = fPercent;
    }

    /// <summary>
    /// Toggles the language dropdown: opening hides the button and shows the backdrop and slot
    /// list, and closing reverses both.
    /// </summary>
    public static void ShowLanguage()
    {
        if (m_This == null)
        {
            return;
        }

        if (m_bLanguage == false)
        {
            m_bLanguage = true;
            m_This.m_goButton.SetActive(false);
            m_This.m_goLanguageBG.SetActive(true);
            m_This.m_DragablePanel.gameObject.SetActive(true);
        }
        else
        {
            m_bLanguage = false;
            m_This.m_goButton.SetActive(true);
            m_This.m_goLanguageBG.SetActive(false);
            m_This.m_DragablePanel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// nValue is a slot index into m_lanList, which shares its order with the sprite slots, so it
    /// must be below the list's count.
    /// </summary>
    public static void SelectLanguage(int nValue)
    {
        if (m_This == null)
        {
            return;
        }

        // Each case sets the game language, the matching SDK language code and the flag sprite; ID
        // and VI both send the code "en" to the SDK.
        switch(m_This.m_lanList[nValue])
        {
            case eLanguage.KR:
                {
                    Main.m_eLanguage = eLanguage.KR;
                    Main.FenvirioLanguage = "ko";
                    m_This.m_usNowLanguage.spriteName = "Img_language_KR";
                    break;
                }
            case eLanguage.EN:
                {
                    Main.m_eLanguage = eLanguage.EN;
                    Main.FenvirioLanguage = "en";
                    m_This.m_usNowLanguage.spriteName = "Img_language_EN";
                    break;
                }
            case eLanguage.CH:
                {
                    Main.m_eLanguage = eLanguage.CH;
                    Main.FenvirioLanguage = "zh_CN";
                    m_This.m_usNowLanguage.spriteName = "Img_language_CH";
                    break;
                }
            case eLanguage.TW:
                {
                    Main.m_eLanguage = eLanguage.TW;
                    Main.FenvirioLanguage = "zh";
                    m_This.m_usNowLanguage.spriteName = "Img_language_CHb";
                    break;
                }
            case eLanguage.JP:
                {
                    Main.m_eLanguage = eLanguage.JP;
                    Main.FenvirioLanguage = "ja";
                    m_This.m_usNowLanguage.spriteName = "Img_language_JA";
                    break;
                }
            case eLanguage.TH:
                {
                    Main.m_eLanguage = eLanguage.TH;
                    Main.FenvirioLanguage = "th";
                    m_This.m_usNowLanguage.spriteName = "Img_language_TH";
                    break;
                }
            case eLanguage.ID:
                {
                    Main.m_eLanguage = eLanguage.ID;
                    Main.FenvirioLanguage = "en";
                    m_This.m_usNowLanguage.spriteName = "Img_language_IN";
                    break;
                }
            case eLanguage.DE:
                {
                    Main.m_eLanguage = eLanguage.DE;
                    Main.FenvirioLanguage = "de";
                    m_This.m_usNowLanguage.spriteName = "Img_language_DU";
                    break;
                }
            case eLanguage.ES:
                {
                    Main.m_eLanguage = eLanguage.ES;
                    Main.FenvirioLanguage = "es";
                    m_This.m_usNowLanguage.spriteName = "Img_language_ES";
                    break;
                }
            case eLanguage.FR:
                {
                    Main.m_eLanguage = eLanguage.FR;
                    Main.FenvirioLanguage = "fr";
                    m_This.m_usNowLanguage.spriteName = "Img_language_FR";
                    break;
                }
            case eLanguage.IT:
                {
                    Main.m_eLanguage = eLanguage.IT;
                    Main.FenvirioLanguage = "it";
                    m_This.m_usNowLanguage.spriteName = "Img_language_IT";
                    break;
                }
            case eLanguage.PT:
                {
                    Main.m_eLanguage = eLanguage.PT;
                    Main.FenvirioLanguage = "pt";
                    m_This.m_usNowLanguage.spriteName = "Img_language_PO";
                    break;
                }
            case eLanguage.VI:
                {

                    Main.m_eLanguage = eLanguage.VI;
                    Main.FenvirioLanguage = "en";
                    m_This.m_usNowLanguage.spriteName = "Img_language_VT";
                    break;
                }
            default:
                break;
        }

        // Saves the chosen language under both PlayerPrefs keys, then passes the SDK code to the
        // SDK's setLanguage call; an index whose language has no case above still saves and sends
        // the previous values.
        PlayerPrefs.SetInt("Install", (int)Main.m_eLanguage);
        PlayerPrefs.SetInt("OPT_LANGUAGE", (int)Main.m_eLanguage);
        Fenvirio.FenvirioSDK.Core.setLanguage(Main.FenvirioLanguage);

        // Closes the dropdown the same way ShowLanguage does and hides the channel label, leaving
        // the flag of the chosen language visible.
        m_bLanguage = false;
        m_This.m_goButton.SetActive(true);
        m_This.m_usNowLanguage.gameObject.SetActive(true);
        m_This.m_goLanguageBG.SetActive(false);
        m_This.m_DragablePanel.gameObject.SetActive(false);
        m_This.m_goChannel.SetActive( false );
        // Rebuilding the Language state puts the chosen language in slot 0 and reorders the
        // remaining slots; because the picker is still active, the device language does not
        // override the choice.
        m_This.UpdateUI((int)eUIState.Language);
    }
}
