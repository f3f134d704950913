/*
 * Drives a tabbed shop screen: it builds a fixed pool of eight item slot views, fills them from
 * the shared Store.m_aItem lists for the selected tab, and formats each slot's price, buttons,
 * money icons and remaining period. Control enters through the static Show, which loads the prefab
 * once through LoadRes, then calls UpdateUI to switch tabs. UpdateUI refreshes the list through
 * UpdateList and restyles the tab bar through UpdateUI_Tab. The list control then calls
 * UpdateUI_Slot back for each visible slot. The static m_This and m_UIState are shared by every
 * path, and m_UIState set to eStore.CNT means that no tab is current.
 */
using UnityEngine;
using static Fenvirio.FenvirioSDK;

using System;
using System.Text;

using GameMarketId = FenvirioCommon.GameMarketId;
using System.Collections.Generic;

/// <summary>
/// Single shop view. Its one instance is reachable through m_This, and most of its state lives in
/// static fields so that static entry points such as Show and UpdateList can reach it.
/// </summary>
public class CpUI_Store : MonoBehaviour
{
    /// <summary>
    /// The one loaded instance. It stays null until the first Show(true) runs LoadRes, and stays
    /// null if the prefab has no CpUI_Store component.
    /// </summary>
    static public  CpUI_Store   m_This;

    /// <summary>
    /// Scroll panel for the item list. Its spring is disabled and its position reset on every open
    /// and tab change, so a new tab starts at the top.
    /// </summary>
    public UIDraggablePanel m_DragablePanel;
    /// <summary>
    /// List control that owns the pooled slots. LoadRes sets its onUpdateList callback to
    /// UpdateUI_Slot, and UpdateUI and UpdateList set its item count from the current tab's data.
    /// </summary>
    public CpUIList         m_CpUIList;                  // Data List
    public GameObject       m_Store_Clipping;            // item List 클리핑 오브젝트

    public UITexture        m_utStoreGirl;               //스토어에 메이드 이미지
    /// <summary>
    /// Data index read by Update_Button to pick an entry of the current tab's list. The code shown
    /// here never changes it.
    /// </summary>
    static public int       m_nCurrDataIdx = 0;

    public GameObject       m_goLeftBG;                  //탭 버튼들
    public GameObject       m_goLeftObj;                 //탭 버튼들 텍스쳐 비교해서 이미지 교체

    public GameObject       m_goCaution;                 //정기결제에서 필요한 내용 및 이미지
    public UILabel          m_ulCautionTitle;
    public UILabel          m_ulCautionInfo;

    /// <summary>
    /// Mileage panel. UpdateUI_Tab hides it on every tab change, and only the GHero, GItem, GCard
    /// and GPet cases turn it back on through UpdateUI_Mileage.
    /// </summary>
    public GameObject       m_goMileage;
    public CpUI_ItemSlot    m_mileageItem;
    /// <summary>
    /// Gauge whose fillAmount UpdateUI_Mileage sets to progress toward the next mileage reward, in
    /// the range the ratio it computes produces.
    /// </summary>
    public UISprite         m_usMileageGage;
    public UISprite         m_usMileageIcon;
    public UILabel          m_ulMileageTitle;

    // 재화는 일본에서 정수형으로 나오므로 단위 표시 때문에 랜더링 비용이 많이 들어가서 string builder를 전역으로 사용 
    System.Text.StringBuilder m_sbGold      = new System.Text.StringBuilder();
    /// <summary>
    /// Builds the top cost text. Only the GHero, GItem and GCard tabs write the top price into it.
    /// </summary>
    System.Text.StringBuilder m_sbTopGem    = new System.Text.StringBuilder();
    /// <summary>
    /// Builds the bottom cost text for every tab. CheckPID appends to it directly, so it must be
    /// cleared before CheckPID and read after.
    /// </summary>
    System.Text.StringBuilder m_sbBottomGem = new System.Text.StringBuilder();

    /// <summary>
    /// Kinds of purchase button passed to Update_Button. CNT holds the count of entries.
    /// </summary>
    public enum eButtonType : int
    {
        Confirm,
        Buy_Present,
        Buy,
        Buy_Down,
        CNT
    }

    [HideInInspector]
    public CpUI_Store_Item[]    m_aItem          = new CpUI_Store_Item[8];
    /// <summary>
    /// Tab background sprites indexed by eStore. UpdateUI_Tab sets the selected tab's sprite to the
    /// Enable name with depth 6 and the others to Disable with depth 1, so the selected one draws
    /// on top.
    /// </summary>
    public UISprite[]           m_aTabBG         = new UISprite[(int)eStore.CNT];
    /// <summary>
    /// Tab labels indexed by eStore. They are rewritten with an NGUI colour tag: ffaa00 for the
    /// highlighted label and 737b84 for the rest.
    /// </summary>
    public UILabel[]            m_ulTab          = new UILabel[(int)eStore.CNT];
    /// <summary>
    /// Tab roots indexed by eStore. Their active state picks which group of tabs is visible: the
    /// shop tabs or the G-prefixed tabs.
    /// </summary>
    public GameObject[]         m_goTab          = new GameObject[(int)eStore.CNT];

    /// <summary>
    /// Asset bundle name passed to CpTweenCmd.Texture when loading each slot's item icon in
    /// UpdateUI_Slot.
    /// </summary>
    string m_strStore       = "UITexture_Icon_Store";
    string m_strItem        = "UITexture_Icon_Item";
    string m_strBannerPath  = "UITexture_Icon_Banner";

    /// <summary>
    /// Current tab. eStore.CNT means the store is closed or no tab has been chosen yet. UpdateList
    /// and UpdateUI_Slot refuse to work in that state, and Show(false) resets it to CNT.
    /// </summary>
    static public eStore m_UIState = eStore.CNT;

    /// <summary>
    /// Creates the store UI once: it instantiates the Store prefab from the UI asset bundle, then
    /// builds the slot pool under the list. It then wires the list callback and attaches the result
    /// under UIMgr.UIClipping, left inactive.
    /// </summary>
    public static void LoadRes()
    {
        // Store UI
        GameObject goSource = ResourceMgr.Instantiate( "UI", "Store", eLoadType.AssetBundle );
        // Stores the component in the static field before the slots are built, because the loop
        // below reaches the slot array and list through m_This.
        m_This = goSource.GetComponent<CpUI_Store>();
        if( m_This == null )
        {
            CpDebug.Log("CpUI_Store 없음 Prefabs/UI/Store");
            return;
        }

        // Store_Item
        GameObject goItem = (GameObject)ResourceMgr.Load("UI", "Store_Item", eLoadType.AssetBundle);
        for (int i = 0; i < m_This.m_aItem.Length; ++i)
        {
            GameObject go = (GameObject)Instantiate(goItem);
            // Slots are parented under the list's transform so the list control can lay them out.
            // Each is named by its pool index, from "0" through "7".
            go.transform.parent = m_This.m_CpUIList.transform;
            go.name = i.ToString();
            m_This.m_aItem[i] = go.GetComponent<CpUI_Store_Item>();
            // Value[0] on each button's CpCmd is set to the pool slot index, so a click on the
            // top, free, bottom, help or gift button carries which of the eight slots was pressed.
            // It carries the slot index, not the data index.
            m_This.m_aItem[i].m_goTopBtn.GetComponent<CpCmd>().Value[0]  = i;
            m_This.m_aItem[i].m_goBtnFree.GetComponent<CpCmd>().Value[0] = i;
            m_This.m_aItem[i].m_goBottomBtn.GetComponent<CpCmd>().Value[0] = i;
            m_This.m_aItem[i].m_goHelp.GetComponent<CpCmd>().Value[0] = i;
            m_This.m_aItem[i].m_goGift.GetComponent<CpCmd>().Value[0] = i;
        }

        // Store_List
        m_This.m_CpUIList.Init();
        // From here on the list calls UpdateUI_Slot with a slot index and a data index whenever it
        // fills or scrolls its rows.
        m_This.m_CpUIList.onUpdateList = m_This.UpdateUI_Slot;
		m_This.m_CpUIList.Reposition ();


        // UI 붙이기
        goSource.transform.parent        = UIMgr.UIClipping.transform;
        goSource.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        goSource.transform.localScale    = new Vector3(1.0f, 1.0f, 1.0f);
        UIMgr.AdjustUISize( goSource );
        // The UI is left inactive. This makes the first Show(true) see activeSelf false and run
        // the fade-in.
        goSource.SetActive( false );
    }

