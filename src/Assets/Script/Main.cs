/*
 * Runs app startup and keeps per-frame game flow going from one persistent object. Awake registers
 * the singleton and keeps it across scenes. Start picks the game and SDK languages, registers
 * store products and permissions, opens the network and options, then plays the intro screens. The
 * intro goes notice (first run only), then logo screen, then CI_Close starts patching. InitGame
 * loads the tables, opens the login connection and starts the long-running update coroutines on
 * this object. Update drives the network, battle, stage and input every frame, while the
 * application callbacks handle quit, focus, pause and restart.
 */
using UnityEngine;
using System.Collections;
//using ProWorks_System;
using LitJson;
using NETWORK;
using NETWORK.Protocol;
//using Epic.IO.Compression.Tar;
//using COMMON_CONSTANT;
using Fenvirio;
using FenvirioSDKEmbedded;

/// <summary>
/// Stored by int in PlayerPrefs under OPT_LANGUAGE and cast back in Start, so reordering or
/// inserting members changes which language a saved value maps to.
/// </summary>
public enum eLanguage
{
	KR,		// 한국어
	EN,		// 영어
	TW,		// 중국어 번체(홍콩)
	CH,		// 중국어 간체
	JP,		// 일본어
	TH,		// 태국어
	ID,		// 인도네시아어
	DE,		// 독일어
	ES,		// 스페인어
	FR,		// 프랑스어
	IT,		// 이탈리아어
	PT,		// 포르투갈어
	VI,		// 베트남어
	/// <summary>
	/// Count sentinel: it is not a real language, and m_eStartLanguage starts at this value until
	/// Start detects the system language.
	/// </summary>
	CNT
}

public class Main : MonoBehaviour
{
    /// <summary>
    /// Backing field for Instance; Awake sets it and OnDestroy clears it. The static coroutine
    /// helpers reach instance state and StartCoroutine through it.
    /// </summary>
    private static Main m_This;

    // CI 화면
    private GameObject m_goCI;

    // 출시 공지
    private GameObject m_goNoticeCI;

    // 언어
    static public eLanguage m_eLanguage		= eLanguage.KR;
	/// <summary>
	/// Keeps the language detected from the system. A saved OPT_LANGUAGE choice later overrides
	/// only m_eLanguage, not this field.
	/// </summary>
	static public eLanguage m_eStartLanguage =	eLanguage.CNT;
	/// <summary>
	/// Locale code passed to the SDK. It can differ from m_eLanguage: Indonesian and Vietnamese map
	/// to "en", while Russian and Turkish keep "ru"/"tr" though the game language is EN.
	/// </summary>
	static public string FenvirioLanguage = string.Empty;

	// OsType (AOS, iOS, WM, Windows)
	static public byte m_byOsType = (byte)Application.platform;

	// Market Type (apple, google, sam, oz, hive)
	static public byte m_byMarket = 0;

	// AOS OS Version
	static public string OsVersion = string.Empty;

	// 게임 종료 상태
	static public bool m_bGameOut = false;

	// 소프트키 적용 여부
	static public bool m_bSoftKey = false;

	static public Main Instance
	{
		get { return m_This; }
	}
	
	/// <summary>
	/// A second Main only logs a message and then replaces the first as the singleton.
	/// DontDestroyOnLoad keeps this object and its coroutines alive across scene changes.
	/// </summary>
	public void Awake()
	{
		if( (bool)m_This ) CpDebug.Log( "오류: Main가 두개 생성되었습니다." );
		m_This = this;

		GCMManager.GetInstance().RequestAndroidVersion();

		m_byOsType				= (byte)Application.platform;
		DontDestroyOnLoad(this);
	}

