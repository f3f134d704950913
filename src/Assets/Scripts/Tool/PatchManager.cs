/*
 * Drives the startup asset-bundle patch as a chain of Unity coroutines on one persistent
 * PatchManager. A version list is fetched and scanned first. Then a tab-separated control file
 * lists each bundle and its version; bundles already in Unity's cache stay in m_aBundleInfo and
 * the rest move to m_aLoad. m_aLoad is fetched first and m_aBundleInfo is loaded after it, each
 * entry through AssetBundleInfo.LoadFromCacheOrDownload, which hands finished bundles to
 * ResourceMgr. The static m_bDownload switches every URL between the packaged jar:file assets path
 * and the CDN patch folder; a pass run with it false sets it true and repeats the chain against
 * the CDN, while a pass with it true ends by starting Main.InitGame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LitJson;

public	class	PatchManager :	MonoBehaviour
{
	#region 변수

	/// <summary>
	/// Control file name; DownLoadControlFileInfo parses each of its lines as asset name, tab,
	/// integer version.
	/// </summary>
	public static string STR_BUNDLE_CONTROL_FILE_NAME	=	"bundleControlFile.txt";
	public static string STR_BUNDLE_CONTENTS_FILE_NAME	=	"bundleContents.txt";

	public static string STR_CDN_URL			=	"http://patch-cdn.example/";

	public static string STR_DROPBOX_URL			=	"https://storage.example/u/";
	
	/// <summary>
	/// Built once during static initialisation, so unlike the two properties below it keeps
	/// whatever STR_CDN_URL held at that moment, even if that field is reassigned later.
	/// </summary>
	public static string STR_CONTROL_FILE_FULL_BUILD_URL	=	STR_CDN_URL + "IOSAssetVersionQA230/";
	
	public static string STR_BUNDLE_VERSION_CHECK_URL
	{
		get
		{
			return STR_CDN_URL + "LiveVersion250_EU.txt";
		}
	}

	/// <summary>
	/// Folder for bundle downloads; CompareVersionInfo also checks Unity's cache against this
	/// prefix plus the asset name, whichever source the bundles are later loaded from.
	/// </summary>
	public static string STR_PATCH_URL
	{
		get
		{
			return STR_CDN_URL + "GrandChase_Live250_EU/";
		}
	}

	/// <summary>
	/// Set in Awake and returned by Instance; Begin dereferences it, so Awake must have run first.
	/// </summary>
	static	PatchManager m_This;

	/// <summary>
	/// After CompareVersionInfo, holds only the bundles already cached; LoadCaching loads these
	/// once every entry of m_aLoad has succeeded.
	/// </summary>
	System.Collections.Generic.List<AssetBundleInfo> m_aBundleInfo	=	new System.Collections.Generic.List<AssetBundleInfo>();	//	현재 패치 목록
	public System.Collections.Generic.List<AssetBundleInfo> m_aLoad	=	new System.Collections.Generic.List<AssetBundleInfo>();	//	다운로드가 필요한 파일 목록

	/// <summary>
	/// Guard shared by StartPatch and scDownloadPatch; a second call made while it is true returns
	/// at once.
	/// </summary>
	static bool			m_bPatching	=	false;	//	현재 패치 진행중?
	static int			m_nVersion	=	0;

	/// <summary>
	/// Chooses the bundle source: true means the CDN, false means the packaged jar:file assets
	/// path. Awake sets it true, and LoadCaching sets it true after a pass that ran with it false.
	/// </summary>
	public static bool 		m_bDownload	=	false;

	public static PatchManager Instance
	{
		get
		{
			return m_This;
		}
	}

	#endregion

	#region 패치 핵심로직
	/// <summary>
	/// Registers the singleton and keeps its GameObject across scene loads; a second instance only
	/// logs and then replaces m_This.
	/// </summary>
	void	Awake()
	{
		if	(m_This)
		{
			CpDebug.Log( "오류: PatchManager 가 두개 생성되었습니다." );
		}

		m_This	=	this;

		m_bDownload	=	true;

		DontDestroyOnLoad( gameObject );
	}

	public void	ProcReStartPatch()
	{
		StartCoroutine( StartPatch() );
	}

	public static void Begin()
	{
		Instance.StartCoroutine( Instance.ProcStartPatch() );
	}

	/// <summary>
	/// Intro before patching: after the 1 s and 4 s waits it pauses every ParticleSystem under the
	/// patch effect, inactive ones included since true is passed, and only then starts StartPatch
	/// without waiting on it.
	/// </summary>
	public IEnumerator ProcStartPatch()
	{
		UIMgr.Show( eUI.Patch, 10 );

		Publisher.Init();

		SoundMgr.PlayBGM( "05_Xenia", 0.5f, eLoadType.Resource );

		yield return new WaitForSeconds( 1f );

		SoundMgr.PlayUIEffectSound( "EndlessEvent", 0f, 1f, -1f, eLoadType.Resource );
		SoundMgr.PlayGameEffectSound( "Lire0_Skill_Hit", 1f, 1f, 1.5f, eLoadType.Resource );
		SoundMgr.PlayGameEffectSound( "Mari0_Skill2_Hit", 2f, 1f, 1.5f, eLoadType.Resource );

		CpUI_Patch.Show( true, (int)CpUI_Patch.eUIState.DownLoadAssetBundleVersionInfo );

		yield return new WaitForSeconds( 4f );

		ParticleSystem[] Particles = CpUI_Patch.m_This.m_goPatchEffect.transform.GetComponentsInChildren<ParticleSystem>(true);

		for( int i = 0; Particles.Length > i; i++ )
		{
			if( Particles[i] != null )
				Particles[i].Pause();
		}

		StartCoroutine( StartPatch() );

		yield return null;
	}

	/// <summary>
	/// m_bPatching is cleared as soon as ClientVersionCheck returns, and ClientVersionCheck starts
	/// the control-file step without waiting for it, so the guard spans the version check rather
	/// than the downloads that follow.
	/// </summary>
	public IEnumerator StartPatch()
	{
		if	(m_bPatching)
		{
			yield break;
		}

		m_bPatching	=	true;

		CpDebug.Log( "[PATCH START]" );

		m_aBundleInfo.Clear();
		m_aLoad.Clear();

		// 2000 * 1024 * 1024 = 2,097,152,000 bytes, which still fits in an int.
		Caching.maximumAvailableDiskSpace	=	2000 * 1024 * 1024;

		yield return StartCoroutine( ClientVersionCheck() );

		m_bPatching	=	false;

		CpDebug.Log( "[PATCH END]" );
		
		yield break;
	}

	/// <summary>
	/// Runs only the download-and-load stage over the current m_aLoad and m_aBundleInfo, so
	/// CompareVersionInfo must already have filled them.
	/// </summary>
	public IEnumerator scDownloadPatch()
	{
		if (m_bPatching)
		{
			yield break;
		}
		
		m_bPatching	=	true;
		
		CpDebug.Log( "[DOWNLOAD START]" );

		yield return StartCoroutine( LoadFromCacheOrDownload() );

		m_bPatching	=	false;
		
		CpDebug.Log( "[PATCH END]" );
		
		yield break;
	}
	#endregion
	
	#region 버전 체크

	/// <summary>
	/// Fetches the live version list, one id:version pair per line. On a request error it waits one
	/// second, clears m_bPatching and starts StartPatch again, so failures retry with no limit.
	/// </summary>
	public IEnumerator ClientVersionCheck()
	{
		using ( WWW www = new WWW( STR_BUNDLE_VERSION_CHECK_URL ) )
		{
			yield return www;

			if ( !string.IsNullOrEmpty( www.error ) )
			{
				CpDebug.Log( "ERROR - " + www.error );

				yield return new WaitForSeconds( 1f );
				m_bPatching	=	false;
				StartCoroutine( StartPatch() );
			}
			else
			{
				using ( StreamReader sr = new StreamReader( new MemoryStream( www.bytes ) ) )
				{
					string strTextLine	=	sr.ReadLine();
					
					while ( null != strTextLine )
					{
						string strProductID	=	string.Empty;
						// Only lines whose first field equals this id are considered.
						strProductID		=	"111";	//	임시 코드
						
						string[] strLineParser	=	strTextLine.Split(':');
						
						if ( strProductID == strLineParser[0] )
						{
							// int.Parse throws on a non-numeric field, and a matching line with no
							// colon leaves strLineParser[1] out of range.
							int nVersion	=	int.Parse(strLineParser[1]);
							
							// The stored value is read under a key built from the parsed version
							// itself: version 251 reads Patch251, which LoadCaching writes as 251.
							// GetInt gives 0 for an absent key, so any positive version opens the
							// store prompt when that key was never set.
							if ( nVersion > PlayerPrefs.GetInt( "Patch" + nVersion.ToString() ) )
							{
								MsgBox.Open( eMsgBoxType.TwoButton, KWStoreUpdate(), "default", eCmd.GoogleStore, eCmd.CloseMsgBox, "Store", "OK" );
								
								// The scan stops after the prompt, but the control-file download
								// below still starts.
								break;
							}
						}
						
						strTextLine	=	sr.ReadLine();
					}

					CpDebug.Log( "[EXE] [DownLoadControlFileInfo] From [ClientVersionCheck()]" );
					StartCoroutine( DownLoadControlFileInfo() );
				}
			}
		}
	}

	/// <summary>
	/// Reads the control file from the CDN build folder or from the packaged assets, depending on
	/// m_bDownload, and appends one AssetBundleInfo per line to m_aBundleInfo. A failed request is
	/// retried every second without limit.
	/// </summary>
	public IEnumerator DownLoadControlFileInfo()
	{
		string	strControlFileURL	=	string.Empty;

		if	(m_bDownload)
		{
			strControlFileURL		=	STR_CONTROL_FILE_FULL_BUILD_URL + STR_BUNDLE_CONTROL_FILE_NAME;
		}
		else
		{
			string strPath	=	string.Empty;
			
			strPath		=	"jar:file://" + Application.dataPath + "!/assets/";
			strControlFileURL	=	Path.Combine( strPath, PatchManager.STR_BUNDLE_CONTROL_FILE_NAME );
		}

		using ( WWW www = new WWW( strControlFileURL ) )
		{
			yield return www;
			
			if ( !string.IsNullOrEmpty( www.error ) )
			{
				CpDebug.Log( "ERROR - " + www.error );

				yield return new WaitForSeconds( 1f );
				StartCoroutine( DownLoadControlFileInfo() );
			}
			else
			{
				using ( StreamReader sr = new StreamReader( new MemoryStream( www.bytes ) ) )
				{
					string	strTextLine	=	sr.ReadLine();

					while ( null != strTextLine )
					{
						string[] strLineParser	=	strTextLine.Split('\t');

						// Each line must be name, tab, version; a blank line or one without a tab
						// makes the index or the parse throw, ending this coroutine.
						AssetBundleInfo KeepInfo	=	new AssetBundleInfo( strLineParser[0], int.Parse(strLineParser[1]) );
						m_aBundleInfo.Add( KeepInfo );

						strTextLine	=	sr.ReadLine();
					}
					
					StartCoroutine( CompareVersionInfo() );
				}
			}
		}
	}

	/// <summary>
	/// Waits for Unity's cache, then splits m_aBundleInfo: cached entries stay and are marked used,
	/// while missing ones move to m_aLoad.
	/// </summary>
	IEnumerator CompareVersionInfo()
	{
		while( Caching.ready == false )
			yield return null;

		CpUI_Patch.Show( true, (int)CpUI_Patch.eUIState.CompareAssetBundleVersion );

		CpDebug.Log( "CompareVersionInfo - Start" );
		
		if	(m_bDownload)
		{
			for (int i = 0; i < m_aBundleInfo.Count; i++)
			{
				// On a CDN pass every listed bundle is first released from ResourceMgr by bundle
				// name, so the loads that follow add it again.
				ResourceMgr.DestroyAssetBundle( m_aBundleInfo[i].m_strAssetBundleName );
			}
		}
		
		bool	bDownLoadStart	=	false;
		
		for (int i = 0; i < m_aBundleInfo.Count; i++)
		{
			if ( Caching.IsVersionCached( STR_PATCH_URL + m_aBundleInfo[i].m_strAssetName, m_aBundleInfo[i].m_nVersion ) )
			{
				Caching.MarkAsUsed( STR_PATCH_URL + m_aBundleInfo[i].m_strAssetName, m_aBundleInfo[i].m_nVersion );
			}
			else
			{
				bDownLoadStart	=	true;
				
				m_aLoad.Add( m_aBundleInfo[i] );
				// i-- after RemoveAt keeps the index on the element that slid into the removed
				// slot; removing index 2 of 5 makes the old index 3 the next one checked.
				m_aBundleInfo.RemoveAt(i--);
			}
		}
		
		// When a CDN pass has anything to fetch, loading is not started here and the one-button
		// box carries eCmd.PatchStart instead. Otherwise, including every packaged pass, loading
		// starts directly.
		if (bDownLoadStart && m_bDownload)
		{
			MsgBox.Open( eMsgBoxType.OneButton, KWResourceDown(), string.Empty, eCmd.PatchStart, eCmd.CloseMsgBox, KWOK(), "default", "default", -1, -1, "default", eGrade.CNT );
		}
		else
		{
			yield return StartCoroutine( LoadFromCacheOrDownload() );
		}

		yield return null;
	}

	#endregion
	
	#region 캐싱 및 다운로드
	
	/// <summary>
	/// Loads each m_aLoad entry in order, with stall detection on when m_bDownload is true, then
	/// moves on to LoadCaching.
	/// </summary>
	IEnumerator	LoadFromCacheOrDownload()
	{
		CpUI_Patch.Show( true, (int)CpUI_Patch.eUIState.AssetBundleDownLoading );

		int i = 0;
		while	(i < m_aLoad.Count)
		{
			// The index advances only once the entry at it reports success, so each entry is
			// attempted once per pass. A failure exits below with m_goPatchOK shown and leaves
			// later entries for a restart.
			if	(m_aLoad[i].m_bLoadComplete)
			{
				i++;
			}

			if ( i >= m_aLoad.Count )
			{
				break;
			}

			if	(!m_bDownload)
			{
				// The label depends on the source, and the step is shown 1-based: the first of 12
				// entries shows 1 of 12.
				CpUI_Patch.SetProgressStep( m_aLoad[i].m_strAssetBundleName, i + 1, m_aLoad.Count, "Checking" );
			}
			else
			{
				CpUI_Patch.SetProgressStep( m_aLoad[i].m_strAssetBundleName, i + 1, m_aLoad.Count, "DownLoad" );
			}

			yield return StartCoroutine( m_aLoad[i].LoadFromCacheOrDownload(m_bDownload) );

			if	(!m_aLoad[i].m_bLoadComplete)
			{	//	받지 못함: 다시 받기 (m_goPatchOK → Cmd_ReStartPatch)
				CpUI_Patch.m_This.m_goPatchOK.SetActive( true );
				yield break;
			}
		}

		CpUI_Patch.Show( true, (int)CpUI_Patch.eUIState.LoadCaching );

		yield return StartCoroutine ( LoadCaching() );
	}

	/// <summary>
	/// Loads the cached m_aBundleInfo entries the same way but without stall detection. Once all
	/// succeed it hides both gauges, then either repeats the chain against the CDN or starts
	/// Main.InitGame.
	/// </summary>
	IEnumerator	LoadCaching()
	{
		int i = 0;
		while	(i < m_aBundleInfo.Count)
		{
			if	(m_aBundleInfo[i].m_bLoadComplete)
			{
				i++;
			}

			if ( i >= m_aBundleInfo.Count )
			{
				break;
			}

			CpUI_Patch.SetProgressStep( m_aBundleInfo[i].m_strAssetBundleName, i + 1, m_aBundleInfo.Count, "VersionCheck" );

			yield return StartCoroutine( m_aBundleInfo[i].LoadFromCacheOrDownload(false) );

			if	(!m_aBundleInfo[i].m_bLoadComplete)
			{	//	로드 실패: 다시 받기 (m_goPatchOK → Cmd_ReStartPatch)
				CpUI_Patch.m_This.m_goPatchOK.SetActive( true );
				yield break;
			}
		}

		CpUI_Patch.m_This.m_usCurrentAssetBundleGauge.gameObject.SetActive( false );
		CpUI_Patch.m_This.m_usDataGauge.gameObject.SetActive( false );

		if	(!m_bDownload)
		{
			// Setting m_bDownload before restarting makes DownLoadControlFileInfo and
			// CompareVersionInfo take their CDN branches on the next pass.
			m_bDownload = true;

			m_aBundleInfo.Clear();
			m_aLoad.Clear();

			CpUI_Patch.Show( true, (int)CpUI_Patch.eUIState.DownLoadAssetBundleVersionInfo );
			CpUI_Patch.m_This.m_usCurrentAssetBundleGauge.gameObject.SetActive( true );
			CpUI_Patch.m_This.m_usDataGauge.gameObject.SetActive( true );

			CpDebug.Log( "[EXE] [DownLoadControlFileInfo] From [LoadCaching()]" );
			StartCoroutine( DownLoadControlFileInfo() );

			// Writes key Patch251 with value 251, the key ClientVersionCheck reads for a listed
			// version of 251.
			PlayerPrefs.SetInt( "Patch" + 251.ToString(), 251 );
		}
		else
		{
			StartCoroutine( Main.InitGame() );

			CpDebug.Log( "LoadCaching - End" );
		}

		yield return null;
	}
	#endregion

	#region Patch String

	/// <summary>
	/// Data-download warning for Main.m_eLanguage, falling back to English for any language without
	/// a case; CompareVersionInfo shows it before fetching.
	/// </summary>
	public static string KWResourceDown()
	{ // ko
		string	kwString	=	string.Empty;
		switch (Main.m_eLanguage)
		{
		case eLanguage.KR:
			kwString	=	"데이터 다운로드를 시작합니다.\n데이터 다운로드시 추가 사용료가 부과될수 있습니다.";
			break;
		case eLanguage.EN:
			kwString	=	"Starting mobile data download.\nAn additional charge may be incurred if you download using mobile data.";
			break;
		case eLanguage.TW:
			kwString	=	"開始下載數據\n下載數據時會發生附加使用費。";
			break;
		case eLanguage.CH:
			kwString	=	"开始下载数据\n\n下载数据时会发生附加使用费。";
			break;
		case eLanguage.JP:
			kwString	=	"データーダウンロードを開始します。\nデーターダウンロードの際は、追加料金が発生することがあります。";
			break;
		case eLanguage.TH:	//	★태국어 번역완료★
			kwString	=	"กำลังจะเริ่มดาวน์โหลดโดย 3G" + "\n" + "อาจต้องเสียค่าใช้จ่ายเพิ่มเติมเมื่อคุณดาวน์โหลดโดย 3G";
			break;
		case eLanguage.ID:	// 인도네시아어 번역완료
			kwString	=	"Download dengan mobile data akan dimulai\n" 
							+"Anda mungkin akan dikenakan biaya tambahan jika mendownload menggunakan mobile data";
			break;
			
		case eLanguage.DE:	// 독일어 번역완료
			kwString	=	"Download mit mobilen Daten wird gestartet.\n"
							+"Durch Nutzung mobiler Daten beim Download können Zusatzkosten entstehen.";
			break;
			
		case eLanguage.ES:	// 스페인어 번역완료
			kwString	=	"La descarga con datos móviles va a comenzar.\n"
							+"Pueden aplicarse cargos adicionales al utilizar datos para la descarga.";	
			break;
			
		case eLanguage.FR:	// 프랑스어 번역완료
			kwString	=	"Téléchargement via les données mobiles va commencer.\n"
							+"Un surcoût peut être facturé si vous téléchargez en utilisant les données mobiles.";
			break;
			
		case eLanguage.IT:	// 이태리어 번역완료
			kwString	=	"Inizierà lo scaricamento con i dati mobili.\n"
							+"Lo scaricamento con i dati mobili potrebbe comportare costi aggiuntivi.";
			break;
			
		case eLanguage.PT:	// 포르투갈어 번역완료
			kwString	=	"Download via utilização de dados móveis será iniciado.\n"
							+"Pode haver cobrança adicional pelo download via utilização de dados móveis.";
			break;

		case eLanguage.VI:	// 베트남어 번역완료
			kwString	=	"Tải với dữ liệu thuê bao di động bắt đầu." + "\n" + 
							"Lưu ý bạn có thể phải trả thêm phí khi tải về qua mạng thuê bao di động";
			break;

		default:	// default en
			kwString	=	"Starting mobile data download.\nAn additional charge may be incurred if you download using mobile data.";
			break;
		}
		return kwString;
	}
	
	/// <summary>
	/// Store redirect text for ClientVersionCheck's prompt; several languages share the English
	/// sentence.
	/// </summary>
	public static string KWStoreUpdate()
	{ // ko
		string	kwString	=	string.Empty;
		switch (Main.m_eLanguage)
		{
		case eLanguage.KR:
			kwString	=	"새로운 업데이트를 진행하기 위해 스토어로 이동합니다.";
			break;
		case eLanguage.EN:
			kwString	=	"Redirecting to the store for the new update.";
			break;
		case eLanguage.TW:
			kwString	=	"Redirecting to the store for the new update.";
			break;
		case eLanguage.CH:
			kwString	=	"Redirecting to the store for the new update.";
			break;
		case eLanguage.JP:
			kwString	=	"Redirecting to the store for the new update.";
			break;
		case eLanguage.TH:	//	★태국어 번역완료★
			kwString	=	"Redirecting to the store for the new update.";
			break;
			
		case eLanguage.ID:	// 인도네시아어 번역완료
			kwString	=	"Redirecting to the store for the new update.";
			break;
			
		case eLanguage.DE:	// 독일어 번역완료
			kwString	=	"Weiterleitung zum Store, um das neue Update zu laden.";
			break;
			
		case eLanguage.ES:	// 스페인어 번역완료
			kwString	=	"Dirígete a la tienda para descargar la nueva actualización";	
			break;
			
		case eLanguage.FR:	// 프랑스어 번역완료
			kwString	=	"Retour au magasin pour la nouvelle mise à jour.";
			break;
			
		case eLanguage.IT:	// 이태리어 번역완료
			kwString	=	"Reindirizzamento allo store per l'aggiornamento.";
			break;
			
		case eLanguage.PT:	// 포르투갈어 번역완료
			kwString	=	"Redirecionando para a loja para nova atualização.";
			break;

		case eLanguage.VI:	// 베트남어 번역완료
			kwString	=	"Redirecting to the store for the new update.";
			break;

		default:	// default en
			kwString	=	"Redirecting to the store for the new update.";
			break;
		}
		return kwString;
	}

	/// <summary>
	/// Unstable-network text that AssetBundleInfo shows after a stall of more than seven seconds.
	/// </summary>
	public static string KWNetworkCheck()
	{ // ko
		string kwString = string.Empty;
		switch (Main.m_eLanguage)
		{
		case eLanguage.KR:
			kwString = "네트워크 환경이 불안정합니다.\n " +
				"확인부탁드립니다.";
			break;
		case eLanguage.EN:
			kwString = "Please reconnect with a stable network connection.";
			break;
		case eLanguage.TW:
			kwString = "請重新連至穩定的網路連線。";
			break;
		case eLanguage.CH:
			kwString = "请使用稳定的网络连接再试一次。";
			break;
		case eLanguage.JP:
			kwString = "円滑なネットワーク環境でリトライしてください。";
			break;
		case eLanguage.TH:	//	★태국어 번역완료★
			kwString = "โปรดเชื่อมต่ออีกครั้งด้วยเครือข่ายที่เสถียร";
			break;

		case eLanguage.ID:	// 인도네시아어 번역완료
			kwString = "Mohon sambungkan kembali dengan koneksi jaringan yang stabil.";
			break;

		case eLanguage.DE:	// 독일어 번역완료
			kwString = "Bitte erneut verbinden mit einem stabilen Netzwerk.";
			break;

		case eLanguage.ES:	// 스페인어 번역완료
			kwString = "Vuelve a conectarte a una red estable.";	
			break;

		case eLanguage.FR:	// 프랑스어 번역완료
			kwString = "Veuillez vous reconnecter avec une connexion stable.";
			break;

		case eLanguage.IT:	// 이태리어 번역완료
			kwString = "Riconnettiti con una connessione stabile alla rete.";
			break;

		case eLanguage.PT:	// 포르투갈어 번역완료
			kwString = "Restabeleça a conexão com uma rede estável.";
			break;

		case eLanguage.VI:	// 베트남어 번역완료
			kwString = "Hãy kết nối lại với kết nối mạng ổn định.";
			break;

		default:
			kwString = "Please reconnect with a stable network connection.";
			break;
		}
		return kwString;
	}

	/// <summary>
	/// Localised OK-button caption used by both one-button boxes.
	/// </summary>
	public static string KWOK()
	{ // ko
		string kwString = string.Empty;
		switch (Main.m_eLanguage)
		{
		case eLanguage.KR:
			kwString = "확인";
			break;
		case eLanguage.EN:
			kwString = "OK";
			break;
		case eLanguage.TW:
			kwString = "確認";
			break;
		case eLanguage.CH:
			kwString = "确认";
			break;
		case eLanguage.JP:
			kwString = "確認";
			break;
		case eLanguage.TH:	//	★태국어 번역완료★
			kwString = "ตกลง";
			break;

		case eLanguage.ID:	// 인도네시아어 번역완료
			kwString = "OK";
			break;

		case eLanguage.DE:	// 독일어 번역완료
			kwString = "OK";
			break;

		case eLanguage.ES:	// 스페인어 번역완료
			kwString = "Vale";	
			break;

		case eLanguage.FR:	// 프랑스어 번역완료
			kwString = "OK";
			break;

		case eLanguage.IT:	// 이태리어 번역완료
			kwString = "OK";
			break;

		case eLanguage.PT:	// 포르투갈어 번역완료
			kwString = "OK";
			break;

		case eLanguage.VI:	// 베트남어 번역완료
			kwString = "OK";
			break;

		default:
			kwString = "OK";
			break;
		}
		return kwString;
	}
	

	#endregion

}

/// <summary>
/// One bundle from the control file, together with the coroutine that loads it into ResourceMgr.
/// </summary>
public	class	AssetBundleInfo
{
	public int					m_nVersion;					//	버전
	public string				m_strAssetName;				//	에셋명
	public string				m_strAssetBundleName;		//	에셋번들명
	public bool					m_bLoadComplete;	//	로드 완료?

	public AssetBundleInfo( string strAssetName, int nVersion )
	{
		m_strAssetName		=	strAssetName;
		// Drops the last 8 characters of the asset name to form the bundle name: "ui_main.unity3d"
		// (15 characters) gives "ui_main". A name shorter than 8 characters throws.
		m_strAssetBundleName	=	strAssetName.Substring( 0, strAssetName.Length - 8 );
		m_nVersion		=	nVersion;
		m_bLoadComplete		=	false;
	}

	/// <summary>
	/// Builds the URL from the static m_bDownload rather than from the parameter, and fetches
	/// through Unity's cache keyed by m_nVersion; bDownLoad only turns on the stall check. Success
	/// marks the entry used, registers the bundle and sets m_bLoadComplete. Otherwise only the
	/// error is logged, and the caller sees the flag still false.
	/// </summary>
	public IEnumerator	LoadFromCacheOrDownload(bool bDownLoad)
	{
		while( Caching.ready == false )
			yield return null;

		// Holds the next bundle back while any box, such as the network warning, is still open.
		while( MsgBox.bShow )
			yield return null;

		string	url	=	string.Empty;
		if	(!PatchManager.m_bDownload)
		{
			string strPath	=	string.Empty;
			
			strPath		=	"jar:file://" + Application.dataPath + "!/assets/";
			url	=	Path.Combine( strPath, m_strAssetName );
		}
		else
		{
			url	=	PatchManager.STR_PATCH_URL + m_strAssetName;
		}

		using ( WWW www = WWW.LoadFromCacheOrDownload( url, m_nVersion ) )
		{
			float fCountTime = 0f;
			float fNetCheck = 0f;
			bool bNetworkConnect = true;

			// Progress that changes or reaches 1 resets the stall timer. Progress frozen below 1
			// adds frame time, and after more than 7 seconds the network box opens and the loop
			// breaks with the request unfinished.
			while ( !www.isDone || !bNetworkConnect )
			{
				if( bDownLoad )
				{
					if( fNetCheck != www.progress || www.progress >= 1f )
					{
						bNetworkConnect = true;
						fNetCheck = www.progress;
						fCountTime = 0f;
					}
					else
					{
						bNetworkConnect = false;
						fCountTime += Time.deltaTime;

						if( fCountTime > 7f )
						{
							MsgBox.Open( eMsgBoxType.OneButton, PatchManager.KWNetworkCheck(), "default", eCmd.CloseMsgBox, eCmd.CloseMsgBox, PatchManager.KWOK(), "default", "default", -1, -1, "default", eGrade.CNT );
							break;
						}
					}
				}

				CpUI_Patch.SetCurrentAssetBundleProgress( www.progress );

				yield return null;

			}
			// A request left unfinished by the stall break also fails this test, so that case
			// counts as a failure.
			if ( www.isDone && null == www.error )
			{
				Caching.MarkAsUsed( url, m_nVersion );

				ResourceMgr.AddBundle( m_strAssetBundleName, www.assetBundle );

				m_bLoadComplete	=	true;
			}
			else
			{
				CpDebug.Log( "[ERROR]" + www.error );
			}
		}
	}
}