    /// <summary>
    /// Opens or closes the store. Closing only deactivates it and resets m_UIState to CNT. Opening
    /// lazily loads it, switches to tab nState and fades it in if it was hidden. It may also start
    /// a tutorial step and forward pending payment data. It returns m_This when opening and null
    /// when closing. bDestroyImmediately is not read.
    /// </summary>
    public static CpUI_Store Show( bool bShow, int nState = 0, bool bDestroyImmediately = false )
    {
        if( bShow == false )
        {
            if( m_This == null )
                return null;

            m_This.gameObject.SetActive( false );
            // Resetting to CNT makes the next Show(true) pass UpdateUI's same-state guard, so the
            // tab is rebuilt even when the same nState is requested again.
            m_UIState = eStore.CNT;
            return null;
        }
        // First open: LoadRes builds the UI, so m_This exists from here on, as long as the prefab
        // carried the component.
        if( m_This == null )
            LoadRes();

		// Records whether the store was hidden before this call, so the fade-in below only runs
		// when the store actually appears. A repeated Show(true) while it is open switches tab
		// without fading.
		bool initShow = false;
		if (m_This.gameObject.activeSelf == false) 
		{
			initShow = true;
		}

        m_This.gameObject.SetActive( true );

        // Must run after SetActive(true). It does nothing if the store data is not loaded or
        // nState is already the current tab.
        m_This.UpdateUI( nState );


		// Drag reset runs after the content changes, so the panel snaps to the start of the new
		// list.
		m_This.m_DragablePanel.DisableSpring ();
		m_This.m_DragablePanel.ResetPosition ();

        if (initShow == true)
        {
            // Each UIPanel on the root, and then each one found by GetComponentsInChildren, has
            // its alpha set to zero and a CpTweenCmd.Alpha tween started, producing the fade-in.
            UIPanel[] up = m_This.gameObject.GetComponents<UIPanel>();
            for (int i = 0; i < up.Length; ++i)
            {
                up[i].alpha = 0.0f;
                CpTweenCmd.Alpha(up[i].gameObject, 0.3f, 1, 0);
            }

            UIPanel[] up2 = m_This.gameObject.GetComponentsInChildren<UIPanel>();
            for (int i = 0; i < up2.Length; ++i)
            {
                up2[i].alpha = 0.0f;
                CpTweenCmd.Alpha(up2[i].gameObject, 0.3f, 1, 0);
            }
        }

        //0번 가챠 튜도리얼 완료 했고 1번 시작 안 했으면 1번 튜토리얼 시작 시키자
        if (Tutorial.CheckTutorial(eTutorial_0.Gacha_Unit_1) == false && Tutorial.CheckTutorial(eTutorial_0.Gacha_Unit_0) == true)
            Tutorial.StartTutorial(eTutorial_0.Gacha_Unit_1);

        // Pending unfinished payment info is fetched from the Pay SDK each time the store opens.
        // Only a string longer than five characters is logged and passed to
        // FenvirioSDKListener.onPayRequest; anything shorter is ignored.
        string s = Pay.getUnfinshedPayInfos();
        if (s.Length > 5)
        {
            CpDebug.Log("getUnfinshedPayInfos ::::: " + s);
            FenvirioSDKListener.onPayRequest(s);
        }

        return m_This;
    }

    /// <summary>
    /// Reports whether the store root is active. It dereferences m_This directly, so it relies on
    /// LoadRes having run at least once.
    /// </summary>
    public static bool IsShow()
    {
        if (m_This.gameObject.activeSelf)
            return true;
        return false;
    }