	public void Start()
	{
		// 파티트랙
		Partytrack.start(0, "YOUR_PARTYTRACK_APP_KEY");

		// The screen stays awake for the whole session.
		Screen.sleepTimeout		= SleepTimeout.NeverSleep;

		// A saved frame-rate option wins; with no saved key the target is 60 fps.
		if( PlayerPrefs.HasKey( "OPT_FRAME" ) )
			Application.targetFrameRate = Option.GetFrameRate();
		else
			Application.targetFrameRate = 60;

		// The SDK core is initialised before the listener, language, pay and permission calls
		// below are made.
		FenvirioSDK.Core.initCore();
		FenvirioSDKListener listener = new FenvirioSDKListener();
		FenvirioSDK.setListener(listener);

		// 언어 지정
		switch( Application.systemLanguage )
		{
			case SystemLanguage.Korean:
				// Each case sets both the current and start language, so they match until a saved
				// option is applied.
				m_eStartLanguage = m_eLanguage	= eLanguage.KR;
				FenvirioLanguage = "ko";
				break;
			case SystemLanguage.English:
				m_eStartLanguage = m_eLanguage	= eLanguage.EN;
				FenvirioLanguage = "en";
				break;
			case SystemLanguage.Chinese:
				m_eStartLanguage = m_eLanguage	= eLanguage.CH;
				FenvirioLanguage = "zh_CN";
				break;
			case SystemLanguage.Japanese:
				m_eStartLanguage = m_eLanguage	= eLanguage.JP;
				FenvirioLanguage = "ja";
				break;
			case SystemLanguage.Thai:
				m_eStartLanguage = m_eLanguage = eLanguage.TH;
				FenvirioLanguage = "th";
				break;
			case SystemLanguage.Indonesian:
				m_eStartLanguage = m_eLanguage = eLanguage.ID;
				FenvirioLanguage = "en";
				break;
			case SystemLanguage.German:
				m_eStartLanguage = m_eLanguage = eLanguage.DE;
				FenvirioLanguage = "de";
				break;
			case SystemLanguage.Spanish:
				m_eStartLanguage = m_eLanguage = eLanguage.ES;
				FenvirioLanguage = "es";
				break;
			case SystemLanguage.French:
				m_eStartLanguage = m_eLanguage = eLanguage.FR;
				FenvirioLanguage = "fr";
				break;
			case SystemLanguage.Italian:
				m_eStartLanguage = m_eLanguage = eLanguage.IT;
				FenvirioLanguage = "it";
				break;
			case SystemLanguage.Portuguese:
				m_eStartLanguage = m_eLanguage = eLanguage.PT;
				FenvirioLanguage = "pt";
				break;
			case SystemLanguage.Vietnamese:
				m_eStartLanguage = m_eLanguage = eLanguage.VI;
				FenvirioLanguage = "en";		// 베트남어 추가 X, 영어로
				break;
			case SystemLanguage.Russian:
				// Russian and Turkish have no eLanguage member, so the game text falls back to EN.
				m_eStartLanguage = m_eLanguage = eLanguage.EN;
				FenvirioLanguage = "ru";
				break;
			case SystemLanguage.Turkish:
				m_eStartLanguage = m_eLanguage = eLanguage.EN;
				FenvirioLanguage = "tr";
				break;
			default:
				m_eStartLanguage = m_eLanguage	= eLanguage.EN;
				FenvirioLanguage = "en";
				break;
		}

		// 언어(영어/한국어) - 체크
		 if( PlayerPrefs.HasKey( "OPT_LANGUAGE" ) )
            m_eLanguage = (eLanguage)PlayerPrefs.GetInt( "OPT_LANGUAGE" );

		CpDebug.Log("Main - initPay");
		FenvirioSDK.Pay.initPay();

		string[] ids1 = {"com.lorvatia.gca.0", "com.lorvatia.gca.2", "com.lorvatia.gca.3", "com.lorvatia.gca.4", 
							"com.lorvatia.gca.5", "com.lorvatia.gca.6", "com.lorvatia.gca.7", "com.lorvatia.gca.8", 
							"com.lorvatia.gca.9", "com.lorvatia.gca.10", "com.lorvatia.gca.11", "com.lorvatia.gca.12", 
							"com.lorvatia.gca.13", "com.lorvatia.gca.14", "com.lorvatia.gca.15", "com.lorvatia.gca.16", 
							"com.lorvatia.gca.17", "com.lorvatia.gca.18", "com.lorvatia.gca.19", "com.lorvatia.gca.20" };
		// Product info is requested in two batches of 20 and 14 identifiers.
		FenvirioSDKAndroidBinding.getInstance().requestProductInfos(ids1);

		string[] ids2 = { "com.lorvatia.gca.21", "com.lorvatia.gca.22", "com.lorvatia.gca.41", "com.lorvatia.gca.27", "com.lorvatia.gca.29", 
							"com.lorvatia.gca.30", "com.lorvatia.gca.31", "com.lorvatia.gca.32", "com.lorvatia.gca.35", "com.lorvatia.gca.36",
							 "com.lorvatia.gca.40", "com.lorvatia.gca.37", "com.lorvatia.gca.38", "com.lorvatia.gca.39" };
		FenvirioSDKAndroidBinding.getInstance().requestProductInfos(ids2);

		FenvirioSDK.Core.setLanguage(FenvirioLanguage);

		string[] permission = { "android.permission.GET_ACCOUNTS", "android.permission.READ_EXTERNAL_STORAGE", "android.permission.READ_PHONE_STATE", "android.permission.RECEIVE_SMS", "android.permission.WRITE_EXTERNAL_STORAGE" };
		// 100 is the request code passed with the permission list.
		FenvirioSDK.Core.requestPermissions(100, permission, string.Empty, FenvirioLanguage);

		Net.Init();
		Option.Init();

		// The intro sequence is the last step of Start, so it runs after the SDK, network and
		// options are set up.
		StartCoroutine(StartGame());
	}