    //탭에 '선택' '해제' 상태 이미지로 표현
    public void UpdateUI_Tab()
    {
		m_DragablePanel.DisableSpring ();
		m_DragablePanel.ResetPosition ();
        m_goMileage.SetActive(false);

        switch (m_UIState)
        {
            // Shop-group cases, this one and the next six, share a pattern: the selected tab gets
            // the Enable sprite and depth 6, and all others get Disable and depth 1. RandBox and
            // Item tab roots are hidden, while Potion, Gold, Gem and Package are shown.
            case eStore.RandBox:
                m_aTabBG[(int)eStore.RandBox].spriteName = "Btn_RN_Tab01_Enable";
                m_aTabBG[(int)eStore.Potion].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Gem].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Gold].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Package].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.Item ].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.Subscrible].spriteName = "Btn_RN_Tab01_Disable";

                m_aTabBG[(int)eStore.RandBox].depth = 6;
                m_aTabBG[(int)eStore.Potion].depth = 1;
                m_aTabBG[(int)eStore.Gold].depth = 1;
                m_aTabBG[(int)eStore.Gem].depth = 1;
                m_aTabBG[(int)eStore.Item].depth = 1;
                m_aTabBG[(int)eStore.Package].depth = 1;
				m_aTabBG[(int)eStore.Subscrible].depth = 1;
                // Labels are resolved from KW string keys, and an NGUI colour tag is prefixed to
                // each one. The ffaa00 tag marks the one label drawn as selected, and 737b84 marks
                // the rest.
                Utility.SetTextWithFont(m_ulTab[(int)eStore.RandBox], "[ffaa00]" + KW.Get("STR_MENU_STORE_00"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Potion], "[737b84]" + KW.Get("STR_MENU_STORE_01"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Item], "[737b84]" + KW.Get("STR_GOLD"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Gold], "[737b84]" + KW.Get("STR_MENU_STORE_02"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Package], "[737b84]" + KW.Get("STR_PACKAGE00"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Subscrible], "[737b84]" + KW.Get("STR_SUBSCRIBE"), true, true);
                m_goTab[(int)eStore.RandBox].gameObject.SetActive(false);
                m_goTab[(int)eStore.Potion].gameObject.SetActive(true);
                m_goTab[(int)eStore.Gold].gameObject.SetActive(true);
                m_goTab[(int)eStore.Gem].gameObject.SetActive(true);
				m_goTab[(int)eStore.Item].gameObject.SetActive(false);
                m_goTab[(int)eStore.Package].gameObject.SetActive(true);
				
				// The Subscrible tab is shown only when the pay market id is GOOGLE_PLAY.
				// UpdateUI_Slot also hides one item code outside that market.
				if(FenvirioSDKAndroidManager.instance.payMarketId == FenvirioCommon.PayMarketId.GOOGLE_PLAY)
				{
		            m_goTab[(int)eStore.Subscrible].gameObject.SetActive(true);
				}
				else
				{
		            m_goTab[(int)eStore.Subscrible].gameObject.SetActive(false);
				}
                // The G-prefixed tabs belong to the other group and are always hidden while a shop
                // tab is current.
                m_goTab[(int)eStore.GHero].gameObject.SetActive(false);
                m_goTab[(int)eStore.GItem].gameObject.SetActive(false);
                m_goTab[(int)eStore.GPet].gameObject.SetActive(false);
                m_goTab[(int)eStore.GCard].gameObject.SetActive(false);

                break;
            // Same layout as the RandBox case, with Potion as the highlighted background and
            // label.
            case eStore.Potion:
                m_aTabBG[(int)eStore.RandBox].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Potion].spriteName = "Btn_RN_Tab01_Enable";
                m_aTabBG[(int)eStore.Gold].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Gem].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.Item ].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Package].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.Subscrible].spriteName = "Btn_RN_Tab01_Disable";
				
                m_aTabBG[(int)eStore.RandBox].depth = 1;
                m_aTabBG[(int)eStore.Potion].depth = 6;
                m_aTabBG[(int)eStore.Gold].depth = 1;
                m_aTabBG[(int)eStore.Gem].depth = 1;
                m_aTabBG[(int)eStore.Item].depth = 1;
                m_aTabBG[(int)eStore.Package].depth = 1;
				m_aTabBG[(int)eStore.Subscrible].depth = 1;
                Utility.SetTextWithFont(m_ulTab[(int)eStore.RandBox], "[737b84]" + KW.Get("STR_MENU_STORE_00"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Potion], "[ffaa00]" + KW.Get("STR_MENU_STORE_01"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Item], "[737b84]" + KW.Get("STR_GOLD"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Gold], "[737b84]" + KW.Get("STR_MENU_STORE_02"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Package], "[737b84]" + KW.Get("STR_PACKAGE00"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Subscrible], "[737b84]" + KW.Get("STR_SUBSCRIBE"), true, true);
                m_goTab[(int)eStore.RandBox].gameObject.SetActive(false);
                m_goTab[(int)eStore.Potion].gameObject.SetActive(true);
                m_goTab[(int)eStore.Gold].gameObject.SetActive(true);
                m_goTab[(int)eStore.Gem].gameObject.SetActive(true);
				m_goTab[(int)eStore.Item].gameObject.SetActive(false);
				m_goTab[(int)eStore.Package].gameObject.SetActive(true);
				
				if(FenvirioSDKAndroidManager.instance.payMarketId == FenvirioCommon.PayMarketId.GOOGLE_PLAY)
				{
		            m_goTab[(int)eStore.Subscrible].gameObject.SetActive(true);
				}
				else
				{
		            m_goTab[(int)eStore.Subscrible].gameObject.SetActive(false);
				}
                m_goTab[(int)eStore.GHero].gameObject.SetActive(false);
                m_goTab[(int)eStore.GItem].gameObject.SetActive(false);
                m_goTab[(int)eStore.GPet].gameObject.SetActive(false);
                m_goTab[(int)eStore.GCard].gameObject.SetActive(false);
                break;
            // Item case: the Item background is marked as selected, while the Item tab root is
            // still hidden. All seven labels get the 737b84 colour tag here.
            case eStore.Item:
                m_aTabBG[(int)eStore.RandBox].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Potion].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Gold].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Gem].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.Item ].spriteName = "Btn_RN_Tab01_Enable";
                m_aTabBG[(int)eStore.Package].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.Subscrible].spriteName = "Btn_RN_Tab01_Disable";
				
                m_aTabBG[(int)eStore.RandBox].depth = 1;
                m_aTabBG[(int)eStore.Potion].depth = 1;
                m_aTabBG[(int)eStore.Gold].depth = 1;
                m_aTabBG[(int)eStore.Gem].depth = 1;
                m_aTabBG[(int)eStore.Item].depth = 6;
                m_aTabBG[(int)eStore.Package].depth = 1;
				m_aTabBG[(int)eStore.Subscrible].depth = 1;

                Utility.SetTextWithFont(m_ulTab[(int)eStore.RandBox], "[737b84]" + KW.Get("STR_MENU_STORE_00"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Potion], "[737b84]" + KW.Get("STR_MENU_STORE_01"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Item], "[737b84]" + KW.Get("STR_GOLD"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Gold], "[737b84]" + KW.Get("STR_MENU_STORE_02"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Package], "[737b84]" + KW.Get("STR_PACKAGE00"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Subscrible], "[737b84]" + KW.Get("STR_SUBSCRIBE"), true, true);
                m_goTab[(int)eStore.RandBox].gameObject.SetActive(false);
                m_goTab[(int)eStore.Potion].gameObject.SetActive(true);
                m_goTab[(int)eStore.Gold].gameObject.SetActive(true);
                m_goTab[(int)eStore.Gem].gameObject.SetActive(true);
				m_goTab[(int)eStore.Item ].gameObject.SetActive(false);
				m_goTab[(int)eStore.Package].gameObject.SetActive(true);
				
				if(FenvirioSDKAndroidManager.instance.payMarketId == FenvirioCommon.PayMarketId.GOOGLE_PLAY)
				{
		            m_goTab[(int)eStore.Subscrible].gameObject.SetActive(true);
				}
				else
				{
		            m_goTab[(int)eStore.Subscrible].gameObject.SetActive(false);
				}
                m_goTab[(int)eStore.GHero].gameObject.SetActive(false);
                m_goTab[(int)eStore.GItem].gameObject.SetActive(false);
                m_goTab[(int)eStore.GPet].gameObject.SetActive(false);
                m_goTab[(int)eStore.GCard].gameObject.SetActive(false);
                break;
            // Gold case: the Gold background gets the Enable sprite and depth 6. The label drawn
            // with the ffaa00 tag is the one at the Item index.
            case eStore.Gold:
                m_aTabBG[(int)eStore.RandBox].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Potion].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Gold].spriteName = "Btn_RN_Tab01_Enable";
                m_aTabBG[(int)eStore.Gem].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.Item ].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Package].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.Subscrible].spriteName = "Btn_RN_Tab01_Disable";
				
                m_aTabBG[(int)eStore.RandBox].depth = 1;
                m_aTabBG[(int)eStore.Potion].depth = 1;
                m_aTabBG[(int)eStore.Gold].depth = 6;
                m_aTabBG[(int)eStore.Gem].depth = 1;
                m_aTabBG[(int)eStore.Item].depth = 1;
                m_aTabBG[(int)eStore.Package].depth = 1;
				m_aTabBG[(int)eStore.Subscrible].depth = 1;

                Utility.SetTextWithFont(m_ulTab[(int)eStore.RandBox], "[737b84]" + KW.Get("STR_MENU_STORE_00"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Potion], "[737b84]" + KW.Get("STR_MENU_STORE_01"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Item], "[ffaa00]" + KW.Get("STR_GOLD"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Gold], "[737b84]" + KW.Get("STR_MENU_STORE_02"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Package], "[737b84]" + KW.Get("STR_PACKAGE00"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Subscrible], "[737b84]" + KW.Get("STR_SUBSCRIBE"), true, true);
                m_goTab[(int)eStore.RandBox].gameObject.SetActive(false);
                m_goTab[(int)eStore.Potion].gameObject.SetActive(true);
                m_goTab[(int)eStore.Gold].gameObject.SetActive(true);
                m_goTab[(int)eStore.Gem].gameObject.SetActive(true);
				m_goTab[(int)eStore.Item].gameObject.SetActive(false);
				m_goTab[(int)eStore.Package].gameObject.SetActive(true);
				
				if(FenvirioSDKAndroidManager.instance.payMarketId == FenvirioCommon.PayMarketId.GOOGLE_PLAY)
				{
		            m_goTab[(int)eStore.Subscrible].gameObject.SetActive(true);
				}
				else
				{
		            m_goTab[(int)eStore.Subscrible].gameObject.SetActive(false);
				}
                m_goTab[(int)eStore.GHero].gameObject.SetActive(false);
                m_goTab[(int)eStore.GItem].gameObject.SetActive(false);
                m_goTab[(int)eStore.GPet].gameObject.SetActive(false);
                m_goTab[(int)eStore.GCard].gameObject.SetActive(false);
                break;
            // Gem case: the Gem background is selected. The ffaa00 label is the one at the Gold
            // index.
            case eStore.Gem:
                m_aTabBG[(int)eStore.RandBox].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Potion].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Gold].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Gem].spriteName = "Btn_RN_Tab01_Enable";
				m_aTabBG[(int)eStore.Item ].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Package].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.Subscrible].spriteName = "Btn_RN_Tab01_Disable";
				
                m_aTabBG[(int)eStore.RandBox].depth = 1;
                m_aTabBG[(int)eStore.Potion].depth = 1;
                m_aTabBG[(int)eStore.Gold].depth = 1;
                m_aTabBG[(int)eStore.Gem].depth = 6;
                m_aTabBG[(int)eStore.Item].depth = 1;
                m_aTabBG[(int)eStore.Package].depth = 1;
				m_aTabBG[(int)eStore.Subscrible].depth = 1;

                Utility.SetTextWithFont(m_ulTab[(int)eStore.RandBox], "[737b84]" + KW.Get("STR_MENU_STORE_00"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Potion], "[737b84]" + KW.Get("STR_MENU_STORE_01"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Item], "[737b84]" + KW.Get("STR_GOLD"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Gold], "[ffaa00]" + KW.Get("STR_MENU_STORE_02"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Package], "[737b84]" + KW.Get("STR_PACKAGE00"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Subscrible], "[737b84]" + KW.Get("STR_SUBSCRIBE"), true, true);
                m_goTab[(int)eStore.RandBox].gameObject.SetActive(false);
                m_goTab[(int)eStore.Potion].gameObject.SetActive(true);
                m_goTab[(int)eStore.Gold].gameObject.SetActive(true);
                m_goTab[(int)eStore.Gem].gameObject.SetActive(true);
				m_goTab[(int)eStore.Item ].gameObject.SetActive(false);
				m_goTab[(int)eStore.Package].gameObject.SetActive(true);
				if(FenvirioSDKAndroidManager.instance.payMarketId == FenvirioCommon.PayMarketId.GOOGLE_PLAY)
				{
		            m_goTab[(int)eStore.Subscrible].gameObject.SetActive(true);
				}
				else
				{
		            m_goTab[(int)eStore.Subscrible].gameObject.SetActive(false);
				}
                m_goTab[(int)eStore.GHero].gameObject.SetActive(false);
                m_goTab[(int)eStore.GItem].gameObject.SetActive(false);
                m_goTab[(int)eStore.GPet].gameObject.SetActive(false);
                m_goTab[(int)eStore.GCard].gameObject.SetActive(false);
                break;
            // Package case: the Package background and label are both marked as selected.
            case eStore.Package:
                m_aTabBG[(int)eStore.RandBox].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Potion].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Gold].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Gem].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.Item].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Package].spriteName = "Btn_RN_Tab01_Enable";
				m_aTabBG[(int)eStore.Subscrible].spriteName = "Btn_RN_Tab01_Disable";
				
                m_aTabBG[(int)eStore.RandBox].depth = 1;
                m_aTabBG[(int)eStore.Potion].depth = 1;
                m_aTabBG[(int)eStore.Gold].depth = 1;
                m_aTabBG[(int)eStore.Gem].depth = 1;
                m_aTabBG[(int)eStore.Item].depth = 1;
                m_aTabBG[(int)eStore.Package].depth = 6;
				m_aTabBG[(int)eStore.Subscrible].depth = 1;

                Utility.SetTextWithFont(m_ulTab[(int)eStore.RandBox], "[737b84]" + KW.Get("STR_MENU_STORE_00"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Potion], "[737b84]" + KW.Get("STR_MENU_STORE_01"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Item], "[737b84]" + KW.Get("STR_GOLD"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Gold], "[737b84]" + KW.Get("STR_MENU_STORE_02"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Package], "[ffaa00]" + KW.Get("STR_PACKAGE00"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Subscrible], "[737b84]" + KW.Get("STR_SUBSCRIBE"), true, true);
                m_goTab[(int)eStore.RandBox].gameObject.SetActive(false);
                m_goTab[(int)eStore.Potion].gameObject.SetActive(true);
                m_goTab[(int)eStore.Gold].gameObject.SetActive(true);
                m_goTab[(int)eStore.Gem].gameObject.SetActive(true);
				m_goTab[(int)eStore.Item ].gameObject.SetActive(false);
				m_goTab[(int)eStore.Package].gameObject.SetActive(true);
				if(FenvirioSDKAndroidManager.instance.payMarketId == FenvirioCommon.PayMarketId.GOOGLE_PLAY)
				{
		            m_goTab[(int)eStore.Subscrible].gameObject.SetActive(true);
				}
				else
				{
		            m_goTab[(int)eStore.Subscrible].gameObject.SetActive(false);
				}
                m_goTab[(int)eStore.GHero].gameObject.SetActive(false);
                m_goTab[(int)eStore.GItem].gameObject.SetActive(false);
                m_goTab[(int)eStore.GPet].gameObject.SetActive(false);
                m_goTab[(int)eStore.GCard].gameObject.SetActive(false);
                break;
            // Subscrible case: it styles the tabs like the other shop cases and also shows the
            // caution panel with its title and body text. UpdateUI turns that panel off before
            // calling here, so it is visible only while this tab is current.
            case eStore.Subscrible:
                m_aTabBG[(int)eStore.RandBox].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Potion].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Gold].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Gem].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.Item].spriteName = "Btn_RN_Tab01_Disable";
                m_aTabBG[(int)eStore.Package].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.Subscrible].spriteName = "Btn_RN_Tab01_Enable";
				
                m_aTabBG[(int)eStore.RandBox].depth = 1;
                m_aTabBG[(int)eStore.Potion].depth = 1;
                m_aTabBG[(int)eStore.Gold].depth = 1;
                m_aTabBG[(int)eStore.Gem].depth = 1;
                m_aTabBG[(int)eStore.Item].depth = 1;
                m_aTabBG[(int)eStore.Package].depth = 1;
				m_aTabBG[(int)eStore.Subscrible].depth = 6;

                Utility.SetTextWithFont(m_ulTab[(int)eStore.RandBox], "[737b84]" + KW.Get("STR_MENU_STORE_00"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Potion], "[737b84]" + KW.Get("STR_MENU_STORE_01"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Item], "[737b84]" + KW.Get("STR_GOLD"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Gold], "[737b84]" + KW.Get("STR_MENU_STORE_02"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Package], "[737b84]" + KW.Get("STR_PACKAGE00"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.Subscrible], "[ffaa00]" + KW.Get("STR_SUBSCRIBE"), true, true);
                m_goTab[(int)eStore.RandBox].gameObject.SetActive(false);
                m_goTab[(int)eStore.Potion].gameObject.SetActive(true);
                m_goTab[(int)eStore.Gold].gameObject.SetActive(true);
                m_goTab[(int)eStore.Gem].gameObject.SetActive(true);
				m_goTab[(int)eStore.Item ].gameObject.SetActive(false);
				m_goTab[(int)eStore.Package].gameObject.SetActive(true);
				if(FenvirioSDKAndroidManager.instance.payMarketId == FenvirioCommon.PayMarketId.GOOGLE_PLAY)
				{
		            m_goTab[(int)eStore.Subscrible].gameObject.SetActive(true);
				}
				else
				{
		            m_goTab[(int)eStore.Subscrible].gameObject.SetActive(false);
				}
                m_goTab[(int)eStore.GHero].gameObject.SetActive(false);
                m_goTab[(int)eStore.GItem].gameObject.SetActive(false);
                m_goTab[(int)eStore.GPet].gameObject.SetActive(false);
                m_goTab[(int)eStore.GCard].gameObject.SetActive(false);
                m_goCaution.SetActive(true);
                Utility.SetTextWithFont(m_ulCautionTitle, KW.Get("STR_SUBSCRIBE_MSG02"), true, true);
                Utility.SetTextWithFont(m_ulCautionInfo, KW.Get("STR_SUBSCRIBE_MSG03"), true, true);
				
	            break;
            // Cases GHero, GItem, GCard and GPet style only the four G-prefixed backgrounds and
            // labels. They hide every shop tab root and show the four G tab roots.
            case eStore.GHero:
				m_aTabBG[(int)eStore.GHero].spriteName = "Btn_RN_Tab01_Enable";
				m_aTabBG[(int)eStore.GCard].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.GItem ].spriteName = "Btn_RN_Tab01_Disable";
            	m_aTabBG[(int)eStore.GPet].spriteName = "Btn_RN_Tab01_Disable";
				
                m_aTabBG[(int)eStore.GHero].depth = 6;
                m_aTabBG[(int)eStore.GCard].depth = 1;
                m_aTabBG[(int)eStore.GItem].depth = 1;
                m_aTabBG[(int)eStore.GPet].depth = 1;
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GHero], "[ffaa00]" + KW.Get("STR_TITLE_23"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GItem], "[737b84]" + KW.Get("STR_MENU_ITEM"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GCard], "[737b84]" + KW.Get("STR_ITEM_22_4"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GPet], "[737b84]" + KW.Get("STR_BOOK13"), true, true);
                m_goTab[(int)eStore.RandBox].gameObject.SetActive(false);
                m_goTab[(int)eStore.Potion].gameObject.SetActive(false);
                m_goTab[(int)eStore.Gold].gameObject.SetActive(false);
                m_goTab[(int)eStore.Gem].gameObject.SetActive(false);
				m_goTab[(int)eStore.Item].gameObject.SetActive(false);
				m_goTab[(int)eStore.Package].gameObject.SetActive(false);
				m_goTab[(int)eStore.Subscrible].gameObject.SetActive(false);
                m_goTab[(int)eStore.GHero].gameObject.SetActive(true);
				m_goTab[(int)eStore.GItem].gameObject.SetActive(true);
				m_goTab[(int)eStore.GPet].gameObject.SetActive(true);
                m_goTab[(int)eStore.GCard].gameObject.SetActive(true);
				
				// Each G-prefixed tab also shows the mileage panel. It is refreshed from
				// Store.m_possibleMileageData and Store.m_nextMileageData on every tab change.
				UpdateUI_Mileage();
	            break;
            // Same as the GHero case, with GItem highlighted.
            case eStore.GItem:
				m_aTabBG[(int)eStore.GHero].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.GCard].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.GItem ].spriteName = "Btn_RN_Tab01_Enable";
            	m_aTabBG[(int)eStore.GPet].spriteName = "Btn_RN_Tab01_Disable";
				
                m_aTabBG[(int)eStore.GHero].depth = 1;
                m_aTabBG[(int)eStore.GCard].depth = 1;
                m_aTabBG[(int)eStore.GItem].depth = 6;
                m_aTabBG[(int)eStore.GPet].depth = 1;
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GHero], "[737b84]" + KW.Get("STR_TITLE_23"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GItem], "[ffaa00]" + KW.Get("STR_MENU_ITEM"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GCard], "[737b84]" + KW.Get("STR_ITEM_22_4"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GPet], "[737b84]" + KW.Get("STR_BOOK13"), true, true);
                m_goTab[(int)eStore.RandBox].gameObject.SetActive(false);
                m_goTab[(int)eStore.Potion].gameObject.SetActive(false);
                m_goTab[(int)eStore.Gold].gameObject.SetActive(false);
                m_goTab[(int)eStore.Gem].gameObject.SetActive(false);
				m_goTab[(int)eStore.Item].gameObject.SetActive(false);
				m_goTab[(int)eStore.Package].gameObject.SetActive(false);
				m_goTab[(int)eStore.Subscrible].gameObject.SetActive(false);
                m_goTab[(int)eStore.GHero].gameObject.SetActive(true);
				m_goTab[(int)eStore.GItem].gameObject.SetActive(true);
				m_goTab[(int)eStore.GPet].gameObject.SetActive(true);
                m_goTab[(int)eStore.GCard].gameObject.SetActive(true);
				
				UpdateUI_Mileage();
                break;
            // Same as the GHero case, with GCard highlighted.
            case eStore.GCard:
				m_aTabBG[(int)eStore.GHero].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.GCard].spriteName = "Btn_RN_Tab01_Enable";
				m_aTabBG[(int)eStore.GItem ].spriteName = "Btn_RN_Tab01_Disable";
            	m_aTabBG[(int)eStore.GPet].spriteName = "Btn_RN_Tab01_Disable";
				
                m_aTabBG[(int)eStore.GHero].depth = 1;
                m_aTabBG[(int)eStore.GCard].depth = 6;
                m_aTabBG[(int)eStore.GItem].depth = 1;
                m_aTabBG[(int)eStore.GPet].depth = 1;
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GHero], "[737b84]" + KW.Get("STR_TITLE_23"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GItem], "[737b84]" + KW.Get("STR_MENU_ITEM"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GCard], "[ffaa00]" + KW.Get("STR_ITEM_22_4"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GPet], "[737b84]" + KW.Get("STR_BOOK13"), true, true);
                m_goTab[(int)eStore.RandBox].gameObject.SetActive(false);
                m_goTab[(int)eStore.Potion].gameObject.SetActive(false);
                m_goTab[(int)eStore.Gold].gameObject.SetActive(false);
                m_goTab[(int)eStore.Gem].gameObject.SetActive(false);
				m_goTab[(int)eStore.Item].gameObject.SetActive(false);
				m_goTab[(int)eStore.Package].gameObject.SetActive(false);
				m_goTab[(int)eStore.Subscrible].gameObject.SetActive(false);
                m_goTab[(int)eStore.GHero].gameObject.SetActive(true);
				m_goTab[(int)eStore.GItem].gameObject.SetActive(true);
				m_goTab[(int)eStore.GPet].gameObject.SetActive(true);
                m_goTab[(int)eStore.GCard].gameObject.SetActive(true);
				
				UpdateUI_Mileage();
                break;
            // Same as the GHero case, with GPet highlighted.
            case eStore.GPet:
				m_aTabBG[(int)eStore.GHero].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.GCard].spriteName = "Btn_RN_Tab01_Disable";
				m_aTabBG[(int)eStore.GItem ].spriteName = "Btn_RN_Tab01_Disable";
            	m_aTabBG[(int)eStore.GPet].spriteName = "Btn_RN_Tab01_Enable";
				
                m_aTabBG[(int)eStore.GHero].depth = 1;
                m_aTabBG[(int)eStore.GCard].depth = 1;
                m_aTabBG[(int)eStore.GItem].depth = 1;
                m_aTabBG[(int)eStore.GPet].depth = 6;
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GHero], "[737b84]" + KW.Get("STR_TITLE_23"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GItem], "[737b84]" + KW.Get("STR_MENU_ITEM"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GCard], "[737b84]" + KW.Get("STR_ITEM_22_4"), true, true);
                Utility.SetTextWithFont(m_ulTab[(int)eStore.GPet], "[ffaa00]" + KW.Get("STR_BOOK13"), true, true);
                m_goTab[(int)eStore.RandBox].gameObject.SetActive(false);
                m_goTab[(int)eStore.Potion].gameObject.SetActive(false);
                m_goTab[(int)eStore.Gold].gameObject.SetActive(false);
                m_goTab[(int)eStore.Gem].gameObject.SetActive(false);
				m_goTab[(int)eStore.Item].gameObject.SetActive(false);
				m_goTab[(int)eStore.Package].gameObject.SetActive(false);
				m_goTab[(int)eStore.Subscrible].gameObject.SetActive(false);
                m_goTab[(int)eStore.GHero].gameObject.SetActive(true);
				m_goTab[(int)eStore.GItem].gameObject.SetActive(true);
				m_goTab[(int)eStore.GPet].gameObject.SetActive(true);
                m_goTab[(int)eStore.GCard].gameObject.SetActive(true);
				
				UpdateUI_Mileage();
                break;
        }
    }

    /// <summary>
    /// Switches to tab nState and rebuilds the list. The order matters: the caution panel is hidden
    /// and m_UIState set first, then UpdateUIPeriod refreshes the list data, and UpdateUI_Tab
    /// restyles the tabs, possibly turning the caution panel back on. Only then is the list reset
    /// to its first line.
    /// </summary>
    public void UpdateUI(int nState)
    {
        // Does nothing until Store.m_aItem is loaded, so m_UIState keeps its old value.
        if (Store.m_aItem == null)
            return;

        // Same-tab guard: clicking the current tab again, or calling Show with the current state,
        // skips the rebuild entirely.
        if ((int)m_UIState == nState)
            return;

        // The NPC texture is reloaded from the UITexture_Etc bundle on every tab change.
        CpTweenCmd.Texture(m_utStoreGirl.gameObject, "UITexture_Etc", "StoreNpc", 0.0f, false);

        m_goCaution.SetActive(false);
        // The raw int is cast without a range check. A value outside the listed cases, such as
        // eStore.CNT, passes UpdateList's guard as a no-op and then reaches the default branch,
        // which only logs.
        m_UIState = (eStore)nState;
		UpdateUIPeriod();
        UpdateUI_Tab();

        switch ( m_UIState )
        {
            case eStore.RandBox:
            case eStore.Potion:
            case eStore.Item:
            case eStore.Gold:
            case eStore.Gem:
            case eStore.Package:
			case eStore.Subscrible:
            case eStore.GHero:
            case eStore.GItem:
            case eStore.GCard:
            case eStore.GPet:
                m_Store_Clipping.gameObject.SetActive( true );

                m_CpUIList.m_nItemCnt = Store.m_aItem[(int)m_UIState].Count;
                m_CpUIList.m_nStartLineIdx = 0;
				m_CpUIList.Reposition ();
                m_CpUIList.UpdateListAll();

				m_DragablePanel.DisableSpring();
				m_DragablePanel.ResetPosition();
				// RestrictWithinBounds is called after the reset, keeping the scroll position
				// inside the content of the new list.
				m_DragablePanel.RestrictWithinBounds( false );
                break;
            default:
                CpDebug.Log("Wrong Store State - Call by DC");
                break;
        }
    }

    /// <summary>
    /// Refreshes the list for the current tab by delegating to the static UpdateList.
    /// </summary>
    public void UpdateUIPeriod()
    {
		UpdateList();
    }
	
	/// <summary>
	/// Reloads the slots for the current tab from Store.m_aItem. It is static, so it can be called
	/// without an instance reference, and it returns quietly when the store was never loaded or no
	/// tab is current.
	/// </summary>
	public static void UpdateList()
	{
		if (m_This == null || m_UIState == eStore.CNT)
            return;
		
        // The count is read before the sort. Sorting leaves the count unchanged but can reorder
        // the entries, so for Package each data index may point to a different item after this
        // call.
        m_This.m_CpUIList.m_nItemCnt = Store.m_aItem[(int)m_UIState].Count;
		if (m_UIState == eStore.Package) {
			// Only the Package list is sorted in place with Store.Sort_List_Vaild. The sort
			// changes the shared Store data, not just its display.
			Store.m_aItem[(int)m_UIState].Sort(Store.Sort_List_Vaild);
		}
		m_This.m_DragablePanel.ResetPosition();
		m_This.m_CpUIList.Reposition ();
        m_This.m_CpUIList.UpdateListAll();
	}
	
    /// <summary>
    /// List callback that binds one slot to one data entry. nListIdx picks a view in m_aItem, and
    /// nDataIdx picks an entry of Store.m_aItem for the current tab. The slot is hidden, and the
    /// method returns early, when the indices are out of range or the item is filtered out.
    /// Otherwise it fills the texts and icon, the button visibility, the cost text, any period
    /// countdown and the money icons, in that order.
    /// </summary>
    public void UpdateUI_Slot(int nListIdx, int nDataIdx)
    {
        if( (int)m_UIState < 0 || (int)m_UIState >= (int)eStore.CNT )
            return;

        if( nListIdx < 0 || nListIdx >= m_aItem.Length )
            return;

        // Data index past the end hides the slot. For example, with eight slots but five items,
        // slots asked for data 5 to 7 are turned off.
        if ( nDataIdx < 0 || nDataIdx >= Store.m_aItem[(int)m_UIState].Count) {
            m_aItem[nListIdx].gameObject.SetActive(false);
            return;
        }

        // The entry whose Code is "GeStore12" is hidden whenever the pay market is not
        // GOOGLE_PLAY.
        if (FenvirioSDKAndroidManager.instance.payMarketId != FenvirioCommon.PayMarketId.GOOGLE_PLAY && Store.m_aItem[(int)m_UIState][nDataIdx].Code == "GeStore12") {
            m_aItem[nListIdx].gameObject.SetActive(false);
            return;
        }
        // Items that Store.CanBuy rejects are hidden rather than shown disabled.
        if ( Store.CanBuy(Store.m_aItem[(int)m_UIState][nDataIdx]) == false) {
            m_aItem[nListIdx].gameObject.SetActive(false);
            return;
        }
        // A slot is reactivated only after passing every filter, so a pooled slot hidden for an
        // earlier item becomes visible again here.
        m_aItem[nListIdx].gameObject.SetActive(true);

        // A KW code of "-1" hides the help button. Any other value shows it.
        if (Store.m_aItem[(int)m_UIState][nDataIdx].strKWCode == "-1")
            m_aItem[nListIdx].m_goHelp.SetActive(false);
        else
            m_aItem[nListIdx].m_goHelp.SetActive(true);

        // Stays 0 for any nTimeType other than the free Unit, Item and Card types. That makes the
        // check below always take the "available" branch for a non-negative server time.
        long tLastFree = 0;
        
        // m_nValue keeps the item's nTimeType on the slot. The branch below compares it with 0,
        // and it picks which last-free timestamp from User.data applies.
        m_aItem[nListIdx].m_nValue = Store.m_aItem[(int)m_UIState][nDataIdx].nTimeType;
        switch (m_aItem[nListIdx].m_nValue)
        {
            case (int)eFreeType.Unit:
                tLastFree = User.data.tLastStoreFreeUnit;
                break;
            case (int)eFreeType.Item:
                tLastFree = User.data.tLastStoreFreeItem;
                break;
            case (int)eFreeType.Card:
                tLastFree = User.data.tLastStoreFreeCard;
                break;
            default:
                break;
        }

        //무료 시간 체크
        if (tLastFree - User.m_tCurServerTime <= 0)
        {
            m_aItem[nListIdx].m_goTimeLabel.SetActive(false);
            // With nTimeType 0 only the normal top button is shown. Any other free type replaces
            // it with the free-draw button, labelled from STR_FREE DRAW_00.
            if (m_aItem[nListIdx].m_nValue == 0)
			{
				m_aItem[nListIdx].m_goTopBtn.SetActive(true);
                m_aItem[nListIdx].m_goBtnFree.SetActive(false);
            }
            else
            {
                Utility.SetTextWithFont(m_aItem[nListIdx].m_uIBtnText, KW.Get("STR_FREE DRAW_00"), true, true);
				m_aItem[nListIdx].m_goTopBtn.SetActive( false );
                m_aItem[nListIdx].m_goBtnFree.SetActive(true);
            }
        }
        else
        {
            m_aItem[nListIdx].m_goBtnFree.SetActive(false);
			m_aItem[nListIdx].m_goTopBtn.SetActive(true	);
            m_aItem[nListIdx].m_goTimeLabel.SetActive(true);
            // Slots are reused, so a countdown coroutine from a previous item must be stopped
            // before a new one starts. Otherwise two countdowns would drive the same slot.
            if (m_aItem[nListIdx].m_CoUpdate != null)
            {
                m_aItem[nListIdx].StopCoroutine(m_aItem[nListIdx].m_CoUpdate);
            }
            m_aItem[nListIdx].m_CoUpdate = m_aItem[nListIdx].CoUpdate();
            m_aItem[nListIdx].StartCoroutine(m_aItem[nListIdx].m_CoUpdate);
        }

        // Name and Desc are arrays indexed by the current Main.m_eLanguage value.
        Utility.SetTextWithFont(m_aItem[nListIdx].m_ulItemName, Store.m_aItem[(int)m_UIState][nDataIdx].Name[(int)Main.m_eLanguage], true, true);
        Utility.SetTextWithFont(m_aItem[nListIdx].m_Desc,       Store.m_aItem[(int)m_UIState][nDataIdx].Desc[(int)Main.m_eLanguage], true, true);
    	CpTweenCmd.Texture(m_aItem[nListIdx].m_utTexIocn.gameObject, m_strStore, Store.m_aItem[(int)m_UIState][nDataIdx].IconCode, 0.0f, false);
		
        // Effect colour is the RGB triple 99, 73, 45, each divided by 255 into Unity's 0 to 1
        // range. The name label is then resized along X with 300.0f as its limit.
        m_aItem[nListIdx].m_ulItemName.effectColor = new Color(99 / 255.0f, 73 / 255.0f, 45 / 255.0f);
        CpLabel.ResizeLabel_X(m_aItem[nListIdx].m_ulItemName, 300.0f );
		// 보석 UI 연출
		m_sbGold.Length = 0;
        m_sbBottomGem.Length = 0;
        m_sbTopGem.Length = 0;
        switch ( m_UIState )
        {
            // Package cost: on ONE_STORE the StoreTbl row is found through Store.ConvertPID of the
            // ProductID, and its raw fCost follows a backslash prefix with no digit grouping. On
            // other markets the row is found by nIdx, CheckPID appends the product's price text,
            // and for non-Cash rows fCost in n0 format is appended after it.
            case eStore.Package:
				if (FenvirioSDKAndroidManager.instance.MarketId == GameMarketId.ONE_STORE) {
                    CStoreData tbl = StoreTbl.GetData(Store.ConvertPID(Store.m_aItem[(int)m_UIState][nDataIdx].ProductID));
                    m_sbBottomGem.AppendFormat("{0}", "\\ " + tbl.fCost);
                    Utility.SetTextWithFont(m_aItem[nListIdx].m_ulBottomCost, m_sbBottomGem.ToString(), true, true);
                }
                else {
                    CStoreData tbl = StoreTbl.GetData(Store.m_aItem[(int)m_UIState][nDataIdx].nIdx);
                    CheckPID(tbl);
                    if (tbl.emoney != eMoneyType.Cash)
                        m_sbBottomGem.AppendFormat("{0}", tbl.fCost.ToString("n0"));
                    Utility.SetTextWithFont(m_aItem[nListIdx].m_ulBottomCost, m_sbBottomGem.ToString(), true, true);
                }
				// Package items use only the bottom button. The top and free buttons are hidden
				// even if the free-time check above showed one.
				m_aItem[nListIdx].m_goTopBtn.SetActive(false);
				m_aItem[nListIdx].m_goBtnFree.SetActive(false);
                m_aItem[nListIdx].m_usBottomBtn.spriteName = "Btn_RN02";
                
                break;
            // Gem cost follows the same lookup as Package, but on other markets only the CheckPID
            // text is shown. fCost is never appended.
            case eStore.Gem:
                if (FenvirioSDKAndroidManager.instance.MarketId == GameMarketId.ONE_STORE) {
                    CStoreData tbl = StoreTbl.GetData(Store.ConvertPID(Store.m_aItem[(int)m_UIState][nDataIdx].ProductID));
                    m_sbBottomGem.AppendFormat("{0}", "\\ " + tbl.fCost);
                    Utility.SetTextWithFont(m_aItem[nListIdx].m_ulBottomCost, m_sbBottomGem.ToString(), true, true);
                }
                else {
                    CStoreData tbl = StoreTbl.GetData(Store.m_aItem[(int)m_UIState][nDataIdx].nIdx);
                    CheckPID(tbl);
                    Utility.SetTextWithFont(m_aItem[nListIdx].m_ulBottomCost, m_sbBottomGem.ToString(), true, true);
                }
					m_aItem[nListIdx].m_goTopBtn.SetActive(false);
					m_aItem[nListIdx].m_goBtnFree.SetActive(false);
			        m_aItem[nListIdx].m_usBottomBtn.spriteName = "Btn_RN02";
                    break;
            // Potion and Gold show the item's own fCost with digit grouping. For example, 12500
            // becomes "12,500" in a culture that groups with commas.
            case eStore.Potion:
            case eStore.Gold:
				m_aItem[nListIdx].m_goTopBtn.SetActive(false);
				m_aItem[nListIdx].m_goBtnFree.SetActive(false);
				m_sbBottomGem.AppendFormat("{0}", Store.m_aItem[(int)m_UIState][nDataIdx].fCost.ToString("n0"));
				Utility.SetTextWithFont(m_aItem[nListIdx].m_ulBottomCost, m_sbBottomGem.ToString(), true, true);
                m_aItem[nListIdx].m_usBottomBtn.spriteName = "Btn_RN02";
                break;
            case eStore.Subscrible:
				m_aItem[nListIdx].m_goTopBtn.SetActive(false);
				m_aItem[nListIdx].m_goBtnFree.SetActive(false);
                
                // The subscription price text comes from SubscribeCost, which depends on the
                // language and on a few exact cost values.
                m_sbBottomGem.AppendFormat("{0}", SubscribeCost(Store.m_aItem[(int)m_UIState][nDataIdx].fCost));
				Utility.SetTextWithFont(m_aItem[nListIdx].m_ulBottomCost, m_sbBottomGem.ToString(), true, true);
                m_aItem[nListIdx].m_usBottomBtn.spriteName = "Btn_RN02";
                
                break;
			// Gacha tabs show two offers per slot: the item's own fCost on the top button, and the
			// StoreTbl row at nIdx + 1 on the bottom. For example, an item with nIdx 40 shows its
			// own cost on top and the cost of row 41 below.
			case eStore.GHero:
			case eStore.GItem:
			case eStore.GCard:
                m_sbTopGem.AppendFormat("{0}", Store.m_aItem[(int)m_UIState][nDataIdx].fCost.ToString("n0"));
				Utility.SetTextWithFont(m_aItem[nListIdx].m_ulTopCost, m_sbTopGem.ToString(), true, true);
				int idx = Store.m_aItem[(int)m_UIState][nDataIdx].nIdx + 1;
				CStoreData gachaTbl = StoreTbl.GetData(idx);

				m_sbBottomGem.AppendFormat("{0}", gachaTbl.fCost.ToString("n0"));
				Utility.SetTextWithFont(m_aItem[nListIdx].m_ulBottomCost, m_sbBottomGem.ToString(), true, true);

				// The bottom button sprite follows the next row's reward type: Gacha_11 uses
				// btn_gacha00, and a Gacha row paid in HeroCoin uses btn_gacha01. Anything else
				// uses the plain Btn_RN02.
				switch ( gachaTbl.itemType )
                {
					case eRewardType.Gacha_11:
						m_aItem[nListIdx].m_usBottomBtn.spriteName = "btn_gacha00";
						break;
					case eRewardType.Gacha:
						if (gachaTbl.emoney == eMoneyType.HeroCoin)
						{
							m_aItem[nListIdx].m_usBottomBtn.spriteName = "btn_gacha01";
						}
						else
						{
							m_aItem[nListIdx].m_usBottomBtn.spriteName = "Btn_RN02";
						}
						break;
					default:
						m_aItem[nListIdx].m_usBottomBtn.spriteName = "Btn_RN02";
						break;
				}
				break;
			// GPet shows a single bottom price from the item's fCost, like the Potion and Gold
			// tabs.
			case eStore.GPet:
				m_aItem[nListIdx].m_goTopBtn.SetActive(false);
				m_aItem[nListIdx].m_goBtnFree.SetActive(false);
				m_sbBottomGem.AppendFormat("{0}", Store.m_aItem[(int)m_UIState][nDataIdx].fCost.ToString("n0"));
				Utility.SetTextWithFont(m_aItem[nListIdx].m_ulBottomCost, m_sbBottomGem.ToString(), true, true);
				m_aItem[nListIdx].m_usBottomBtn.spriteName = "Btn_RN02";
                break;
			default:
                break;
        }

        // 기간제 상품 처리
        double exDate = 0;
        if(Store.m_aItem[(int)m_UIState][nDataIdx].itemType == eRewardType.Period || Store.m_aItem[(int)m_UIState][nDataIdx].itemType == eRewardType.Package)
        {
            switch ((eFreeType)Store.m_aItem[(int)m_UIState][nDataIdx].nTimeType)
            {
                case eFreeType.LevelUp:
                    exDate = User.m_aPeriodTime[(int)ePeriodType.Level];
                    break;
                case eFreeType.PowerUp:
                    exDate = User.m_aPeriodTime[(int)ePeriodType.Power];
                    break;
                case eFreeType.Happiness:
                    exDate = User.m_aPeriodTime[(int)ePeriodType.DailyPayment];
                    break;
                case eFreeType.Month:
                    exDate = User.m_aPeriodTime[(int)ePeriodType.OneMonth];
                    break;
                case eFreeType.Substance:
                    exDate = User.m_aPeriodTime[(int)ePeriodType.Bonus];
                    break;
                case eFreeType.Period:
                case eFreeType.PremiumPeriod:
                    // Period and PremiumPeriod both use whichever of the user's UserPeriod and
                    // PremiumPeriod times is later.
                    if (User.m_aPeriodTime[(int)ePeriodType.UserPeriod] >= User.m_aPeriodTime[(int)ePeriodType.PremiumPeriod])
                        exDate = User.m_aPeriodTime[(int)ePeriodType.UserPeriod];
                    else
                        exDate = User.m_aPeriodTime[(int)ePeriodType.PremiumPeriod];
                    break;
                default:
                    break;
            }

            // Both DateTimes start from the same base, so the offset cancels and st equals exDate
            // minus Party.m_CurServerTime in seconds. For example, 90000 seconds remaining gives
            // Days 1, Hours 1.
            TimeSpan st = new DateTime(1970, 1, 1, 9, 0, 0).AddSeconds(exDate) - new DateTime(1970, 1, 1, 9, 0, 0).AddSeconds(Party.m_CurServerTime);

            // 월정액 무제한 처리
            if(Store.m_aItem[(int)m_UIState][nDataIdx].nTimeType == (int)eFreeType.Substance ||
                Store.m_aItem[(int)m_UIState][nDataIdx].nTimeType == (int)eFreeType.Bonus  )
            {
                if (st.Days > 1)
                {
                    m_aItem[nListIdx].m_usBottomBtn.spriteName = "Img_Box00_Gray";

                    if (st.Days >= 1)
                    {
                        Utility.SetTextWithFont(m_aItem[nListIdx].m_ulBottomCost, string.Format(KW.Get("STR_PACKAGE02"), st.Days), true, true);
                    }
                    else if (st.Days < 1 && st.Hours >= 1)
                    {
                        Utility.SetTextWithFont(m_aItem[nListIdx].m_ulBottomCost, string.Format(KW.Get("STR_PACKAGE03"), st.Hours), true, true);
                    }
                    else if (st.Hours < 1 && st.Minutes >= 1)
                    {
                        Utility.SetTextWithFont(m_aItem[nListIdx].m_ulBottomCost, string.Format(KW.Get("STR_PACKAGE04"), st.Minutes), true, true);
                    }
                }
            }
            else if (st.TotalSeconds > 0)
            {
                m_aItem[nListIdx].m_usBottomBtn.spriteName = "Img_Box00_Gray";

                // Remaining time is shown in the largest non-zero unit: days, then hours, then
                // minutes. With under one minute left the button is grayed, but the earlier cost
                // text stays.
                if (st.Days >= 1)
                {
                    Utility.SetTextWithFont(m_aItem[nListIdx].m_ulBottomCost, string.Format(KW.Get("STR_PACKAGE02"), st.Days), true, true);
                }
                else if (st.Days < 1 && st.Hours >= 1)
                {
                    Utility.SetTextWithFont(m_aItem[nListIdx].m_ulBottomCost, string.Format(KW.Get("STR_PACKAGE03"), st.Hours), true, true);
                }
                else if (st.Hours < 1 && st.Minutes >= 1)
                {
                    Utility.SetTextWithFont(m_aItem[nListIdx].m_ulBottomCost, string.Format(KW.Get("STR_PACKAGE04"), st.Minutes), true, true);
                }
            }
        }

        // 정기결제 체크
        if ( Store.m_aItem[(int)m_UIState][nDataIdx].estore == eStore.Subscrible )
        {
            switch ((eFreeType)Store.m_aItem[(int)m_UIState][nDataIdx].nTimeType)
            {
                case eFreeType.FirstSubscribe:
                    if (Store.m_bFirstProduct)
                        m_aItem[nListIdx].m_usBottomBtn.spriteName = "Img_Box00_Gray";
                    break;
                case eFreeType.SecendSubscribe:
                    if (Store.m_bSecendProduct)
                        m_aItem[nListIdx].m_usBottomBtn.spriteName = "Img_Box00_Gray";
                    break;
                case eFreeType.ThirdSubscribe:
                    if (Store.m_bThirdProduct)
                        m_aItem[nListIdx].m_usBottomBtn.spriteName = "Img_Box00_Gray";
                    break;
                case eFreeType.FourthSubscribe:
                    if (Store.m_bFourthProduct)
                        m_aItem[nListIdx].m_usBottomBtn.spriteName = "Img_Box00_Gray";
                    break;
                case eFreeType.FifthSubscribe:
                    if (Store.m_bFifthProduct)
                        m_aItem[nListIdx].m_usBottomBtn.spriteName = "Img_Box00_Gray";
                    break;
                default:
                    break;
                
            }
        }


        // 보석 종류와 가격으로 구매버튼 UI 구성
		switch ( Store.m_aItem[(int)m_UIState][nDataIdx].emoney )
        {
			case eMoneyType.Cash:
				m_aItem[nListIdx].m_usBottomIcon.gameObject.SetActive(false);
				break;
			case eMoneyType.HeroCoin:
				m_aItem[nListIdx].m_usBottomIcon.spriteName = "Img_Lobby_HeroCoin";
				m_aItem[nListIdx].m_usBottomIcon.gameObject.SetActive(true);
				m_aItem[nListIdx].m_usTopIcon.spriteName = "Img_Lobby_HeroCoin";
				m_aItem[nListIdx].m_usTopIcon.gameObject.SetActive(true);
				break;
			case eMoneyType.Gold:
				m_aItem[nListIdx].m_usBottomIcon.spriteName = "Img_Lobby_Gold";
				m_aItem[nListIdx].m_usBottomIcon.gameObject.SetActive(true);
				m_aItem[nListIdx].m_usTopIcon.spriteName = "Img_Lobby_Gold";
				m_aItem[nListIdx].m_usTopIcon.gameObject.SetActive(true);
				break;
			default:
				m_aItem[nListIdx].m_usBottomIcon.spriteName = "Img_Lobby_Jem";
				m_aItem[nListIdx].m_usBottomIcon.gameObject.SetActive(true);
				m_aItem[nListIdx].m_usTopIcon.spriteName = "Img_Lobby_Jem";
				m_aItem[nListIdx].m_usTopIcon.gameObject.SetActive(true);
				break;
        }
    }
	
	/// <summary>
	/// Fills the mileage panel. The reward icon and grade badge come from m_possibleMileageData,
	/// and the gauge shows progress from that reward's threshold toward m_nextMileageData.
	/// </summary>
	public void UpdateUI_Mileage()
	{
		m_goMileage.SetActive(true);
		Utility.SetTextWithFont(m_ulMileageTitle, KW.Get("STR_MILEAGE_00"), true, true);
		
    	string strBundle	 = "UITexture_Icon_Item";
    	string strIcon   = "Icon_Store_M_Blackbox";
		// With no reward reachable yet, the black box icon and the N badge are shown.
		if (Store.m_possibleMileageData == null)
		{
	    	CpTweenCmd.Texture(m_mileageItem.m_Icon.gameObject, strBundle, strIcon, 0.0f, false);
			m_usMileageIcon.gameObject.SetActive(true);
			m_usMileageIcon.spriteName = "Img_Store_M_N";
		}
		else
		{
			m_usMileageIcon.gameObject.SetActive(true);
			// The reward's item data comes from ItemTbl by the gift code. wIdx 1, 2 and 3 pick the
			// bronze, silver and gold box icons with badges B, A and S. Any other wIdx keeps the
			// black box icon and leaves the badge sprite unchanged.
			CItemData tbl = ItemTbl.GetData( Store.m_possibleMileageData.gift.Code );
	        m_mileageItem.UpdateData( tbl );
    		switch(Store.m_possibleMileageData.wIdx)
    		{
    			case 1:
  		  			strIcon = "Icon_Store_M_bronzebox";
					m_usMileageIcon.spriteName = "Img_Store_M_B";
			    break;
			    case 2:
  		  			strIcon = "Icon_Store_M_Silverbox";
					m_usMileageIcon.spriteName = "Img_Store_M_A";
			    break;
			    case 3:
  		  			strIcon = "Icon_Store_M_Goldbox";
					m_usMileageIcon.spriteName = "Img_Store_M_S";
			    break;
			    default:
			    break;
    		}
    		
    		CpTweenCmd.Texture(m_mileageItem.m_Icon.gameObject, strBundle, strIcon, 0.0f, false);
		}
		
		// With no next reward, the gauge is full and the badge is set to S.
		if (Store.m_nextMileageData == null)
		{
			m_usMileageGage.fillAmount = 1;
  		  	strIcon = "Icon_Store_M_Goldbox";
			m_usMileageIcon.spriteName = "Img_Store_M_S";
		}
		else
		{
			// Progress is measured from the current reward's threshold. For example, with 150
			// mileage, a next threshold of 200 and a current threshold of 100, the fill is
			// (150-100)/(200-100) = 0.5. Without a current reward it is 150/200 = 0.75.
			float fGained = User.data.nMileage;
			float fRange = Store.m_nextMileageData.nMileage;
			if (Store.m_possibleMileageData != null)
			{
				fGained -= Store.m_possibleMileageData.nMileage;
				fRange -= Store.m_possibleMileageData.nMileage;
			}
			
			m_usMileageGage.fillAmount = fGained / fRange;
		}
	}

    /// <summary>
    /// Appends the display price for a StoreTbl row to m_sbBottomGem, chosen by its ProductID. It
    /// only appends; callers clear the builder first and then read it. An unmatched ProductID
    /// appends nothing, so the cost label stays empty or shows only the text appended later.
    /// </summary>
    public void CheckPID(CStoreData tbl)
    {
        // On ONE_STORE most product ids map to fixed literal strings. The one ending in .17 uses
        // Store.m_strStorePrice[16] instead. Ids ending .24, .25, .28, .33 and .34 have no entry
        // here.
        if (FenvirioSDKAndroidManager.instance.MarketId == GameMarketId.ONE_STORE) {

            if (tbl.ProductID == "com.fenvirio.gca.1")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 3,300");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.2")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 5,500");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.3")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 11,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.4")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 33,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.5")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 55,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.6")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 110,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.7")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 33,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.8")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 55,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.9")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 5,500");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.10")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 55,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.11")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 55,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.12")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 55,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.13")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 11,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.14")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 33,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.15")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 55,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.16")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 110,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.17")
            {
                m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[16]);
            }
            else if (tbl.ProductID == "com.fenvirio.gca.18")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 110,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.19")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 22,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.20")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 33,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.21")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 11,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.22")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 55,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.23")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 110,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.26")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 11,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.27")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 33,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.29")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 33,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.30")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 55,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.31")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 110,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.35")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 55,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.32")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 5,500");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.36")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 11,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.37")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 50,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.38")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 100,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.39")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 10,000");
            }
            else if (tbl.ProductID == "com.fenvirio.gca.40")
            {
                m_sbBottomGem.AppendFormat("{0}", "\\ 33,000");
            }
        }
        else {
        // On other markets the text comes from Store.m_strStorePrice. Ids ending .1 through .27
        // use index number minus one, and the later ids in the order listed use indices 27 through
        // 36: .29, .30, .31, .35, .32, .36, .37, .38, .39, .40. Index order and id order differ
        // around .35 and .32.
        if (tbl.ProductID == "com.fenvirio.gca.1")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[0]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.2")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[1]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.3")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[2]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.4")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[3]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.5")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[4]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.6")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[5]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.7")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[6]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.8")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[7]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.9")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[8]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.10")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[9]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.11")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[10]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.12")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[11]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.13")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[12]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.14")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[13]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.15")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[14]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.16")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[15]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.17")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[16]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.18")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[17]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.19")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[18]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.20")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[19]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.21")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[20]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.22")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[21]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.23")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[22]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.24")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[23]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.25")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[24]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.26")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[25]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.27")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[26]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.29")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[27]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.30")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[28]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.31")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[29]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.35")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[30]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.32")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[31]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.36")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[32]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.37")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[33]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.38")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[34]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.39")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[35]);
        }
        else if (tbl.ProductID == "com.fenvirio.gca.40")
        {
            m_sbBottomGem.AppendFormat("{0}", Store.m_strStorePrice[36]);
        }
        }
    }

    /// <summary>
    /// Picks a cost icon sprite name from the money type of the current tab's entry at
    /// m_nCurrDataIdx. Only a null m_This is guarded; m_UIState and m_nCurrDataIdx are used
    /// unchecked as indices. The chosen name is held in a local variable.
    /// </summary>
    static public void Update_Button(CpUI_Store.eButtonType type)
    {
        if (m_This == null)
            return;

        string sCostIconCode = string.Empty;

        switch (Store.m_aItem[(int)m_UIState][m_nCurrDataIdx].emoney)
        {
            case eMoneyType.Gold:
                sCostIconCode = "Img_Lobby_Gold";
                break;
            case eMoneyType.GP:
                sCostIconCode = "Img_Lobby_GP";
                break;
            case eMoneyType.HeroCoin:
                sCostIconCode = "Img_Lobby_Hero_Gold";
                break;
            case eMoneyType.Cash:
                sCostIconCode = "Img_Store_Money";
                break;
            default:
                sCostIconCode = "Img_Lobby_Jem";
                break;
        }
    }

    /// <summary>
    /// Opens the help message box for the value carried by a slot's help button.
    /// </summary>
    public void StoreHelp(int nValue)
    {
        CpUI_HelpMsgBox.Show(true, nValue, 0);
    }

    /// <summary>
    /// Formats a subscription price. For Korean it is a backslash prefix plus fCost with digit
    /// grouping. For other languages four exact integer costs map to fixed dollar strings, for
    /// example 33000 to "$ 29.99". Any other cost, such as 22000, falls back to "\22,000", with no
    /// space after the backslash.
    /// </summary>
    public string SubscribeCost(float cost)
    {
        if (Main.m_eLanguage == eLanguage.KR)
        {
            return "\\ " + cost.ToString("n0");
        }
        else
        {
            // The cast truncates, so a cost like 11000.5 still matches the 11000 case.
            switch ((int)cost)
            {
                case 11000:
                    return "$ 9.99";

                case 33000:
                    return "$ 29.99";

                case 55000:
                    return "$ 49.99";

                case 110000:
                    return "$ 99.99";

                default:
                    return "\\" + cost.ToString("n0");
            }
        }
    }
}