	/// <summary>
	/// Static but depends on Instance for StartCoroutine, so Main must already exist. Core tables
	/// load first, then system Init calls, then the 36-step data load, then login.
	/// </summary>
	static public IEnumerator InitGame()
	{
		ControlTbl.Load( "ControlData" );
		AreaTbl.Load();
		StageTbl.Load();
		QuestTbl.Load();
		StoreTbl.Load();
		KW.Load();
		Q_KW.Load();
		T_KW.Load();
		
		User.Init();
		Stage.Init();
		
		UnitProfile.Init();
		UserProfile.Init();
		Party.Init();
		Chatting.Init();
		
		CardEquip.Init();
		ItemMake.Init();
		Friend.Init();
		
		Gift.Init();
		Note.Init();
		
		Store.Init();

		KingdomWar.Init();

		RewardSys.Init();
		InvenSort.Init();

		TooltipItem.Init();
		TooltipUnit.Init();

		CpUI_Reward_ExtractUnit.Init();
		CpUI_Reward_QuickBattle.Init();
		CUnit.Initialize();
		CSoulScroll.Initialize();

		HeadInfo.Init();

		Statistics.Init();
		Book.Init();

		// Chooses a default channel only once, when nothing is saved. Listed Asian languages
		// always get 0. Others get 2 only when at least 3 channels exist: with nChannelCnt 2 the
		// result is 0, with 3 it is 2.
		if(!PlayerPrefs.HasKey("SERVER_CHANNEL")){
			switch( Application.systemLanguage )
			{
			case SystemLanguage.Thai:
			case SystemLanguage.Vietnamese:
			case SystemLanguage.ChineseSimplified:
			case SystemLanguage.ChineseTraditional:
			case SystemLanguage.Indonesian:
			case SystemLanguage.Japanese:
			case SystemLanguage.Korean:
			case SystemLanguage.Chinese:
				PlayerPrefs.SetInt("SERVER_CHANNEL", 0);
				break;
			default:
				if( 3 > ControlTbl.nChannelCnt)
				{
					PlayerPrefs.SetInt("SERVER_CHANNEL", 0);
				}
				else
				{
					PlayerPrefs.SetInt("SERVER_CHANNEL", 2);
				}
				break;
			}
		}

		Channel.m_nRecentChannel = 2;
		
		// The UI preload runs alongside and is not awaited; only the table load below is waited
		// on.
		Instance.StartCoroutine(UIMgr.StartPreAsynLoad());
		yield return Instance.StartCoroutine(LoadDataTbl());
		
		// A failed control-table load shows a message box, but execution continues to the connect
		// attempt.
		if( !ControlTbl.IsLoaded )
		{
			MsgBox.Open( eMsgBoxType.OneButton, "DataLoadFail", "DataLoadFail", eCmd.Destroy, eCmd.CloseMsgBox );
		}

		User.strLogInIp = ControlTbl.IP;
		
		// The same IP is passed for both address arguments. A false return drops the login line
		// right away.
		bool bConnect = Net.Connect( LINE.LOGIN, User.strLogInIp, User.strLogInIp, 10000, new NETWORK.Network.ConnectCallback( Net.ConnectCallback ) );
		CpDebug.Log( User.strLogInIp );
		if( !bConnect )
		{
			CpDebug.Log( "Connect Fail" );
			Net.Disconnect( LINE.LOGIN );
		}
		
		// Started after the connect attempt. Each of these coroutines does its own waiting before
		// it begins work.
		StartCoroutineUpdate();

		FenvirioSDK.InGameSP.showAgreement(); // 약관 동의

		FenvirioSDK.Auth.initAuth();

		yield return null;
	}

	static public void StartCoroutineUpdate()
	{
		Instance.StartCoroutine(CoUpdate_ServerTime());
		Instance.StartCoroutine(CoUpdate_SpeedHack());
		Instance.StartCoroutine(RealTimeRaid.CoUpdate());
		Instance.StartCoroutine(Chatting.CoUpdate());
		Instance.StartCoroutine(GoldTree.CoUpdate());
	}

	/// <summary>
	/// Polls every frame until user info has arrived, then requests server time once every 60
	/// seconds for as long as this object lives.
	/// </summary>
	static public IEnumerator CoUpdate_ServerTime()
	{
		while(true)
		{
			if( User.m_NetState == eNetState.UserInfoRecvComplete )
				break;

			yield return null;
		}

		while(true)
		{
			var send = new SERVER_TIME_REQ_C_TO_S( true );
			NETWORK.Net.Send( LINE.GAME, MSGT.USER, (int)USER_MSG.SERVER_TIME_REQ, send );

			yield return new WaitForSeconds(60f);
		}
	}

	/// <summary>
	/// Same wait for user info. Then, every 60 seconds, sends the client's seconds since startup to
	/// the game line. The same message goes to the battle line only when that socket exists and is
	/// connected.
	/// </summary>
	static public IEnumerator CoUpdate_SpeedHack()
	{
		while(true)
		{
			if( User.m_NetState == eNetState.UserInfoRecvComplete )
				break;

			yield return null;
		}

		while(true)
		{
			yield return new WaitForSeconds(60f);
			
			if( NETWORK.Net.m_Net[(int)LINE.GAME].hSocket.Connected )
			{
				{
					var send = new SPEEDHACK_CHECK_REQ_C_TO_S( true );
					// Time.realtimeSinceStartup is truncated to whole seconds, so 125.9 is sent as
					// 125.
					send.nClientTime = (long)Time.realtimeSinceStartup;
					send.szMsg = null;
					NETWORK.Net.Send( LINE.GAME, MSGT.USER, (int)USER_MSG.SPEEDHACK_CHECK_REQ, send );
					if( NETWORK.Net.m_Net[(int)LINE.BATTLE].hSocket != null &&
						NETWORK.Net.m_Net[(int)LINE.BATTLE].hSocket.Connected )
					NETWORK.Net.Send( LINE.BATTLE, MSGT.USER, (int)USER_MSG.SPEEDHACK_CHECK_REQ, send );
				}
			}

			// The extra frame makes each cycle 60 seconds plus one frame.
			yield return null;
		}
	}

	public void Update()
	{	
		// The order is fixed each frame: network, battle, stage, units, tutorial, package, then
		// input and floating, so input is read after the frame's simulation updates.
		Net.Update();		
		ClientBattleSys.Update();
		Stage.Update();
		
		UnitMgr.Update();

		Tutorial.TutorialStoryUpdate();
        Package.Update();
        Update_Input();
		Floating.Update();
    }

	/// <summary>
	/// Windows builds get function-key shortcuts and Android handles the back key. All paths end in
	/// Update_Input_Mouse once per frame, except the Android branches that return early.
	/// </summary>
	public void Update_Input ()
	{
		if( Application.platform == RuntimePlatform.WindowsEditor ||
			Application.platform == RuntimePlatform.WindowsPlayer )
		{
            // With no key pressed the mouse is handled here and the method returns, so
            // Update_Input_Mouse is not called a second time at the bottom.
            if( !Input.anyKeyDown ) { Update_Input_Mouse(); return; }


			if( Input.GetKeyDown( KeyCode.F1 ) )
			{
				Cheat.Toggle();
			}
			else if( Input.GetKeyDown( KeyCode.F2 ) )
			{
				Statistics.MakeStatistics( 0 );
				Statistics.Show( true, 0 );
				TooltipItem.SendUnequipItem(null);
			}
			else
			{
				if( Input.GetKeyDown( KeyCode.F3 ) )
					
				{}
				else if( Input.GetKeyDown( KeyCode.F5 ) )
				{
					UIMgr.ToggleAll();
				}
				else if( Input.GetKeyDown( KeyCode.F6 ) )
				{
					// F6 removes lightmaps and sets a flat grey ambient light; F7 restores the
					// scene values saved on Stage.
					LightmapSettings.lightmaps = null;
					RenderSettings.ambientLight = new Color( 0.35f, 0.35f, 0.35f );
				}
				else if( Input.GetKeyDown( KeyCode.F7 ) )
				{
					LightmapSettings.lightmaps = Stage.m_aSceneLightmapData;
					RenderSettings.ambientLight = Stage.m_SceneAmbientLight;
				}
				else if( Input.GetKeyDown( KeyCode.F8 ) )
				{
					// Builds a notice locally with an increasing counter as its text and passes it
					// to the chat receive handler, so no server is involved.
					NOTICE_MSG_S_TO_C send = new NOTICE_MSG_S_TO_C( true );
					send.szSendId	= "test";
					++Chatting.nTestValue;
					send.szMsg		= Chatting.nTestValue.ToString();

					Chatting.RecvNoticeMsg( ref send );
				}
                else if( Input.GetKeyDown( KeyCode.F12 ) )
                {
                    Chatting.ConnectGuildChannel();
                }
            }
		}

		if( Application.platform == RuntimePlatform.Android )
		{
			if( Input.GetKeyDown( KeyCode.Escape ) )
			{
				// Back key order: quit if the game-out flag is set; during the tutorial only the
				// SDK banner and exit popup; otherwise the in-game return command.
				if( m_bGameOut ) 
				{
					Application.Quit();
					return;
				}
				else if( CpUI_QuestMent.m_bTutorial == true )
				{
					// 보너스 배너 먼저 닫기
					if(FenvirioSDK.InGameSP.closeFullBanner() == true)
						FenvirioSDK.InGameSP.showExitPopup();
					return;
				}
				else
				{
				CpCmd.Cmd_Return();
				}
			}
			else if(Input.GetKeyDown(KeyCode.Menu))
			{
			}
		}

		// 입력 센서 고유 함수 둥
		Update_Input_Mouse();
	}

	public void Update_Input_Mouse ()
	{

		// 입력 정리는
		// 카메라 시점 조정 -> 입력 센서 -> 유닛 조작

		// 스테이지 담당 입력 이벤트
		if( Stage.ProcInput() ) return;

	}
	
	public IEnumerator StartGame()
	{
		// The enumerator is kept in the static field so Notice_Close can stop this exact sequence
		// and replace it.
		m_CI_Coroutine = CI_Open();
		yield return StartCoroutine(m_CI_Coroutine);

		yield return null;
	}

    /// <summary>
    /// Setting FIRST_CHECK first means later CI_Open runs skip the notice. The prefab goes under
    /// the UI camera, and a language-specific texture is faded over about 9.2 seconds.
    /// </summary>
    static public IEnumerator Notice_Open()
    {
        PlayerPrefs.SetInt("FIRST_CHECK", 0);
        GameObject Notice_CI = Resources.Load("Prefabs/LogIn/Notice") as GameObject;

        if (Notice_CI == null)
        {
            CpDebug.Log("리소스 없음 Prefabs/LogIn/Notice");
            yield break;
        }

        GameObject Notice_root = Instantiate(Notice_CI) as GameObject;

        if (Notice_root == null)
        {
            CpDebug.Log("Create False");
            yield break;
        }

        Notice_root.transform.parent = UIMgr.UICamera.transform;
        Notice_root.transform.localPosition = new Vector3(0f, 0f, -10f);
        Notice_root.transform.localScale = Vector3.one;
		Main.m_This.m_goNoticeCI = Notice_root;

        if (CpUI_Connecting.IsShow() == true)
		{
			Connecting.Show( false );
		}

        UIPanel Notice_up = Notice_root.GetComponentInChildren<UIPanel>();
        
        UITexture Notice_utDav = null;
        string NoticeString = string.Empty;

        // Suffixes select a child texture by name. Only Korean, Japanese, Thai and Indonesian have
        // their own; every other language uses "_en".
        SystemLanguage language = Application.systemLanguage;

        switch (language)
        {
            case SystemLanguage.Korean:
                NoticeString = "_kr";
                break;
            case SystemLanguage.Japanese:
                NoticeString = "_jp";
                break;
            case SystemLanguage.Thai:
                NoticeString = "_th";
                break;
            case SystemLanguage.Indonesian:
                NoticeString = "_in";
                break;
            case SystemLanguage.English:
            case SystemLanguage.Russian:
            case SystemLanguage.Vietnamese:
            case SystemLanguage.Italian:
            case SystemLanguage.Spanish:
            case SystemLanguage.German:
            case SystemLanguage.French:
                NoticeString = "_en";
                break;
            default:
                NoticeString = "_en";
                break;
        }

        Notice_utDav = Notice_up.transform.FindChild("tex_notice" + NoticeString).GetComponent<UITexture>();

        CpTweenCmd.Active(Notice_up.gameObject, Notice_utDav.gameObject, true);
        CpTweenCmd.Active(Notice_up.gameObject, Notice_utDav.gameObject, false, 7.7f, false);

        CpTweenCmd.Alpha(Notice_up.gameObject, 1.5f, 1f, 0.2f, UITweener.Method.EaseIn, UITweener.Style.Once, false);
        CpTweenCmd.Alpha(Notice_up.gameObject, 1.5f, 0.0f, 6f, UITweener.Method.EaseIn, UITweener.Style.Once, false);
        CpTweenCmd.Alpha(Notice_up.gameObject, 1.5f, 1f, 7.7f, UITweener.Method.EaseIn, UITweener.Style.Once, false);
        
        // Destruction is scheduled at 9.2 seconds, the same length as the wait before
        // Notice_Close.
        CpTweenCmd.Destroy(Notice_root, 9.2f, false);
        yield return new WaitForSeconds(9.2f);
        // Notice_Close stops the CI_Open enumerator that is waiting on this coroutine and starts a
        // new CI_Open. Because FIRST_CHECK now exists, that new run goes straight to the logo
        // screen.
        Main.Notice_Close(); //또는 다음 코루틴으로 넘어감
    }

	public IEnumerator CI_Open()
	{
		// Only a device with no FIRST_CHECK key sees the release notice first.
		if(!PlayerPrefs.HasKey("FIRST_CHECK"))
        {
            yield return StartCoroutine(Notice_Open());
        }

        GameObject CI = Resources.Load("Prefabs/LogIn/CoporateIdentity") as GameObject;

        if (CI == null)
        {
            CpDebug.Log("리소스 없음 Prefabs/LogIn/CoporateIdentity");
            yield break;
        }

        GameObject root = Instantiate(CI) as GameObject;

        if (root == null)
        {
            CpDebug.Log("Create False");
            yield break;
        }

        root.transform.parent = UIMgr.UICamera.transform;
        root.transform.localPosition = new Vector3(0f, 0f, -10f);
        root.transform.localScale = Vector3.one;
        m_goCI = root;

        if (CpUI_Connecting.IsShow() == true)
        {
            Connecting.Show(false);
        }

        UIPanel up = root.GetComponentInChildren<UIPanel>();
        UITexture  utDav = up.transform.FindChild("tex_velrono").GetComponent<UITexture>();
        UITexture utFenvirio = null;

		// 해상도 비율 계산
		float fResRate = (float)Screen.width / (float)Screen.height;

		// 로고 리소스 로드
		if (fResRate >= 1.11f)
			utFenvirio = up.transform.FindChild("tex_ad800480").GetComponent<UITexture>();
		else
			utFenvirio = up.transform.FindChild("tex_ad7201280").GetComponent<UITexture>();

		// When the chosen texture lookup yields null, the generic logo texture is used instead.
		if (utFenvirio == null)
			utFenvirio = up.transform.FindChild("tex_fenvirio").GetComponent<UITexture>(); // 예외 발생시 기존꺼 나오게

		// A full-screen splash movie plays only for the Google Play market id, and any input
		// cancels it.
		if(FenvirioSDKAndroidManager.instance.MarketId == FenvirioCommon.GameMarketId.GOOGLE_PLAY)
		{
			Handheld.PlayFullScreenMovie( "splash.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.Fill);
		}

        up.alpha = 0;

        // The first logo is hidden and the second shown at 3.2, and the alpha calls at 0.2, 1.7,
        // 3.2 and 4.7 line up with that swap, so each logo fades in then out.
        CpTweenCmd.Active(up.gameObject, utFenvirio.gameObject, true);
        CpTweenCmd.Active(up.gameObject, utFenvirio.gameObject, false, 3.2f, false);
        
        CpTweenCmd.Active(up.gameObject, utDav.gameObject, true, 3.2f);
        
        CpTweenCmd.Alpha(up.gameObject, 1.5f, 1f, 0.2f, UITweener.Method.EaseIn, UITweener.Style.Once, false);
        CpTweenCmd.Alpha(up.gameObject, 1.5f, 0.0f, 1.7f, UITweener.Method.EaseIn, UITweener.Style.Once, false);
        CpTweenCmd.Alpha(up.gameObject, 1.5f, 1f, 3.2f, UITweener.Method.EaseIn, UITweener.Style.Once, false);
        CpTweenCmd.Alpha(up.gameObject, 1.5f, 0.0f, 4.7f, UITweener.Method.EaseIn, UITweener.Style.Once, false);
        
        // 6.4 seconds covers the last fade before the screen is closed.
        yield return new WaitForSeconds(6.4f);
        CI_Close(); //또는 다음 코루틴으로 넘어감
	}

	/// <summary>
	/// Patching starts only when a logo screen object still exists, and the reference is cleared,
	/// so repeated calls start PatchManager at most once per logo screen.
	/// </summary>
	static public void CI_Close()
	{
		if(m_This.m_goCI != null)
		{
			CpTweenCmd.Alpha(m_This.m_goCI.gameObject, 0.1f, 0f, 0f, UITweener.Method.EaseIn, UITweener.Style.Once, false);
			CpTweenCmd.Destroy(m_This.m_goCI.gameObject, 0.1f, false);
			m_This.m_goCI = null;
			PatchManager.Begin();
		}

		// Resizes the UI after the screen closes once SoftKeyApply has set the flag.
		if(m_bSoftKey)
			UIMgr.UISize();
	}

	static public void Notice_Close()
	{
		// Does nothing when no notice object is recorded, apart from the soft-key resize.
		if (m_This.m_goNoticeCI != null)
		{
			Instance.StopCoroutine(m_CI_Coroutine);
			CpTweenCmd.Alpha(m_This.m_goNoticeCI, 0.1f, 0f, 0f, UITweener.Method.EaseIn, UITweener.Style.Once, false);
			CpTweenCmd.Destroy(m_This.m_goNoticeCI, 0.0f, false);
			m_This.m_goNoticeCI = null;
			m_CI_Coroutine = m_This.CI_Open();
			m_This.StartCoroutine(m_CI_Coroutine);
		}

		if (m_bSoftKey)
			UIMgr.UISize();
	}

	/// <summary>
	/// Loads one table per step index 0 to 35; any other value loads nothing.
	/// </summary>
	static public void LoadDataTbl( int nStep )
	{
		switch( nStep )
		{
		case  0: UnitTbl.LoadAll();					break;
		case  1: S_KW.Load();						break;
		case  2: SlangTbl.Load();					break;
		case  3: UserExpTbl.Load();					break;
		case  4: UnitExpTbl.Load();					break;
		case  5: ItemTbl.LoadAll();					break;
		case  6: ItemOptionTbl.Load();				break;
		case  7: SkillTbl.LoadAll();				break;
		case  8: EquipUpgradeRateTbl.Load();		break;
		case  9: EvolutionDataTbl.Load();			break;
		case 10: ItemMakeDataTbl.Load();			break;
		case 11: RandBoxTbl.Load();					break;
		case 12: GachaTbl.Load();					break;
		case 13: EquipUpgradeTbl.Load();			break;
		case 14: AttendanceTbl.Load();              break;
		case 15: TutorialTbl.Load();				break;
		case 16: StoryTbl.Load();					break;
		case 17: BArenaTbl.Load();					break;
		case 18: BArenaGiftTbl.Load();				break;
		case 19: WantedTbl.Load();					break;
		case 20: RaidRewTbl.Load();					break;
		case 21: EndRewTbl.Load();					break;
		case 22: EndlessDungeonTbl.Load();			break;
		case 23: DefeatGuideTbl.Load();				break;
		case 24: PackageTbl.Load();					break;
		case 25: SetItemTbl.Load();					break;
		case 26: GuildExpTbl.Load();				break;
		case 27: GWarRewTbl.Load();					break;
		case 28: ChainTbl.Load();					break;
		case 29: DefenseDungeonTbl.Load();			break;
		case 30: UnitMedalExpTbl.Load();			break;
		case 31: MobRegenTbl.Load();				break;
		case 32: RefreshStoreTbl.Load(); 			break;
		case 33: VipTbl.Load();						break;
		case 34: RealRaidRewTbl.Load();				break;
		case 35: MileageTbl.Load();					break;
		}
	}

	/// <summary>
	/// The loop bound of 36 must match the number of cases above. Loading one table per frame lets
	/// the progress display, which shows i + 1 of 36, redraw between steps.
	/// </summary>
	static public IEnumerator LoadDataTbl()
	{
		for( int i = 0; i < 36; ++i )
		{
			CpUI_Patch.SetProgressStep( string.Empty,
										 i + 1,
										 36,
										 "DataLoading" );

			LoadDataTbl( i );
			yield return null;
		}
	}
	
	/// <summary>
	/// Closes open popups and drops the game, chat and battle lines but not login. It resets user
	/// state, reconnects login when the control table is loaded, returns to the lobby patch UI, and
	/// restarts auth after a delay.
	/// </summary>
	public void ReStart( )
	{
		Statistics.Show( false, 0 );

		CpUI_QuestMent.Close();
		MsgBox.Close(false);

		// 접속 종료

		// 게임
		NETWORK.Net.Disconnect( LINE.GAME );
		
		// 채팅
		NETWORK.Net.Disconnect( LINE.CHAT );

		// 전투
		NETWORK.Net.Disconnect( LINE.BATTLE );

		User.Init();
		Party.m_bNetworkFlag = false;
		Publisher.m_bConvertAccount = false;

		if( ControlTbl.IsLoaded )
		{
			NETWORK.Net.Connect( LINE.LOGIN, ControlTbl.IP, ControlTbl.IP, 10000, new NETWORK.Network.ConnectCallback( Net.ConnectCallback ) );
		}

		SceneMgr.ChangeScene( eScene.Lobby, eUI.Patch, true );

		StartCoroutine(Auth());
	}

	/// <summary>
	/// Waits 3 seconds after the scene change before starting SDK auth again.
	/// </summary>
	public IEnumerator Auth(){
		yield return new WaitForSeconds(3);
		FenvirioSDK.Auth.initAuth();
	}

	public void OnApplicationQuit()
	{
        // When the gold tree still has time left, a local push is scheduled with the remaining
        // value truncated to int; FULL_TIME 3600 and m_tTakeFlow 1000 gives 2600.
        if ((GoldTree.FULL_TIME - GoldTree.m_tTakeFlow) > 0)
		{
			GCMManager.GetInstance().LocalPush("GrandChaseM",KW.Get("STR_MSG_CONNECTINGREWARD03"),((int)(GoldTree.FULL_TIME - GoldTree.m_tTakeFlow)),0);
		}
		// Raid and network resources are released after the push is scheduled.
		RealTimeRaid.Release();
		NETWORK.Net.Release();
	}

    /// <summary>
    /// Sets m_bSoftKey so the intro close methods also resize the UI, and creates systemUI, which
    /// the focus and pause handlers require.
    /// </summary>
    public void SoftKeyApply()
    {
        m_bSoftKey = true;

        systemUI = new DisableSystemUI();
        systemUI.DisableNavUI();
        systemUI.Run();

        UIMgr.UISize();
    }

    /// <summary>
    /// Before SoftKeyApply this returns at once. Afterwards the system UI is run again and the UI
    /// is resized after a short delay.
    /// </summary>
    public void OnApplicationFocus(bool focusStatus)
    {
        if(systemUI == null)
            return;

        systemUI.Run();
		StartCoroutine("UISize");
    }

    public void OnApplicationPause(bool pauseStatus)
    {
        if(systemUI == null)
            return;
        
        systemUI.Run();
		StartCoroutine("UISize");
    }

	/// <summary>
	/// Started by its name from the focus and pause handlers. The 0.2-second wait comes before the
	/// resize.
	/// </summary>
	IEnumerator UISize()
	{
		yield return new WaitForSeconds(0.2f);

		UIMgr.UISize();
	}

	DisableSystemUI systemUI;
	/// <summary>
	/// Holds the running CI_Open enumerator that StartGame and Notice_Close share.
	/// </summary>
	static public IEnumerator m_CI_Coroutine;

	/// <summary>
	/// Clears the singleton so Instance returns null after this object is destroyed.
	/// </summary>
	public void OnDestroy()
	{
		CpDebug.Log( "destroy" );

		Destroy( m_This );
		m_This = null;
	}
}
