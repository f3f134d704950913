/*
 * Drives one party screen that serves hero management, party editing, selling, extraction, friend
 * selection and the entry screens of several battle modes. LoadRes builds the single instance from
 * asset bundles and keeps it in the static m_This. Show sets the static UIState and calls
 * UpdateUI, which refreshes slots, sort order, layout, cost icons, mode content, texts, tutorials,
 * button positions and auto-replay buttons in a fixed order. Party members are read from
 * Party.m_TempParty, and dragging a member swaps both the slot widgets and the party entries.
 * Pooled rows for the unit, friend and defense skill lists are filled through row callbacks.
 */
using UnityEngine;

/// <summary>
/// Every refresh method reads the static UIState and ListState instead of taking parameters. Both
/// must therefore be set before UpdateUI or any single UpdateUI_ method is called, and every caller
/// sees the same shared mode.
/// </summary>
public class CpUI_PartyEx : MonoBehaviour {

    /// <summary>
    /// Screen mode. UpdateUI_State, UpdateUI_Layout and UpdateUI_CostIcon each branch on it. A
    /// value that one of them does not list keeps whatever that part showed before; for example
    /// SelectingFriend has no layout case. CNT is the default argument of Show, and only the
    /// cost-icon default branch reacts to it.
    /// </summary>
    public enum eState : int
    {
        HeroManagement,
        EditParty,
        SelectLeader,
        SelectFriend,
        EditBattleArenaParty,
        EnterWanted,
        EnterRaid,
        EnterTrialTower,
        EnterEndlessDungeon,
        SellHero,
        ExtractHero,
        EnterBattleArena_Atk,
        EnterHallOfHeroes,
        SelectingFriend,
        EnterLabyrinth,
        EnterGuildRaid,
        EditGuildWarParty,
        EnterDefenseDungeon,
        EnterRealTimeRaid,
        CNT
    }

    /// <summary>
    /// Chooses whether the unit list, slot counter and sell or extract lookups use pets or heroes.
    /// Every switch on it treats any value other than Pet as Hero.
    /// </summary>
    public enum eListState : int
    {
        Hero,
        Pet,
        CNT
    }

    /// <summary>
    /// Running power total. UpdateUI_PartyInfo zeroes it and sums the six current positions.
    /// UpdateUI_EnterBattle reuses it per listed party, so it holds only the value from whichever
    /// computation ran last.
    /// </summary>
    private float m_fPower = 0.0f;

    /// <summary>
    /// Static so the mode lasts between Show calls on the one shared instance. Show copies the old
    /// value into OldUIState before overwriting it. TrialPartyCheck and the EditParty mask in
    /// UpdateUI_Slot_Unit read OldUIState to tell that the screen came from the trial tower entry.
    /// </summary>
    public static eState UIState = eState.HeroManagement;
    public static eState OldUIState = eState.HeroManagement;

    /// <summary>
    /// Show(false) resets this to Hero, so each newly opened screen starts on the hero tab.
    /// </summary>
    public static eListState ListState = eListState.Hero;

    #region KeyWord
    /// <summary>
    /// Five party-index buttons. UpdateUI_PartyInfo gives the Enable sprite to the one equal to
    /// m_TempParty.m_byCurPartyIdx and the Disable sprite to the rest.
    /// </summary>
    public UISprite[] m_aSelectIndex = new UISprite[5];
    #endregion
    /// <summary>
    /// Power of the chosen friend unit. UpdateUI_PartyInfo adds it for each empty position flagged
    /// bFriend instead of computing a value from a unit. It is written outside the methods shown
    /// here.
    /// </summary>
    public float m_fCurSelectFriendPower = 0.0f;

    #region MenuPartyEx
    /// <summary>
    /// Six party slot widgets indexed by party position. Position 5 is drawn smaller (0.6 against
    /// 0.85). Dragging swaps entries in this array, so an index always names a position, not a
    /// fixed widget.
    /// </summary>
    public CpUI_PartyEx_PartyMember_Item[] m_aSlot = new CpUI_PartyEx_PartyMember_Item[6];

    /// <summary>
    /// Anchor sprites for the six positions. Drop handling builds its drop rectangle from anchors
    /// 0, 2 and 4 and searches all six for the nearest target.
    /// </summary>
    public UISprite[] m_aSlotPos;
    /// <summary>
    /// Shown in SelectLeader and SelectingFriend. In those modes UpdateUI moves the slot icons to z
    /// -30 so they sit in front of it.
    /// </summary>
    public UIPanel m_MsgBlock;

    /// <summary>
    /// Forbid overlays on the party positions. UpdateUI hides the first five, and TrialPartyCheck
    /// then shows those whose unit breaks a trial tower rule.
    /// </summary>
    public UITexture[] m_aSlotForbid;

    public UILabel m_SelectLeader_KW;
    public UILabel m_SelectLeaderExplain_KW;
    public UILabel m_EditParty_KW;
    public UILabel m_ulHeroSelling;
    public UILabel m_ulEditingParty;
    public UILabel m_Auto_KW;
   

    #region KeyWord
    public UILabel m_ulFrontLayer = null;
    public UILabel m_ulBackLayer = null;
    public UILabel m_ulParty = null;
    public UILabel[] m_ulPartyEdit = new UILabel[3];
    public UILabel[] m_aSelectIndexLabel = new UILabel[5];
    public UILabel m_ulUnitSell = null;
    public UILabel m_ulHero = null;
    public UILabel m_ulHeroSell = null;
    public UILabel m_ulPartyEditCancel = null;
    public UILabel m_ulPartyEditApply = null;
    public UILabel[] m_aSortText = new UILabel[3];
    public UILabel m_ulSellComplete = null;
    public UILabel m_ulSellCancel = null;

    public UILabel m_ulSellPiece = null;
    public UILabel m_ulSellPrice = null;

    public UILabel[] m_ulBattleStart = new UILabel[4];
    public UILabel m_ulPower = null;
    public UILabel m_uISelectFriendExplain_KW = null;
    public UILabel m_ulBtnFriendPartyAoto;
    public UILabel m_ulBtnBattlePartyAoto;
    #endregion

    #region UnitList
    public UIDraggablePanel m_upPanelUnit = null;
    public CpUIList m_CpUIList_Unit = null;
    public UILabel m_lbUnitSlotCnt = null;
    [HideInInspector()]
    public CpUI_UnitSlot[] m_aUnit = new CpUI_UnitSlot[20];
    public UISprite[] m_aSortBg = new UISprite[3];
    #endregion

    #region FriendList
    public UIDraggablePanel m_upPanelFriend = null;
    public CpUIList m_CpUIList_Friend = null;
    [HideInInspector()]
    public CpUI_PartyEx_Friend_Item[] m_aFriendListItem = new CpUI_PartyEx_Friend_Item[10];
    #endregion

    #region Sub Menu
    public GameObject m_goMenu_Base = null;
    public GameObject m_goMenu_HeroManagement = null;
    public GameObject m_goHeroTab = null;
    public GameObject m_goMenu_SellHero = null;
    public UILabel m_lbMenu_SellHero_Count = null;
    public UILabel m_lbMenu_SellHero_Cost = null;
    public UILabel m_lbMenu_SellHero_Alarm = null;
    public GameObject m_goSellSlime_Btn;
    public GameObject m_goMenu_ExtractHero = null;
    public UILabel m_lbMenu_ExtractHero_Count = null;
    public UILabel m_lbMenu_ExtractHero_Cost = null;
    public UILabel m_lbMenu_ExtractHero_Alarm = null;
    public UISprite m_usMenu_Extract_Gage_Yellow = null;
    public UISprite m_usMenu_Extract_Gage_Red = null;
    public GameObject m_goMenu_EditParty = null;
    public UILabel m_lbMenu_EditParty_Alarm = null;
    public GameObject m_goMenu_SelectFriend = null;
    public UILabel m_lbEnterStageCost = null;
    public UILabel m_lbEnterLabyrinthCost = null;
    public GameObject m_goMenu_EnterBattle = null;
    public UILabel m_lbEnterBattleCost = null;
    public UILabel m_lbEnterEndlessCost = null;
    public UILabel m_EnterBattleMsg = null;
    public UILabel m_EnterBattleDesc = null;
    public UISprite m_EnterBattleUs = null;
    public UITexture m_EnterBattleBg = null;
    public GameObject m_goGuildRaidBtn = null;
    public UISprite m_usGuildRaidToday = null;
    public UILabel m_ulGuildRaidNotice = null;
    public UITexture[] m_utGuildRaidDay = new UITexture[7];
    public UILabel[] m_ulGuildRaidDay = new UILabel[7];
    public UISprite[] m_usGuildRaidLock = new UISprite[7];
    public GameObject m_goEnterBattle_Default = null;
    public GameObject m_goEnterBattle_Endless_Main = null;
    public GameObject m_goEnterBattle_Endless_Sub = null;
    public GameObject m_goEnterBattle_Endless_Dungeon = null;
    public GameObject m_goEndlessDungeonPartyInfo = null;
    [HideInInspector()]
    public CpUI_Battle_ED_Party[] m_aEDParty = new CpUI_Battle_ED_Party[5];
    public UILabel m_lbEnterEndlessDungeonCost = null;
    public UILabel m_ulClearProc = null;
    public UILabel m_ulClearTitle = null;
    /// <summary>
    /// Cost icons. UpdateUI_CostIcon writes indices 0 to 3, so the array needs at least four
    /// entries.
    /// </summary>
    public UISprite[] m_usCostType;
    #endregion

    #region Extract
    public UILabel m_ulExtract_Menu = null;
    public UILabel m_ulExtract_OK = null;
    public UILabel m_ulExtract_Cancle = null;
    public UILabel m_ulExtract_Doing = null;
    public UILabel m_ulExtract_Select = null;
    public UILabel m_ulExtract_Point = null;
    #endregion

    #region BG
    public UISprite m_usPartyFrameBG = null;
    public UISprite m_usHeroFrameBG = null;
    public UISprite m_usSelectPartyBG = null;
    public UISprite m_usSelectHeroBG = null;

    public UISprite m_usHeroBG = null;
    public UISprite m_usHeroTab = null;
    public UISprite m_usPetTab = null;
    public UILabel m_ulHeroTab = null;
    public UILabel m_ulPetTab = null;
    /// <summary>
    /// Five party buttons. UpdateUI_BtnPos sets their x to -132, -66, 0, 66 and 132 and keeps their
    /// y and z.
    /// </summary>
    public GameObject[] m_goPartyBtn = new GameObject[5];
    #endregion

    public GameObject m_goSlimeBtn;

    public UILabel m_ulBattleTip = null;
    public UILabel m_ulUseSkill = null;

    #region DefenseDungeon
    public GameObject m_goDefenseDungeon = null;
    public UIDraggablePanel m_udDefenseSkill = null;
    #endregion

    public GameObject m_goAutoReEndless = null;
    public GameObject m_goAutoReLabyrinth = null;

    public UILabel m_ulEndless;
    public UILabel m_ulLabyrinth;

    public GameObject m_goLabyrinthStart = null;
    public Collider m_coLabyrinthStart = null;
    public GameObject m_goSelectFriendStart = null;
    public Collider m_coEndlessStart = null;
    public UISprite m_usLabyrinthStart = null;
    public UISprite m_usSelectFriendStart = null;
    public UISprite m_usEDEditParty = null;
    public Collider m_coEDEditParty = null;
    public UISprite m_usEDAutoBtn = null;
    public Collider m_coEDAutoBtn = null;
    public UISprite m_usLBEditParty = null;
    public Collider m_coLBEditParty = null;
    public UISprite m_usLBAutoBtn = null;
    public Collider m_coLBAutoBtn = null;
    /// <summary>
    /// Start button sprites, paired by index with m_ulBattleStart in SetBtnPos. The declared size
    /// is two, and SetBtnPos returns early for any index either array cannot hold.
    /// </summary>
    public UISprite[] m_usBtnStart = new UISprite[2];
    public GameObject m_AutoReplayEffect = null;

    #region SkillList
    public CpUIList m_CpUIList_Skill = null;
    [HideInInspector()]
    public CpUI_SkillSlot[] m_CpUI_SkillSlot = new CpUI_SkillSlot[10];
    #endregion

    #endregion

    /// <summary>
    /// The one instance. It is null until LoadRes runs, and it is kept after Show(false) hides it
    /// so later calls reuse it.
    /// </summary>
    public static CpUI_PartyEx m_This = null;
    /// <summary>
    /// Instantiates the screen prefab and its pooled children once. Each pooled row is named with
    /// its index, and the unit and friend rows also get that index as a command value so clicks map
    /// back to the row. The lists get their row callbacks, and only then is the panel reparented
    /// under the clipping root, sized and deactivated. If the prefab has no CpUI_PartyEx component
    /// it logs and returns, leaving m_This null.
    /// </summary>
    public static void LoadRes()
    {
        GameObject goU = ResourceMgr.Instantiate("UI", "PartyEx", eLoadType.AssetBundle);
        m_This = goU.GetComponent<CpUI_PartyEx>();
        if(m_This == null)
        {
            CpDebug.Log("CpUI_Option is Nothing. Prefabs/UI/Party");
            return;
        }

        #region UnitList Load
        // The template is loaded once and cloned twenty times, matching the length of m_aUnit.
        GameObject goUnit_Origin = ResourceMgr.Load("UI", "PartyEx_UnitSlot", eLoadType.AssetBundle) as GameObject;

        for (int nUnit = 0; nUnit < 20; ++nUnit )
        {
            GameObject goUnit = (GameObject)GameObject.Instantiate(goUnit_Origin);
            goUnit.transform.parent = m_This.m_CpUIList_Unit.transform;
            goUnit.name = nUnit.ToString();
            m_This.m_aUnit[nUnit] = goUnit.GetComponent<CpUI_UnitSlot>();
            // Value[0] on the row's command carries the row index that the click handler receives.
            m_This.m_aUnit[nUnit].GetComponent<CpCmd>().Value[0] = nUnit;
        }
        // Init runs only after all twenty rows are parented under the list, so it sees the whole
        // pool.
        m_This.m_CpUIList_Unit.Init();
        m_This.m_CpUIList_Unit.onUpdateList = m_This.UpdateUI_Slot_Unit;
        m_This.m_CpUIList_Unit.Reposition();
        #endregion

        #region FriendList Load
        GameObject goFriend_Original = ResourceMgr.Load("UI", "PartyEx_FriendSlot", eLoadType.AssetBundle) as GameObject;

        for (int nFriend = 0; nFriend < 10; ++nFriend)
        {
            GameObject GoFriend = (GameObject)GameObject.Instantiate(goFriend_Original);
            GoFriend.transform.parent = m_This.m_CpUIList_Friend.transform;
            GoFriend.name = nFriend.ToString();
            m_This.m_aFriendListItem[nFriend] = GoFriend.GetComponent<CpUI_PartyEx_Friend_Item>();
            // The index goes on the row's select button command, not on a command on the row root.
            m_This.m_aFriendListItem[nFriend].m_cmdSelectBtn.Value[0] = nFriend;
        }
        m_This.m_CpUIList_Friend.Init();
        m_This.m_CpUIList_Friend.onUpdateList = m_This.UpdateUI_Slot_Friend;
        #endregion

        #region EndlessParty Load
        GameObject goEDParty_Original = (GameObject)ResourceMgr.Load("UI", "PartyEx_EndlessParty", eLoadType.AssetBundle) as GameObject;
        for (int i = 0; i < 5; ++i)
        {
            GameObject goEDParty = (GameObject)GameObject.Instantiate(goEDParty_Original);
            goEDParty.transform.parent = m_This.m_goEndlessDungeonPartyInfo.transform;
            m_This.m_aEDParty[i] = goEDParty.GetComponent<CpUI_Battle_ED_Party>();
            // Rows stack downward from y 183 in steps of 110: row 0 at 183, row 1 at 73, row 4 at
            // -257, all at x -185 and z -10.
            goEDParty.transform.localPosition = new Vector3(-185, 183 - (i * 110), -10);
        }
        #endregion

        #region SkillList Load
        // Skill rows get names but no command index, because they are display only.
        GameObject goSkill_Original = (GameObject)ResourceMgr.Load("UI", "PartyEx_SkillSlot", eLoadType.AssetBundle) as GameObject;

        for (int nSkill = 0; nSkill < 10; ++nSkill)
        {
            GameObject GoSkill = (GameObject)GameObject.Instantiate(goSkill_Original);
            GoSkill.transform.parent = m_This.m_CpUIList_Skill.transform;
            GoSkill.name = nSkill.ToString();
            m_This.m_CpUI_SkillSlot[nSkill] = GoSkill.GetComponent<CpUI_SkillSlot>();
        }
        m_This.m_CpUIList_Skill.Init();
        m_This.m_CpUIList_Skill.onUpdateList = m_This.UpdateUI_Slot_Skill;
        #endregion

        // Reparented under the shared clipping root and reset to the origin and unit scale, so
        // AdjustUISize starts from a known transform.
        goU.transform.parent = UIMgr.UIClipping.transform;
        goU.transform.localPosition = Vector3.zero;
        goU.transform.localScale = Vector3.one;
        UIMgr.AdjustUISize(goU);

        #region KW Set
        Utility.SetTextWithFont(m_This.m_SelectLeader_KW, KW.Get("STR_MENU_LEADER"));
        Utility.SetTextWithFont(m_This.m_Auto_KW, KW.Get("STR_MENU_AUTO"));
        #endregion

        // Left inactive. Show checks this state to decide whether to play the open fade.
        goU.SetActive(false);
    }

    /// <summary>
    /// With bShow false it hides the screen, resets ListState to Hero, stops any pending re-entry
    /// and returns null; if nothing was loaded it just returns null. Otherwise it loads on first
    /// use, records the previous mode, sets the new one (CNT when omitted), activates the object
    /// and runs a full refresh. The fade-in plays only when the object was inactive before, so
    /// calling Show again to switch modes refreshes without fading.
    /// </summary>
    public static CpUI_PartyEx Show(bool bShow, eState state = eState.CNT, bool bDestroyImmediately = false )
    {
        if( bShow == false )
        {
            if(m_This == null)
            {
                return null;
            }

            m_This.gameObject.SetActive(false);

            ListState = eListState.Hero;
            if(Party.m_ReEnter!= null)
            {
                Party.StopReEnter();
            }
            return null;
        }

        if(m_This == null)
        {
            LoadRes();
        }

        // Read before SetActive(true), so the fade runs only on a real open and not on a mode
        // switch.
        bool bActive = false;
        if(m_This.gameObject.activeSelf == false)
        {
            bActive = true;
        }

        OldUIState = UIState;
        UIState = state;
        m_This.gameObject.SetActive(true);

        // The refresh runs before the fade code, which then sets every panel's alpha to 0 and
        // starts its tween.
        m_This.UpdateUI();

        #region open tween
        if (bActive == true )
        {
            // Each panel on the root and each child panel is set to alpha 0 and given a 0.3-second
            // ease-out alpha tween. GetComponentsInChildren also returns panels on the root object
            // itself.
            UIPanel [] aUICP = m_This.gameObject.GetComponents<UIPanel>();
            foreach(UIPanel uicp in aUICP)
            {
                uicp.alpha = 0.0f;
                CpTweenCmd.Alpha(uicp.gameObject, 0.3f, 1.0f, 0.0f, UITweener.Method.EaseOut, UITweener.Style.Once);
            }

            UIPanel[] aUICPChildren = m_This.gameObject.GetComponentsInChildren<UIPanel>();
            foreach ( UIPanel uicp in aUICPChildren )
            {
                uicp.alpha = 0.0f;
                CpTweenCmd.Alpha(uicp.gameObject, 0.3f, 1.0f, 0.0f, UITweener.Method.EaseOut, UITweener.Style.Once);
            }
        }
        #endregion

        return m_This;
    }

    /// <summary>
    /// Full refresh in a fixed order. It resets slot commands and drag, the list offset, the
    /// message block and depth, and the forbid overlays, then refreshes party info, sort, layout,
    /// cost icons, mode content, texts, tutorials, button positions and auto-replay buttons.
    /// UpdateUI_State must follow UpdateUI_Sort because it sorts with the choice made there.
    /// UpdateUI_BtnPos must follow UpdateUI_Layout because it reads which menus are active.
    /// Overlays are cleared before TrialPartyCheck runs inside UpdateUI_State.
    /// </summary>
    public void UpdateUI()
    {
        for ( int nSlotIdx = 0; nSlotIdx < 6; ++nSlotIdx )
        {
            // Rewrites each slot's command index on every refresh, because dragging swaps the
            // widgets held in m_aSlot.
            m_aSlot[nSlotIdx].GetComponent<CpCmd>().Value[0] = nSlotIdx;

            CpDrag cpDrag = m_aSlot[nSlotIdx].GetComponent<CpDrag>();
            // Dragging is allowed only in the four party editing modes. Elsewhere the drag
            // component is turned off, so members cannot be moved or removed.
            if(UIState != eState.EditParty &&
                UIState != eState.EditBattleArenaParty &&
                UIState != eState.EnterBattleArena_Atk &&
                UIState != eState.EditGuildWarParty)
            {
                cpDrag.enabled = false;
            }
            else
            {
                cpDrag.enabled = true;
                cpDrag.onDragFinished = onPartyMemberDragFinished;
                cpDrag.onDragStart = onPartyMemberDragStart;
            }
        }

        // Puts the unit list panel back at y 0 on every refresh and keeps its x and z.
        m_upPanelUnit.gameObject.transform.localPosition = new Vector3(m_upPanelUnit.gameObject.transform.localPosition.x, 0, m_upPanelUnit.gameObject.transform.localPosition.z);

        switch ( UIState )
        {
            // Leader choice: the message block covers the screen and the six slot icons move to z
            // -30, in front of it.
            case eState.SelectLeader:
                m_MsgBlock.gameObject.SetActive(true);

                for (int nSlotIdx = 0; nSlotIdx < 6; ++nSlotIdx)
                {
                    Vector3 vPos = m_aSlot[nSlotIdx].m_UnitIcon.transform.localPosition;
                    vPos.z = -30.0f;
                    m_aSlot[nSlotIdx].m_UnitIcon.transform.localPosition = vPos;
                }
                
                break;
            // Friend choice does the same and also brings the friend list forward to z -30.
            case eState.SelectingFriend:
                m_MsgBlock.gameObject.SetActive(true);

                for (int nSlotIdx = 0; nSlotIdx < 6; ++nSlotIdx)
                {
                    Vector3 vPos = m_aSlot[nSlotIdx].m_UnitIcon.transform.localPosition;
                    vPos.z = -30.0f;
                    m_aSlot[nSlotIdx].m_UnitIcon.transform.localPosition = vPos;
                }

                Vector3 vPos2 = m_CpUIList_Friend.transform.localPosition;
                vPos2.z = -30.0f;
                m_CpUIList_Friend.transform.localPosition = vPos2;
                
                break;
            // All other modes hide the block and return the icons and friend list to z 0, undoing
            // either case above.
            default:
                m_MsgBlock.gameObject.SetActive(false);

                for (int nSlotIdx = 0; nSlotIdx < 6; ++nSlotIdx)
                {
                    Vector3 vPos = m_aSlot[nSlotIdx].m_UnitIcon.transform.localPosition;
                    vPos.z = 0.0f;
                    m_aSlot[nSlotIdx].m_UnitIcon.transform.localPosition = vPos;
                }

                Vector3 vPos3 = m_CpUIList_Friend.transform.localPosition;
                vPos3.z = 0.0f;
                m_CpUIList_Friend.transform.localPosition = vPos3;
                break;
        }
        // Only the first five overlays are touched here and in TrialPartyCheck; position 5 never
        // gets one.
        for(int i = 0; i < 5; i++)
        {
            m_aSlotForbid[i].gameObject.SetActive(false);
        }
        UpdateUI_PartyInfo();
        UpdateUI_Sort();
        UpdateUI_Layout();
        UpdateUI_CostIcon();
        UpdateUI_State();
        UpdateUI_KW();
        UpdateUI_Tutorial();
        UpdateUI_BtnPos();
        UpdateUI_AutoReplayBtn();
    }
    /// <summary>
    /// Routes the mode to its content refresh. Editing modes re-sort and refill the unit list; sell
    /// and extract also total their selection. Friend modes refill the friend list, and battle
    /// entry modes build the entry panel. SelectingFriend and CNT match no case and leave the
    /// content as it was.
    /// </summary>
    public void UpdateUI_State()
    {
        switch ( UIState )
        {
            case eState.HeroManagement:
            case eState.EditParty:
            case eState.SelectLeader:
                UpdateUI_HeroManagement_EditParty();
                break;
            case eState.EditBattleArenaParty:
            case eState.EditGuildWarParty:
                UpdateUI_HeroManagement_EditParty();
                break;
            case eState.SellHero:
                UpdateUI_HeroManagement_EditParty();
                UpdateUI_SellHero();
                break;
            case eState.ExtractHero:
                UpdateUI_HeroManagement_EditParty();
                UpdateUI_ExtractHero();
                break;
            case eState.SelectFriend:
            case eState.EnterWanted:
            case eState.EnterLabyrinth:
                UpdateUI_SelectFriend();
                break;
            case eState.EnterRaid:
            case eState.EnterTrialTower:
            case eState.EnterEndlessDungeon:
            case eState.EnterBattleArena_Atk:
            case eState.EnterHallOfHeroes:
            case eState.EnterGuildRaid:
            case eState.EnterDefenseDungeon:
            case eState.EnterRealTimeRaid:
                UpdateUI_EnterBattle();
                break;
        }
    }

    /// <summary>
    /// Overrides the unit sort order while certain tutorials run. The first matching tutorial check
    /// wins and returns. When none applies, the sort the user chose is left unchanged. The extract
    /// tutorials force a sort only while in ExtractHero.
    /// </summary>
    public void UpdateUI_Sort()
    {
        if(Tutorial.IsTutorialIng(eTutorial_0.Skill_Upgrade_0) ||
            Tutorial.IsTutorialIng(eTutorial_0.Skill_Upgrade_1) ||
            Tutorial.IsTutorialIng(eTutorial_0.Skill_Upgrade_2) )
        {
            InvenSort.m_Sort_Unit = eSortUnit.Atk;
            InvenSort.m_Sort_Unit_HighLow = eHighLow.High;
            return;
        }

        if(Tutorial.IsTutorialIng(eTutorial_0.Equip_Item_0))
        {
            InvenSort.m_Sort_Unit = eSortUnit.Date;
            InvenSort.m_Sort_Unit_HighLow = eHighLow.Low;
            return;
        }

        if (Tutorial.IsTutorialIng(eTutorial_0.Upgrade_Unit_0))
        {
            InvenSort.m_Sort_Unit = eSortUnit.Grade;
            InvenSort.m_Sort_Unit_HighLow = eHighLow.High;
            return;
        }
        if (UIState == eState.ExtractHero &&
            (Tutorial.IsTutorialIng(eTutorial_0.Extract_Essence_0) ||
            Tutorial.IsTutorialIng(eTutorial_0.Extract_Essence_1) ||
            Tutorial.IsTutorialIng(eTutorial_0.Extract_Essence_2)))
        {
            InvenSort.m_Sort_Unit = eSortUnit.Date;
            InvenSort.m_Sort_Unit_HighLow = eHighLow.High;
            return;
        }
    }

    /// <summary>
    /// Picks a stage table for the mode, reads the cost type and amount, and shows one of three
    /// looks. Type 0 shows the SP icon, type 1 the AP icon, and any other type hides the icons and
    /// cost texts. A cost of 0 forces the hidden look: a table with nCostType 1 and nCostSP 0
    /// becomes type 2 and shows no cost. With no table and no current stage both values stay -1,
    /// which also gives the hidden look.
    /// </summary>
    public void UpdateUI_CostIcon()
    {
        int nCostType = -1;
        int nCostSP = -1;
        CStageData tbl = null;

        switch (UIState)
        {
            case eState.EditGuildWarParty:
                tbl = StageTbl.GetData("GuildWar0");
                break;
            case eState.EditBattleArenaParty:
            case eState.EnterBattleArena_Atk:
                tbl = StageTbl.GetData("StageBa00");
                break;
            case eState.EnterRaid:
                tbl = StageTbl.GetData("StageRai0");
                break;
            case eState.EnterEndlessDungeon:
                tbl = EndlessDungeonTbl.GetData("Edg000000");
                break;
            case eState.EnterHallOfHeroes:
                // Hall of Heroes looks up the current stage by its numeric index rather than by a
                // fixed key.
                tbl = StageTbl.GetData((ushort)Party.m_nCurrentStageIndex);
                break;
            default:

                // All other modes, including CNT, use the active stage's own table. A missing
                // stage or table leaves both values at -1.
                if (Stage.m_Stage != null && Stage.m_Stage.tbl != null)
                {
                    nCostType = Stage.m_Stage.tbl.nCostType;
                    nCostSP = Stage.m_Stage.tbl.nCostSP;
                }
      
                break;
        }

        if (tbl != null)
        {
            nCostType = tbl.nCostType;
            nCostSP = tbl.nCostSP;
        }

        // This check runs after the table read, so a zero cost overrides any cost type the table
        // gives.
        if(nCostSP == 0)
            nCostType = 2;


        switch ( nCostType )
        {
            case 0:
                m_usCostType[0].spriteName = "Img_SP";
                m_usCostType[0].gameObject.SetActive(true);
                m_usCostType[1].spriteName = "Img_SP";
                m_usCostType[1].gameObject.SetActive(true);
                m_usCostType[2].spriteName = "Img_SP";
                m_usCostType[2].gameObject.SetActive(true);
                m_usCostType[3].spriteName = "Img_SP";
                m_usCostType[3].gameObject.SetActive(true);
                // The cost text is the amount with a leading minus sign; an amount of 5 shows as
                // "-5" on all four cost labels.
                Utility.SetTextWithFont(m_lbEnterBattleCost, "-" + nCostSP.ToString());
                Utility.SetTextWithFont(m_lbEnterStageCost, "-" + nCostSP.ToString());
                Utility.SetTextWithFont(m_lbEnterEndlessDungeonCost, "-" + nCostSP.ToString());
                Utility.SetTextWithFont(m_lbEnterLabyrinthCost, "-" + nCostSP.ToString());
                // With a cost shown, start labels 0 and 1 sit at x -86.4 and labels 2 and 3 at x
                // -40. The hidden look moves only labels 0 and 1, to x -57.
                m_ulBattleStart[0].gameObject.transform.localPosition = new Vector3(-86.4f, 0, 0);
                m_ulBattleStart[1].gameObject.transform.localPosition = new Vector3(-86.4f, 0, 0);
                m_ulBattleStart[2].gameObject.transform.localPosition = new Vector3(-40f, 0, 0);
                m_ulBattleStart[3].gameObject.transform.localPosition = new Vector3(-40f, 0, 0);
                break;
            case 1:
                m_usCostType[0].spriteName = "Img_AP";
                m_usCostType[0].gameObject.SetActive(true);
                m_usCostType[1].spriteName = "Img_AP";
                m_usCostType[1].gameObject.SetActive(true);
                m_usCostType[2].spriteName = "Img_AP";
                m_usCostType[2].gameObject.SetActive(true);
                m_usCostType[3].spriteName = "Img_AP";
                m_usCostType[3].gameObject.SetActive(true);
                Utility.SetTextWithFont(m_lbEnterBattleCost, "-" + nCostSP.ToString());
                Utility.SetTextWithFont(m_lbEnterStageCost, "-" + nCostSP.ToString());
                Utility.SetTextWithFont(m_lbEnterEndlessDungeonCost, "-" + nCostSP.ToString());
                Utility.SetTextWithFont(m_lbEnterLabyrinthCost, "-" + nCostSP.ToString());
                m_ulBattleStart[0].gameObject.transform.localPosition = new Vector3(-86.4f, 0, 0);
                m_ulBattleStart[1].gameObject.transform.localPosition = new Vector3(-86.4f, 0, 0);
                m_ulBattleStart[2].gameObject.transform.localPosition = new Vector3(-40f, 0, 0);
                m_ulBattleStart[3].gameObject.transform.localPosition = new Vector3(-40f, 0, 0);
                break;
            default:
                m_usCostType[0].gameObject.SetActive(false);
                m_usCostType[1].gameObject.SetActive(false);
                m_usCostType[2].gameObject.SetActive(false);
                m_usCostType[3].gameObject.SetActive(false);
                Utility.SetTextWithFont(m_lbEnterBattleCost, string.Empty);
                Utility.SetTextWithFont(m_lbEnterStageCost, string.Empty);
                Utility.SetTextWithFont(m_lbEnterEndlessDungeonCost, string.Empty);
                Utility.SetTextWithFont(m_lbEnterLabyrinthCost, string.Empty);
                // Labels 2 and 3 are not moved in this branch and keep their last position.
                m_ulBattleStart[0].gameObject.transform.localPosition = new Vector3(-57f, 0, 0);
                m_ulBattleStart[1].gameObject.transform.localPosition = new Vector3(-57f, 0, 0);
                break;
        }
    }

    /// <summary>
    /// Fills every fixed label from the keyword table on each refresh, then applies overrides. Pet
    /// mode renames the sell and extract captions, SelectLeader and SelectingFriend set the help
    /// text, and the listed friend and entry modes replace the hero caption. The overrides must
    /// come after the defaults because they rewrite labels set earlier in the method. It ends by
    /// forcing the party title to scale 38 and resizing it to a width of 250.
    /// </summary>
    public void UpdateUI_KW()
    {
        Utility.SetTextWithFont(m_ulParty, KW.Get("STR_MSG_UNITINVEN_00"));
        Utility.SetTextWithFont(m_ulBackLayer, KW.Get("STR_MSG_UNITINVEN_01"));
        Utility.SetTextWithFont(m_ulFrontLayer, KW.Get("STR_MSG_UNITINVEN_02"));
        Utility.SetTextWithFont(m_aSelectIndexLabel[0], KW.Get("STR_MSG_UNITINVEN_03"));
        Utility.SetTextWithFont(m_aSelectIndexLabel[1], KW.Get("STR_MSG_UNITINVEN_04"));
        Utility.SetTextWithFont(m_aSelectIndexLabel[2], KW.Get("STR_MSG_UNITINVEN_05"));
        Utility.SetTextWithFont(m_aSelectIndexLabel[3], KW.Get("STR_MSG_UNITINVEN_06"));
        Utility.SetTextWithFont(m_aSelectIndexLabel[4], KW.Get("STR_MSG_UNITINVEN_07"));
        Utility.SetTextWithFont(m_ulHero, KW.Get("STR_MSG_UNITINVEN_08"));
        Utility.SetTextWithFont(m_aSortText[0], KW.Get("STR_MSG_UNITINVEN_09"));
        Utility.SetTextWithFont(m_aSortText[1], KW.Get("STR_MSG_UNITINVEN_10"));
        Utility.SetTextWithFont(m_aSortText[2], KW.Get("STR_MSG_UNITINVEN_11"));
        Utility.SetTextWithFont(m_ulHeroSell, KW.Get("STR_MSG_UNITINVEN_12"));
        Utility.SetTextWithFont(m_ulPartyEditCancel, KW.Get("STR_MSG_UNITINVEN_13"));
        Utility.SetTextWithFont(m_ulPartyEditApply, KW.Get("STR_MSG_UNITINVEN_14"));
        Utility.SetTextWithFont(m_ulSellComplete, KW.Get("STR_MSG_UNITINVEN_15"));
        Utility.SetTextWithFont(m_ulSellCancel, KW.Get("STR_MSG_UNITINVEN_16"));
        Utility.SetTextWithFont(m_EditParty_KW, KW.Get("STR_MENU_PARTYORGANIZE"));
        Utility.SetTextWithFont(m_ulPartyEdit[1], KW.Get("STR_MENU_PARTYORGANIZE"));
        Utility.SetTextWithFont(m_ulPartyEdit[2], KW.Get("STR_MENU_PARTYORGANIZE"));
        Utility.SetTextWithFont(m_ulEditingParty, KW.Get("STR__INVEN02"));
        Utility.SetTextWithFont(m_ulHeroSelling, KW.Get("STR__INVEN00"));
        Utility.SetTextWithFont(m_ulSellPiece, KW.Get("STR_MSG_INVEN_00"));
        Utility.SetTextWithFont(m_ulSellPrice, KW.Get("STR_MSG_INVEN_01"));
        Utility.SetTextWithFont(m_ulBattleStart[0], KW.Get("STR_ED_BATTLESTART"));
        Utility.SetTextWithFont(m_ulBattleStart[1], KW.Get("STR_ED_BATTLESTART"));
        Utility.SetTextWithFont(m_ulBattleStart[2], KW.Get("STR_ED_BATTLESTART"));
        Utility.SetTextWithFont(m_ulBattleStart[3], KW.Get("STR_ED_BATTLESTART"));
        Utility.SetTextWithFont(m_ulExtract_Menu, KW.Get("STR_EXTRACTION_00"));
        Utility.SetTextWithFont(m_ulExtract_OK, KW.Get("STR_EXTRACTION_01")); ;
        Utility.SetTextWithFont(m_ulExtract_Cancle, KW.Get("STR_EXTRACTION_02"));
        Utility.SetTextWithFont(m_ulExtract_Doing, KW.Get("STR__INVEN01"));
        Utility.SetTextWithFont(m_ulExtract_Select, KW.Get("STR_CHOICENUMBER"));
        Utility.SetTextWithFont(m_ulExtract_Point, KW.Get("STR_EXTRACTION_04"));
        Utility.SetTextWithFont(m_ulEndless, KW.Get("STR_AUTO_00"));
        Utility.SetTextWithFont(m_ulLabyrinth, KW.Get("STR_AUTO_00"));
        Utility.SetTextWithFont(m_SelectLeader_KW, KW.Get("STR_MENU_LEADER"));
        Utility.SetTextWithFont(m_Auto_KW, KW.Get("STR_MENU_AUTO"));
        Utility.SetTextWithFont(m_uISelectFriendExplain_KW, KW.Get("HT_FRIEND_7_26"));
        Utility.SetTextWithFont(m_ulBtnFriendPartyAoto, KW.Get("STR_MENU_AUTO"));
        Utility.SetTextWithFont(m_ulBtnBattlePartyAoto, KW.Get("STR_MENU_AUTO"));
        Utility.SetTextWithFont(m_This.m_ulClearTitle, KW.Get("STR_Area_Clear00"));
        Utility.SetTextWithFont(m_ulHeroTab, KW.Get("STR_TITLE_23"));
        Utility.SetTextWithFont(m_ulPetTab, KW.Get("STR_BOOK13"));

        // Pet mode keeps the same widgets and changes only these two captions.
        if (ListState == eListState.Pet)
        {
            Utility.SetTextWithFont(m_ulHeroSell, KW.Get("STR_PET20"));
            Utility.SetTextWithFont(m_ulExtract_Menu, KW.Get("STR_PET21"));
        }

        switch ( UIState )
        {
            case eState.SelectLeader:
                Utility.SetTextWithFont(m_SelectLeaderExplain_KW, KW.Get("STR_MSG_PARTY_00"));
                break;
            case eState.SelectingFriend:
                Utility.SetTextWithFont(m_SelectLeaderExplain_KW, KW.Get("STR_MSG_PARTYFRIEND_01"));
                break;
            case eState.SelectFriend:
            case eState.EnterWanted:
            case eState.EnterTrialTower:
            case eState.EnterLabyrinth:
            case eState.EnterGuildRaid:
            case eState.EnterDefenseDungeon:
                Utility.SetTextWithFont(m_ulHero, KW.Get("STR_TITLE_27"));
                break;
        }

        // Sets scale and width last, so every text set above is fitted with the same scale and
        // width.
        m_ulParty.transform.localScale = new Vector3(38, 38, 1);
        CpLabel.ResizeLabel_X(m_ulParty, 250);
    }


    /// <summary>
    /// Draws the six positions of Party.m_TempParty.CurParty and totals their power. A real unit
    /// shows its icon, its leader mark if flagged and adds Calc_Power. An empty friend position
    /// shows the friend unit when valid, or hides everything, and in both cases adds
    /// m_fCurSelectFriendPower. An empty normal position is hidden and adds nothing. Units of
    /// 1200.5 and 800 plus a friend at 500 show 2500.5. The party button matching m_byCurPartyIdx
    /// is then highlighted.
    /// </summary>
    public void UpdateUI_PartyInfo()
    {
        m_fPower = 0.0f;

        int nCurParty = (int)Party.m_eParty;
        // For a party kind outside 0..5 it returns with the slot display and power label
        // unchanged, but m_fPower has already been zeroed.
        if ( nCurParty < 0 || nCurParty >= 6 )
        {
            return;
        }

        for( int i = 0; i < 6; ++i )
        {
            if (Party.m_TempParty.CurParty[i].unit == null)
            {
                if(Party.m_TempParty.CurParty[i].bFriend == true)
                {
                    //친구파티 지목시
                    if (User.PartyFriendUnit.IsValid() == true)
                    {
                        m_aSlot[i].m_UnitIcon.m_Lv.gameObject.SetActive(true);
                        m_aSlot[i].m_UnitIcon.m_Attribute.gameObject.SetActive(true);
                        m_aSlot[i].m_UnitIcon.m_Icon.gameObject.SetActive(true);
                        m_aSlot[i].m_FriendMark.gameObject.SetActive(true);
                        m_aSlot[i].m_UnitIcon.m_Type.gameObject.SetActive(true);
                        m_aSlot[i].m_UnitIcon.m_Grade.gameObject.SetActive(true);
                        m_aSlot[i].m_UnitIcon.m_usTrans.gameObject.SetActive(true);
                        m_aSlot[i].m_UnitIcon.m_ulEnchant.gameObject.SetActive(true);

                        // The friend background is hidden in every branch of this loop.
                        m_aSlot[i].m_FriendBg.gameObject.SetActive(false);

                        m_aSlot[i].m_UnitIcon.UpdateUI(User.PartyFriendUnit, true,true, true );
                        m_aSlot[i].m_LeaderMark.gameObject.SetActive(false);

                        m_fPower += m_fCurSelectFriendPower;
                    }
                    else
                    {
                        //미리보기 할 경우 이상발생으로 숨김 시킴
                        m_aSlot[i].m_UnitIcon.m_Lv.gameObject.SetActive(false);
                        m_aSlot[i].m_UnitIcon.m_Attribute.gameObject.SetActive(false);
                        m_aSlot[i].m_UnitIcon.m_Icon.gameObject.SetActive(false);
                        m_aSlot[i].m_UnitIcon.m_Type.gameObject.SetActive(false);
                        m_aSlot[i].m_UnitIcon.m_Grade.gameObject.SetActive(false);
                        m_aSlot[i].m_UnitIcon.m_usTrans.gameObject.SetActive(false);
                        m_aSlot[i].m_UnitIcon.m_ulEnchant.gameObject.SetActive(false);
                        
                        m_aSlot[i].m_LeaderMark.gameObject.SetActive(false);
                        m_aSlot[i].m_FriendMark.gameObject.SetActive(false);
                        m_aSlot[i].m_FriendBg.gameObject.SetActive(false);
                        m_fPower += m_fCurSelectFriendPower;
                    }
                }
                else
                {
                    //유닛없는거
                    m_aSlot[i].m_UnitIcon.m_Lv.gameObject.SetActive(false);
                    m_aSlot[i].m_UnitIcon.m_Attribute.gameObject.SetActive(false);
                    m_aSlot[i].m_UnitIcon.m_Icon.gameObject.SetActive(false);
                    m_aSlot[i].m_UnitIcon.m_Type.gameObject.SetActive(false);
                    m_aSlot[i].m_UnitIcon.m_Grade.gameObject.SetActive(false);
                    m_aSlot[i].m_UnitIcon.m_usTrans.gameObject.SetActive(false);
                    m_aSlot[i].m_UnitIcon.m_ulEnchant.gameObject.SetActive(false);

                    m_aSlot[i].m_LeaderMark.gameObject.SetActive(false);
                    m_aSlot[i].m_FriendMark.gameObject.SetActive(false);
                    m_aSlot[i].m_FriendBg.gameObject.SetActive(false);
                }
            }
            else
            {
                // Only a slot holding a real unit reactivates the slot root object.
                m_aSlot[i].gameObject.SetActive(true);
                m_aSlot[i].m_UnitIcon.m_Lv.gameObject.SetActive(true);
                m_aSlot[i].m_UnitIcon.m_Attribute.gameObject.SetActive(true);
                m_aSlot[i].m_UnitIcon.m_Icon.gameObject.SetActive(true);
                m_aSlot[i].m_UnitIcon.m_Type.gameObject.SetActive(true);
                m_aSlot[i].m_UnitIcon.m_Grade.gameObject.SetActive(true);
                m_aSlot[i].m_UnitIcon.m_usTrans.gameObject.SetActive(true);
                m_aSlot[i].m_UnitIcon.m_ulEnchant.gameObject.SetActive(true);
                m_aSlot[i].m_FriendMark.gameObject.SetActive(false);
                m_aSlot[i].m_FriendBg.gameObject.SetActive(false);
                m_aSlot[i].m_UnitIcon.UpdateUI(Party.m_TempParty.CurParty[i].unit, true,true, true );
                // Power comes from the unit itself, so a stale entry still adds its old value
                // until UpdateParty changes it.
                m_fPower += CUnit.Calc_Power(Party.m_TempParty.CurParty[i].unit);

                if (Party.m_TempParty.CurParty[i].bLeader == true)
                {
                    m_aSlot[i].m_LeaderMark.gameObject.SetActive(true);
                }
                else
                {
                    m_aSlot[i].m_LeaderMark.gameObject.SetActive(false);
                }
            }
        }

        // The colour tag prefix is markup for the label. The float is printed in its default
        // format, so fractional power shows its decimals.
        Utility.SetTextWithFont(m_ulPower, "[ffba00]" + m_fPower.ToString());

        #region PartySelectButton
        // Five buttons; a current index outside 0..4 leaves all five in the disabled look.
        for(int i = 0; i < 5; ++i )
        {
            if (Party.m_TempParty.m_byCurPartyIdx == i)
            {
                m_aSelectIndex[i].spriteName = "ChkBtn_RN_01_Enable";
                m_aSelectIndexLabel[i].color = new Color(1.0f, 0.72f, 0.0f);
            }
            else
            {
                m_aSelectIndex[i].spriteName = "ChkBtn_RN_01_Disable";
                m_aSelectIndexLabel[i].color = new Color(0.45f, 0.48f, 0.52f);
            }
        }
        #endregion
    }

    /// <summary>
    /// Toggles panels for each mode. Each case sets most widgets explicitly, but not all: SellHero,
    /// ExtractHero and SelectLeader leave m_ulParty and m_goSlimeBtn as they were. SelectingFriend
    /// and CNT have no case and keep the whole previous layout. When adding a widget, set it in
    /// every case, or it will carry over from the previous mode.
    /// </summary>
    public void UpdateUI_Layout()
    {
        switch (UIState)
        {
            case eState.HeroManagement:
                m_goMenu_Base.SetActive(true);
                m_goMenu_HeroManagement.SetActive(true);
                m_goMenu_EditParty.SetActive(false);
                m_goMenu_SellHero.SetActive(false);
                m_goMenu_ExtractHero.SetActive(false);
                m_goMenu_SelectFriend.SetActive(false);
                m_goMenu_EnterBattle.SetActive(false);
                m_upPanelUnit.gameObject.SetActive(true);
                m_upPanelFriend.gameObject.SetActive(false);
                m_udDefenseSkill.gameObject.SetActive(false);
                m_usSelectPartyBG.gameObject.SetActive(false);
                m_usSelectHeroBG.gameObject.SetActive(false);
                m_usHeroBG.gameObject.SetActive(true);
                m_ulHero.gameObject.SetActive(false);
                m_ulParty.gameObject.SetActive(true);
                m_goSellSlime_Btn.gameObject.SetActive(false);
                m_goHeroTab.SetActive(true);
                m_goGuildRaidBtn.SetActive(false);
                m_goAutoReEndless.SetActive(false);
                m_goAutoReLabyrinth.SetActive(false);
                m_goLabyrinthStart.SetActive(false);
                m_goSelectFriendStart.SetActive(false);
                // The slime button appears only on the hero list in hero management.
                if(ListState == eListState.Pet)
                {
                    m_goSlimeBtn.SetActive(false);
                }
                else
                {
                    m_goSlimeBtn.SetActive(true);
                }
                break;
            case eState.SellHero:
                m_goMenu_Base.SetActive(true);
                m_goMenu_HeroManagement.SetActive(false);
                m_goMenu_EditParty.SetActive(false);
                m_goMenu_SellHero.SetActive(true);
                m_goMenu_ExtractHero.SetActive(false);
                m_goMenu_SelectFriend.SetActive(false);
                m_goMenu_EnterBattle.SetActive(false);
                m_upPanelUnit.gameObject.SetActive(true);
                m_upPanelFriend.gameObject.SetActive(false);
                m_udDefenseSkill.gameObject.SetActive(false);
                m_usSelectPartyBG.gameObject.SetActive(false);
                m_usSelectHeroBG.gameObject.SetActive(true);
                m_usHeroBG.gameObject.SetActive(true);
                m_ulHero.gameObject.SetActive(false);
                m_goSellSlime_Btn.gameObject.SetActive(true);
                m_goHeroTab.SetActive(false);
                m_goGuildRaidBtn.SetActive(false);
                m_goAutoReEndless.SetActive(false);
                m_goAutoReLabyrinth.SetActive(false);
                m_goLabyrinthStart.SetActive(false);
                m_goSelectFriendStart.SetActive(false);
                // Restarts the alarm pulse: a zero-length tween to alpha 0, then a 1.5-second
                // ease-in-out ping-pong tween toward 1.
                CpTweenCmd.Alpha(m_lbMenu_SellHero_Alarm.gameObject, 0.0f, 0.0f, 0.0f, UITweener.Method.Linear, UITweener.Style.Once);
                CpTweenCmd.Alpha(m_lbMenu_SellHero_Alarm.gameObject, 1.5f, 1.0f, 0.0f, UITweener.Method.EaseInOut, UITweener.Style.PingPong);
                break;
            case eState.ExtractHero:
                m_goMenu_Base.SetActive(true);
                m_goMenu_HeroManagement.SetActive(false);
                m_goMenu_EditParty.SetActive(false);
                m_goMenu_SellHero.SetActive(false);
                m_goMenu_ExtractHero.SetActive(true);
                m_goMenu_SelectFriend.SetActive(false);
                m_goMenu_EnterBattle.SetActive(false);
                m_upPanelUnit.gameObject.SetActive(true);
                m_upPanelFriend.gameObject.SetActive(false);
                m_ulHero.gameObject.SetActive(false);
                m_udDefenseSkill.gameObject.SetActive(false);
                m_usSelectPartyBG.gameObject.SetActive(false);
                m_usSelectHeroBG.gameObject.SetActive(true);
                m_usHeroBG.gameObject.SetActive(true);
                m_goSellSlime_Btn.gameObject.SetActive(false);
                m_goHeroTab.SetActive(false);
                m_goGuildRaidBtn.SetActive(false);
                m_goAutoReEndless.SetActive(false);
                m_goAutoReLabyrinth.SetActive(false);
                m_goLabyrinthStart.SetActive(false);
                m_goSelectFriendStart.SetActive(false);
                CpTweenCmd.Alpha(m_lbMenu_ExtractHero_Alarm.gameObject, 0.0f, 0.0f, 0.0f, UITweener.Method.Linear, UITweener.Style.Once);
                CpTweenCmd.Alpha(m_lbMenu_ExtractHero_Alarm.gameObject, 1.5f, 1.0f, 0.0f, UITweener.Method.EaseInOut, UITweener.Style.PingPong);
                break;
            case eState.EditBattleArenaParty:
            case eState.EditGuildWarParty:
                m_goMenu_Base.SetActive(true);
                m_goMenu_HeroManagement.SetActive(false);
                m_goMenu_EditParty.SetActive(true);
                m_goMenu_SellHero.SetActive(false);
                m_goMenu_ExtractHero.SetActive(false);
                m_goMenu_SelectFriend.SetActive(false);
                m_goMenu_EnterBattle.SetActive(false);
                m_upPanelUnit.gameObject.SetActive(true);
                m_upPanelFriend.gameObject.SetActive(false);
                m_udDefenseSkill.gameObject.SetActive(false);
                m_usSelectPartyBG.gameObject.SetActive(true);
                m_usSelectHeroBG.gameObject.SetActive(false);
                m_usHeroBG.gameObject.SetActive(true);
                m_ulHero.gameObject.SetActive(false);
                m_ulParty.gameObject.SetActive(false);
                m_goSellSlime_Btn.gameObject.SetActive(false);
                m_goHeroTab.SetActive(true);
                m_goGuildRaidBtn.SetActive(false);
                m_goAutoReEndless.SetActive(false);
                m_goAutoReLabyrinth.SetActive(false);
                m_goLabyrinthStart.SetActive(false);
                m_goSelectFriendStart.SetActive(false);
                CpTweenCmd.Alpha(m_lbMenu_EditParty_Alarm.gameObject, 0.0f, 0.0f, 0.0f, UITweener.Method.Linear, UITweener.Style.Once);
                CpTweenCmd.Alpha(m_lbMenu_EditParty_Alarm.gameObject, 1.5f, 1.0f, 0.0f, UITweener.Method.EaseInOut, UITweener.Style.PingPong);
                break;
            case eState.EditParty:
                m_goMenu_Base.SetActive(true);
                m_goMenu_HeroManagement.SetActive(false);
                m_goMenu_EditParty.SetActive(true);
                m_goMenu_SellHero.SetActive(false);
                m_goMenu_ExtractHero.SetActive(false);
                m_goMenu_SelectFriend.SetActive(false);
                m_goMenu_EnterBattle.SetActive(false);
                m_upPanelUnit.gameObject.SetActive(true);
                m_upPanelFriend.gameObject.SetActive(false);
                m_udDefenseSkill.gameObject.SetActive(false);
                m_usSelectPartyBG.gameObject.SetActive(true);
                m_usSelectHeroBG.gameObject.SetActive(false);
                m_usHeroBG.gameObject.SetActive(true);
                m_ulHero.gameObject.SetActive(false);
                m_ulParty.gameObject.SetActive(false);
                m_goSellSlime_Btn.gameObject.SetActive(false);
                m_goHeroTab.SetActive(true);
                m_goGuildRaidBtn.SetActive(false);
                m_goAutoReEndless.SetActive(false);
                m_goAutoReLabyrinth.SetActive(false);
                m_goLabyrinthStart.SetActive(false);
                m_goSelectFriendStart.SetActive(false);
                CpTweenCmd.Alpha(m_lbMenu_EditParty_Alarm.gameObject, 0.0f, 0.0f, 0.0f, UITweener.Method.Linear, UITweener.Style.Once);
                CpTweenCmd.Alpha(m_lbMenu_EditParty_Alarm.gameObject, 1.5f, 1.0f, 0.0f, UITweener.Method.EaseInOut, UITweener.Style.PingPong);
                break;
            case eState.SelectLeader:
                m_goMenu_Base.SetActive(true);
                m_goMenu_HeroManagement.SetActive(false);
                m_goMenu_EditParty.SetActive(true);
                m_goMenu_SellHero.SetActive(false);
                m_goMenu_ExtractHero.SetActive(false);
                m_goMenu_SelectFriend.SetActive(false);
                m_goMenu_EnterBattle.SetActive(false);
                m_upPanelUnit.gameObject.SetActive(true);
                m_upPanelFriend.gameObject.SetActive(false);
                m_udDefenseSkill.gameObject.SetActive(false);
                m_usSelectPartyBG.gameObject.SetActive(false);
                m_usSelectHeroBG.gameObject.SetActive(false);
                m_usHeroBG.gameObject.SetActive(true);
                m_ulHero.gameObject.SetActive(false);
                m_goSellSlime_Btn.gameObject.SetActive(false);
                m_goHeroTab.SetActive(true);
                m_goGuildRaidBtn.SetActive(false);
                m_goAutoReEndless.SetActive(false);
                m_goAutoReLabyrinth.SetActive(false);
                m_goLabyrinthStart.SetActive(false);
                m_goSelectFriendStart.SetActive(false);
                break;
            case eState.SelectFriend:
            case eState.EnterWanted:
            case eState.EnterLabyrinth:
                m_goMenu_Base.SetActive(false);
                m_goMenu_HeroManagement.SetActive(false);
                m_goMenu_EditParty.SetActive(false);
                m_goMenu_SellHero.SetActive(false);
                m_goMenu_ExtractHero.SetActive(false);
                m_goMenu_SelectFriend.SetActive(true);
                m_goMenu_EnterBattle.SetActive(false);
                m_upPanelUnit.gameObject.SetActive(false);
                m_upPanelFriend.gameObject.SetActive(true);
                m_udDefenseSkill.gameObject.SetActive(false);
                m_usSelectPartyBG.gameObject.SetActive(false);
                m_usSelectHeroBG.gameObject.SetActive(false);
                m_usHeroBG.gameObject.SetActive(true);
                m_ulHero.gameObject.SetActive(false);
                m_ulParty.gameObject.SetActive(true);
                m_goSellSlime_Btn.gameObject.SetActive(false);
                m_goHeroTab.SetActive(false);
                m_goGuildRaidBtn.SetActive(false);
                m_goAutoReEndless.SetActive(false);
                // Reads Stage.m_Stage.tbl directly, so these modes need a current stage. Labyrinth
                // stages get their own start button and auto-replay button instead of the friend
                // start button.
                if (Stage.m_Stage.tbl.StageType == eStageType.Labyrinth)
                {
                    m_goLabyrinthStart.SetActive(true);
                    m_goSelectFriendStart.SetActive(false);
                    m_goAutoReLabyrinth.SetActive(true);
                }
                else
                {
                    m_goLabyrinthStart.SetActive(false);
                    m_goSelectFriendStart.SetActive(true);
                    m_goAutoReLabyrinth.SetActive(false);
                }
                // The clear condition is shown only in these friend-selection modes.
                UpdateUI_ClearProc();
                break;
            case eState.EnterRaid:
            case eState.EnterTrialTower:
            case eState.EnterEndlessDungeon:
            case eState.EnterBattleArena_Atk:
            case eState.EnterHallOfHeroes:
            case eState.EnterDefenseDungeon:
            case eState.EnterRealTimeRaid:
                m_goMenu_Base.SetActive(false);
                m_goMenu_HeroManagement.SetActive(false);
                m_goMenu_EditParty.SetActive(false);
                m_goMenu_SellHero.SetActive(false);
                m_goMenu_ExtractHero.SetActive(false);
                m_goMenu_SelectFriend.SetActive(false);
                m_goMenu_EnterBattle.SetActive(true);
                m_upPanelUnit.gameObject.SetActive(false);
                m_upPanelFriend.gameObject.SetActive(false);
                m_goSellSlime_Btn.gameObject.SetActive(false);
                m_usSelectPartyBG.gameObject.SetActive(false);
                m_usSelectHeroBG.gameObject.SetActive(false);
                m_usHeroBG.gameObject.SetActive(false);
                m_ulHero.gameObject.SetActive(false);
                m_ulParty.gameObject.SetActive(true);
                // The defense skill panel is turned on here for all these modes.
                // UpdateUI_EnterBattle, called later from UpdateUI_State, turns it off again,
                // except for EnterDefenseDungeon and EnterRealTimeRaid, whose default case leaves
                // it alone.
                m_udDefenseSkill.gameObject.SetActive(true);
                m_goHeroTab.SetActive(false);
                m_goGuildRaidBtn.SetActive(false);
                m_goAutoReEndless.SetActive(false);
                m_goAutoReLabyrinth.SetActive(false);
                // Endless dungeon entry is the only one here that keeps the endless auto-replay
                // button.
                if (UIState == eState.EnterEndlessDungeon)
                {
                    m_goAutoReEndless.gameObject.SetActive(true);
                }
                break;
            case eState.EnterGuildRaid:
                m_goMenu_Base.SetActive(false);
                m_goMenu_HeroManagement.SetActive(false);
                m_goMenu_EditParty.SetActive(false);
                m_goMenu_SellHero.SetActive(false);
                m_goMenu_ExtractHero.SetActive(false);
                m_goMenu_SelectFriend.SetActive(false);
                m_goMenu_EnterBattle.SetActive(true);
                m_upPanelUnit.gameObject.SetActive(false);
                m_upPanelFriend.gameObject.SetActive(false);
                m_udDefenseSkill.gameObject.SetActive(false);
                m_usSelectPartyBG.gameObject.SetActive(false);
                m_usSelectHeroBG.gameObject.SetActive(false);
                m_usHeroBG.gameObject.SetActive(false);
                m_ulHero.gameObject.SetActive(false);
                m_ulParty.gameObject.SetActive(true);
                m_goSellSlime_Btn.gameObject.SetActive(false);
                m_goHeroTab.SetActive(false);
                m_goGuildRaidBtn.SetActive(true);
                m_goAutoReEndless.SetActive(false);
                m_goAutoReLabyrinth.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Sorts the unit inventory with the current InvenSort settings and lights the matching sort
    /// button: Grade, Level and Date are indices 0, 1 and 2, and any other sort lights none. It
    /// then styles the hero and pet tabs, writes the "count / capacity" label and refills the unit
    /// list with the hero or pet count. For example, 37 heroes with 50 slots show "37 / 50".
    /// </summary>
    public void UpdateUI_HeroManagement_EditParty()
    {
        InvenSort.Sort(eInven.eUnit);

        switch ( InvenSort.m_Sort_Unit )
        {
            case eSortUnit.Grade:
                m_aSortBg[0].spriteName = "ChkBtn_RN_01_Enable";
                m_aSortBg[1].spriteName = "ChkBtn_RN_01_Disable";
                m_aSortBg[2].spriteName = "ChkBtn_RN_01_Disable";

                m_aSortText[0].color = new Color(1.0f, 0.72f, 0.0f);
                m_aSortText[1].color = new Color(0.45f, 0.48f, 0.52f);
                m_aSortText[2].color = new Color(0.45f, 0.48f, 0.52f);
                break;
            case eSortUnit.Level:
                m_aSortBg[0].spriteName = "ChkBtn_RN_01_Disable";
                m_aSortBg[1].spriteName = "ChkBtn_RN_01_Enable";
                m_aSortBg[2].spriteName = "ChkBtn_RN_01_Disable";

                m_aSortText[0].color = new Color(0.45f, 0.48f, 0.52f);
                m_aSortText[1].color = new Color(1.0f, 0.72f, 0.0f);
                m_aSortText[2].color = new Color(0.45f, 0.48f, 0.52f);
                break;
            case eSortUnit.Date:
                m_aSortBg[0].spriteName = "ChkBtn_RN_01_Disable";
                m_aSortBg[1].spriteName = "ChkBtn_RN_01_Disable";
                m_aSortBg[2].spriteName = "ChkBtn_RN_01_Enable";

                m_aSortText[0].color = new Color(0.45f, 0.48f, 0.52f);
                m_aSortText[1].color = new Color(0.45f, 0.48f, 0.52f);
                m_aSortText[2].color = new Color(1.0f, 0.72f, 0.0F);
                break;
            default:
                m_aSortBg[0].spriteName = "ChkBtn_RN_01_Disable";
                m_aSortBg[1].spriteName = "ChkBtn_RN_01_Disable";
                m_aSortBg[2].spriteName = "ChkBtn_RN_01_Disable";

                m_aSortText[0].color = new Color(0.45f, 0.48f, 0.52f);
                m_aSortText[1].color = new Color(0.45f, 0.48f, 0.52f);
                m_aSortText[2].color = new Color(0.45f, 0.48f, 0.52f);
                break;
        }

        int nCnt = 0;
        switch (ListState)
        {
            case eListState.Pet:
                m_usHeroTab.spriteName = "Btn_RN_Tab01_Disable";
                m_usPetTab.spriteName = "Btn_RN_Tab01_Enable";
                m_ulHeroTab.color = new Color(0.6666667f, 0.6666667f, 0.6666667f);
                m_ulPetTab.color = new Color(1f, 0.72f, 0f);
                nCnt = User.GetPetCnt();
                Utility.SetTextWithFont(m_lbUnitSlotCnt, nCnt.ToString() + " / " + User.data.byPetSlotCnt);
                break;
            default:
                m_usHeroTab.spriteName = "Btn_RN_Tab01_Enable";
                m_usPetTab.spriteName = "Btn_RN_Tab01_Disable";
                m_ulHeroTab.color = new Color(1f, 0.72f, 0f);
                m_ulPetTab.color = new Color(0.6666667f, 0.6666667f, 0.6666667f);
                nCnt = User.GetUnitCnt();
                Utility.SetTextWithFont(m_lbUnitSlotCnt, nCnt.ToString() + " / " + User.data.byUnitSlotCnt.ToString());
                break;
        }

        // The list restarts from its first line on each call, so every refresh scrolls back to the
        // top.
        m_CpUIList_Unit.m_nStartLineIdx = 0;
        m_CpUIList_Unit.m_nItemCnt = nCnt;
        m_CpUIList_Unit.UpdateListAll();
        // Stops any running spring motion on the scroll panel.
        m_upPanelUnit.DisableSpring();
    }

    /// <summary>
    /// Shows "selected/10" and totals the sale price of the selected serials into
    /// Party.m_nSellCost. Serials not found in the hero or pet list add nothing but still count in
    /// the label.
    /// </summary>
    public void UpdateUI_SellHero()
    {
        Utility.SetTextWithFont(m_lbMenu_SellHero_Count, Party.m_SelectList_Unit.Count.ToString() + "/" + 10.ToString());

        Party.m_nSellCost = 0;
        for( int i = 0; i < Party.m_SelectList_Unit.Count; ++i )
        {
            CUnitInfo unit = null;
            switch (ListState)
            {
                case eListState.Pet:
                    unit = User.GetPet(Party.m_SelectList_Unit[i]);
                    break;
                default:
                    unit = User.GetUnit(Party.m_SelectList_Unit[i]);
                    break;
            }
            if(unit == null)
            {
                continue;
            }

            float fSell = unit.tbl.nUpgradeCost;            

            // The price per unit is (cost + cost × level × 0.1) × 0.3, truncated to an int. A cost
            // of 1000 gives 600 at level 10 and 450 at level 5.
            Party.m_nSellCost += (int)((fSell + fSell * unit.data.byLevel * 0.1f) * 0.3f);
        }

        Utility.SetTextWithFont(m_lbMenu_SellHero_Cost, Party.m_nSellCost.ToString());
    }

    /// <summary>
    /// Each found unit uses 5 points of User.data.nGp against a maximum of 100. The red gauge shows
    /// current points and the yellow gauge the remainder. With nGp 60 and three selected it shows
    /// "45/100", red 0.6, yellow 0.45. If the selection costs more than nGp the text goes negative:
    /// with nGp 10 and three selected it shows "-5/100".
    /// </summary>
    public void UpdateUI_ExtractHero()
    {
        Utility.SetTextWithFont(m_lbMenu_ExtractHero_Count, Party.m_SelectList_Unit.Count.ToString() + "/" + 10.ToString());

        int nExtract = 0;
        for ( int i = 0; i < Party.m_SelectList_Unit.Count; ++i )
        {
            CUnitInfo unit = null;
            switch (ListState)
            {
                case eListState.Pet:
                    unit = User.GetPet(Party.m_SelectList_Unit[i]);
                    break;
                default:
                    unit = User.GetUnit(Party.m_SelectList_Unit[i]);
                    break;
            }

            if(unit == null)
            {
                continue;
            }

            nExtract += 5;

        }

        Utility.SetTextWithFont(m_lbMenu_ExtractHero_Cost, (User.data.nGp - nExtract).ToString() + "/" + 100.ToString());
        m_usMenu_Extract_Gage_Red.fillAmount = (float)User.data.nGp / 100.0f;
        m_usMenu_Extract_Gage_Yellow.fillAmount = (float)(User.data.nGp - nExtract) / 100.0f;
    }



    /// <summary>
    /// Sizes the friend list to Party.m_FriendList and lays it out again before filling the rows.
    /// </summary>
    public void UpdateUI_SelectFriend()
    {
        m_CpUIList_Friend.m_nItemCnt = Party.m_FriendList.Count;
        m_CpUIList_Friend.Reposition();
        m_CpUIList_Friend.UpdateListAll();
    }


    /// <summary>
    /// Builds the battle entry panel for each mode. Arena and guild war show the arena background.
    /// Trial tower shows its condition and runs TrialPartyCheck. Raid and endless list five parties
    /// with power. Hall of heroes shows its background. Guild raid lays out the seven day tiles.
    /// EnterRealTimeRaid falls to the default, which only clears the message texts.
    /// </summary>
    public void UpdateUI_EnterBattle()
    {
        switch (UIState)
        {
            case eState.EditBattleArenaParty:
            case eState.EnterBattleArena_Atk:
            case eState.EditGuildWarParty:
                m_EnterBattleBg.gameObject.SetActive(true);
                CpTweenCmd.Texture(m_EnterBattleBg.gameObject, "UITexture_Etc", "Img_BArena_Start", 0.0f, false, eShader.Alpha );
                m_goEnterBattle_Default.gameObject.SetActive(false);
                m_goEndlessDungeonPartyInfo.SetActive(false);
                m_goDefenseDungeon.SetActive(false);
                m_EnterBattleUs.gameObject.SetActive(false);
                m_udDefenseSkill.gameObject.SetActive(false);
                m_goAutoReEndless.gameObject.SetActive(false);
                m_goAutoReLabyrinth.gameObject.SetActive(false);
                m_goEnterBattle_Endless_Main.gameObject.SetActive(true);
                m_goEnterBattle_Endless_Dungeon.gameObject.SetActive(false);
                break;
            case eState.EnterDefenseDungeon:
                m_EnterBattleBg.gameObject.SetActive(false);
                m_EnterBattleDesc.gameObject.SetActive(false);
                m_EnterBattleMsg.gameObject.SetActive(false);
                m_EnterBattleUs.gameObject.SetActive(false);
                m_goEnterBattle_Default.gameObject.SetActive(false);
                m_goEnterBattle_Endless_Main.SetActive(true);
                m_goEnterBattle_Endless_Dungeon.SetActive(false);
                m_goEndlessDungeonPartyInfo.SetActive(false);
                m_goDefenseDungeon.SetActive(true);
                // The tip key is a prefix plus the defense stage index, so each stage needs its
                // own keyword entry.
                string strTip = "STR_DefenseTip" + DefenseDungeon.DefenseStageIdx();
                Utility.SetTextWithFont(m_ulBattleTip, KW.Get(strTip));
                Utility.SetTextWithFont(m_ulUseSkill, KW.Get("STR_DefenseDungeon_02"));
                m_udDefenseSkill.DisableSpring();
                m_udDefenseSkill.ResetPosition();
                m_udDefenseSkill.gameObject.SetActive(true);
                m_goAutoReEndless.gameObject.SetActive(false);
                m_goAutoReLabyrinth.gameObject.SetActive(false);
                UpdateUI_Skill();
                break;
            case eState.EnterTrialTower:
                Utility.SetTextWithFont(m_EnterBattleDesc, KW.Get("STR_Stage_Condition00"));
                Utility.SetTextWithFont(m_EnterBattleMsg, TrialTower.TrialConditionString());
                m_EnterBattleDesc.gameObject.SetActive(true);
                m_EnterBattleMsg.gameObject.SetActive(true);
                m_EnterBattleUs.gameObject.SetActive(true);
                m_EnterBattleBg.gameObject.SetActive(true);
                CpTweenCmd.Texture(m_EnterBattleBg.gameObject, "UITexture_Etc", "Img_Trial_Start", 0.0f, false, eShader.Alpha );
                m_goEnterBattle_Default.gameObject.SetActive(false);
                m_goEndlessDungeonPartyInfo.SetActive(false);
                m_goDefenseDungeon.SetActive(false);
                m_udDefenseSkill.gameObject.SetActive(false);
                m_goEnterBattle_Endless_Main.gameObject.SetActive(true);
                m_goEnterBattle_Endless_Dungeon.gameObject.SetActive(false);
                // Runs after UpdateUI cleared the forbid overlays, so only current rule breaks are
                // shown.
                TrialPartyCheck();
                break;
            case eState.EnterWanted:
                Utility.SetTextWithFont(m_EnterBattleMsg, KW.Get("STR_MESSAGE_56"));
                Utility.SetTextWithFont(m_EnterBattleDesc, KW.Get("STR_MESSAGE_57"));
                CpTweenCmd.Texture(m_EnterBattleBg.gameObject, "UITexture_Etc", "Img_Wanted_Start", 0.0f, false, eShader.Alpha );
                m_goEnterBattle_Default.gameObject.SetActive(false);
                m_goEndlessDungeonPartyInfo.SetActive(false);
                m_goDefenseDungeon.SetActive(false);
                m_EnterBattleUs.gameObject.SetActive(false);
                m_udDefenseSkill.gameObject.SetActive(false);
                m_goAutoReEndless.gameObject.SetActive(false);
                m_goAutoReLabyrinth.gameObject.SetActive(false);
                m_goSelectFriendStart.SetActive(true);
                m_goLabyrinthStart.SetActive(false);
                break;
            case eState.EnterRaid:
            case eState.EnterEndlessDungeon:
                Utility.SetTextWithFont(m_EnterBattleMsg, string.Empty);
                Utility.SetTextWithFont(m_EnterBattleDesc, string.Empty);
                m_EnterBattleBg.gameObject.SetActive(false);
                m_goEndlessDungeonPartyInfo.SetActive(true);
                m_goDefenseDungeon.SetActive(false);
                m_udDefenseSkill.gameObject.SetActive(false);
                // Raid entry hides the endless auto-replay button that the layout may have left
                // on.
                if (UIState == eState.EnterRaid)
                {
                    m_goAutoReEndless.SetActive(false);
                }
                // Reads m_TempParty as [party][position] for five parties. m_fPower is reset for
                // each party, so after the loop it holds the last party's total.
                for (int i = 0; i < 5; ++i)
                {
                    m_fPower = 0;
                    for (int j = 0; j < m_aEDParty[i].m_aUnitIcon.Length; ++j)
                    {
                        // The icon count comes from the row prefab's icon array; positions with no
                        // unit hide their icon.
                        if (Party.m_TempParty[i][j].unit == null)
                        {
                            m_aEDParty[i].m_aUnitIcon[j].gameObject.SetActive(false);
                        }
                        else
                        {
                            m_aEDParty[i].m_aUnitIcon[j].gameObject.SetActive(true);
                            m_aEDParty[i].m_aUnitIcon[j].UpdateUI(Party.m_TempParty[i][j].unit, true,true, true);
                            m_fPower += CUnit.Calc_Power(Party.m_TempParty[i][j].unit);
                        }
                    }
                    Utility.SetTextWithFont(m_aEDParty[i].m_ulPower, "[ffaa00]" + m_fPower.ToString());

                    // Team captions use the same keywords as the five party buttons, so the rows
                    // and the buttons share names.
                    switch (i)
                    {
                        case 0:
                            Utility.SetTextWithFont(m_aEDParty[i].m_ulTeam, KW.Get("STR_MSG_UNITINVEN_03"));
                            break;
                        case 1:
                            Utility.SetTextWithFont(m_aEDParty[i].m_ulTeam, KW.Get("STR_MSG_UNITINVEN_04"));
                            break;
                        case 2:
                            Utility.SetTextWithFont(m_aEDParty[i].m_ulTeam, KW.Get("STR_MSG_UNITINVEN_05"));
                            break;
                        case 3:
                            Utility.SetTextWithFont(m_aEDParty[i].m_ulTeam, KW.Get("STR_MSG_UNITINVEN_06"));
                            break;
                        case 4:
                            Utility.SetTextWithFont(m_aEDParty[i].m_ulTeam, KW.Get("STR_MSG_UNITINVEN_07"));
                            break;
                    }
                }

                m_goEnterBattle_Default.gameObject.SetActive(false);
                // Raid uses the main endless panel; endless dungeon uses the dungeon panel.
                if (UIState == eState.EnterRaid)
                {
                    m_goEnterBattle_Endless_Main.gameObject.SetActive(true);
                    m_goEnterBattle_Endless_Dungeon.gameObject.SetActive(false);
                }
                else
                {
                    m_goEnterBattle_Endless_Dungeon.gameObject.SetActive(true);
                    m_goEnterBattle_Endless_Main.gameObject.SetActive(false);
                }
                m_goEnterBattle_Endless_Sub.gameObject.SetActive(false);
                m_EnterBattleUs.gameObject.SetActive(false);
                break;
            case eState.EnterHallOfHeroes:
                m_EnterBattleBg.gameObject.SetActive(true);
                CpTweenCmd.Texture(m_EnterBattleBg.gameObject, "UITexture_Etc", "Img_Hero_Start", 0.0f, false, eShader.Alpha );
                m_goEnterBattle_Default.gameObject.SetActive(false);
                m_goEndlessDungeonPartyInfo.SetActive(false);
                m_EnterBattleDesc.gameObject.SetActive(false);
                m_EnterBattleMsg.gameObject.SetActive(false);
                m_EnterBattleUs.gameObject.SetActive(false);
                m_goDefenseDungeon.SetActive(false);
                m_udDefenseSkill.gameObject.SetActive(false);
                m_goEnterBattle_Endless_Main.gameObject.SetActive(true);
                m_goEnterBattle_Endless_Dungeon.gameObject.SetActive(false);
                break;
            case eState.EnterGuildRaid:
                m_EnterBattleBg.gameObject.SetActive(false);
                m_goEnterBattle_Default.gameObject.SetActive(false);
                m_goEndlessDungeonPartyInfo.SetActive(false);
                m_EnterBattleDesc.gameObject.SetActive(false);
                m_EnterBattleMsg.gameObject.SetActive(false);
                m_EnterBattleUs.gameObject.SetActive(false);
                m_goDefenseDungeon.SetActive(false);
                m_udDefenseSkill.gameObject.SetActive(false);
                m_goEnterBattle_Endless_Main.gameObject.SetActive(true);
                m_goEnterBattle_Endless_Dungeon.gameObject.SetActive(false);
                Utility.SetTextWithFont(m_ulGuildRaidDay[0], KW.Get("STR_GUILDRAIDINFO07"));
                Utility.SetTextWithFont(m_ulGuildRaidDay[1], KW.Get("STR_GUILDRAIDINFO08"));
                Utility.SetTextWithFont(m_ulGuildRaidDay[2], KW.Get("STR_GUILDRAIDINFO09"));
                Utility.SetTextWithFont(m_ulGuildRaidDay[3], KW.Get("STR_GUILDRAIDINFO10"));
                Utility.SetTextWithFont(m_ulGuildRaidDay[4], KW.Get("STR_GUILDRAIDINFO11"));
                Utility.SetTextWithFont(m_ulGuildRaidDay[5], KW.Get("STR_GUILDRAIDINFO12"));
                Utility.SetTextWithFont(m_ulGuildRaidDay[6], KW.Get("STR_GUILDRAIDINFO13"));
                // Only today's label is white and unlocked; the other six are grey with a lock.
                // Guild.m_eToday is compared as an int, so it must fall within 0..6.
                for (int i = 0; i < m_ulGuildRaidDay.Length; ++i )
                {
                    if (i == (int)Guild.m_eToday)
                    {
                        m_ulGuildRaidDay[i].color = new Color(1f, 1f, 1f);
                        m_usGuildRaidLock[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_ulGuildRaidDay[i].color = new Color(115 / 255f, 122 / 255f, 133 / 255f);
                        m_usGuildRaidLock[i].gameObject.SetActive(true);
                    }
                }
                // Each day case writes a fixed tile, from the Sunday case at 0 to the Saturday
                // case at 6. Today's tile gets a bright texture and sets the notice text; the
                // others get a dimmed texture. If no index matches, the notice text keeps its
                // previous value.
                for (int i = 0; i < 7; ++i)
                {
                    switch ((Guild.eUIGuildDay)i)
                    {
                        case Guild.eUIGuildDay.Sunday:
                            if(i == (int)Guild.m_eToday)
                            {
                                CpTweenCmd.Texture(m_utGuildRaidDay[0].gameObject, "UITexture_Etc", "Img_guildraid_06", 0.0f, false, eShader.Alpha );
                                Utility.SetTextWithFont(m_ulGuildRaidNotice, KW.Get("STR_GUILDRAIDINFO00"));
                            }
                            else
                            {
                                CpTweenCmd.Texture(m_utGuildRaidDay[0].gameObject, "UITexture_Etc", "Img_guildraid_13", 0.0f, false, eShader.Alpha );
                            }
                            break;
                        case Guild.eUIGuildDay.Monday:
                            if(i == (int)Guild.m_eToday)
                            {
                                CpTweenCmd.Texture(m_utGuildRaidDay[1].gameObject, "UITexture_Etc", "Img_guildraid_00", 0.0f, false, eShader.Alpha );
                                Utility.SetTextWithFont(m_ulGuildRaidNotice, KW.Get("STR_GUILDRAIDINFO01"));
                            }
                            else
                            {
                                CpTweenCmd.Texture(m_utGuildRaidDay[1].gameObject, "UITexture_Etc", "Img_guildraid_07", 0.0f, false, eShader.Alpha );
                            }
                            break;
                        case Guild.eUIGuildDay.Tuesday:
                            if (i == (int)Guild.m_eToday)
                            {
                                CpTweenCmd.Texture(m_utGuildRaidDay[2].gameObject, "UITexture_Etc", "Img_guildraid_01", 0.0f, false, eShader.Alpha );
                                Utility.SetTextWithFont(m_ulGuildRaidNotice, KW.Get("STR_GUILDRAIDINFO02"));
                            }
                            else
                            {
                                CpTweenCmd.Texture(m_utGuildRaidDay[2].gameObject, "UITexture_Etc", "Img_guildraid_08", 0.0f, false, eShader.Alpha );
                            }
                            break;
                        case Guild.eUIGuildDay.Wednesday:
                            if(i == (int)Guild.m_eToday)
                            {
                                CpTweenCmd.Texture(m_utGuildRaidDay[3].gameObject, "UITexture_Etc", "Img_guildraid_02", 0.0f, false, eShader.Alpha );
                                Utility.SetTextWithFont(m_ulGuildRaidNotice, KW.Get("STR_GUILDRAIDINFO03"));
                            }
                            else
                            {
                                CpTweenCmd.Texture(m_utGuildRaidDay[3].gameObject, "UITexture_Etc", "Img_guildraid_09", 0.0f, false, eShader.Alpha );
                            }
                            break;
                        case Guild.eUIGuildDay.Thursday:
                            if(i == (int)Guild.m_eToday)
                            {
                                CpTweenCmd.Texture(m_utGuildRaidDay[4].gameObject, "UITexture_Etc", "Img_guildraid_03", 0.0f, false, eShader.Alpha );
                                Utility.SetTextWithFont(m_ulGuildRaidNotice, KW.Get("STR_GUILDRAIDINFO04"));
                            }
                            else
                            {
                                CpTweenCmd.Texture(m_utGuildRaidDay[4].gameObject, "UITexture_Etc", "Img_guildraid_10", 0.0f, false, eShader.Alpha );
                            }
                            break;
                        case Guild.eUIGuildDay.Friday:
                            if(i == (int)Guild.m_eToday)
                            {
                                CpTweenCmd.Texture(m_utGuildRaidDay[5].gameObject, "UITexture_Etc", "Img_guildraid_04", 0.0f, false, eShader.Alpha );
                                Utility.SetTextWithFont(m_ulGuildRaidNotice, KW.Get("STR_GUILDRAIDINFO05"));
                            }
                            else
                            {
                                CpTweenCmd.Texture(m_utGuildRaidDay[5].gameObject, "UITexture_Etc", "Img_guildraid_11", 0.0f, false, eShader.Alpha );
                            }
                            break;
                        case Guild.eUIGuildDay.Saturday:
                            if(i == (int)Guild.m_eToday)
                            {
                                CpTweenCmd.Texture(m_utGuildRaidDay[6].gameObject, "UITexture_Etc", "Img_guildraid_05", 0.0f, false, eShader.Alpha );
                                Utility.SetTextWithFont(m_ulGuildRaidNotice, KW.Get("STR_GUILDRAIDINFO06"));
                            }
                            else
                            {
                                CpTweenCmd.Texture(m_utGuildRaidDay[6].gameObject, "UITexture_Etc", "Img_guildraid_12", 0.0f, false, eShader.Alpha );
                            }
                            break;
                    }
                }
                // Moves the today marker onto today's tile, one unit lower. The new vector has z
                // 0, and m_eToday must index a tile here.
                Vector3 v3Today = m_utGuildRaidDay[(int)Guild.m_eToday].transform.localPosition;
                m_usGuildRaidToday.transform.localPosition = new Vector3(v3Today.x, v3Today.y - 1f);
                break;
            default:
                Utility.SetTextWithFont(m_EnterBattleMsg, string.Empty);
                Utility.SetTextWithFont(m_EnterBattleDesc, string.Empty);
                break;
        }
    }
    /// <summary>
    /// Aligns the start button and cost labels through SetBtnPos, using the first test that passes
    /// in order: friend menu on a non-labyrinth stage gives 0, any entry menu gives 1, friend menu
    /// on a labyrinth stage gives 2. The stage table is read only when the friend menu is active.
    /// The five party buttons are then placed at fixed x values in every mode except SelectLeader,
    /// which leaves them where they were.
    /// </summary>
    public void UpdateUI_BtnPos()
    {
        if (m_goMenu_SelectFriend.activeSelf && Stage.m_Stage.tbl.StageType != eStageType.Labyrinth)
        {
            SetBtnPos(0);
        }
        else if(m_goMenu_EnterBattle.activeSelf )
        {
            SetBtnPos(1);
        }
        else if(m_goMenu_SelectFriend.activeSelf && Stage.m_Stage.tbl.StageType == eStageType.Labyrinth)
        {
            SetBtnPos(2);
        }
        else if (m_goMenu_EnterBattle.activeSelf && UIState == eState.EnterEndlessDungeon)
        {
            SetBtnPos(3);
        }

        switch (UIState)
        {
            case eState.EditBattleArenaParty:
            case eState.EditGuildWarParty:
                for(int i = 0; i < 5; ++i)
                {
                    m_goPartyBtn[i].SetActive(true);
                }
                Vector3 btnPos = m_goPartyBtn[0].transform.localPosition;
                btnPos = new Vector3(-132, btnPos.y, btnPos.z);
                m_goPartyBtn[0].transform.localPosition = btnPos;
                btnPos = m_goPartyBtn[1].transform.localPosition;
                btnPos = new Vector3(-66, btnPos.y, btnPos.z);
                m_goPartyBtn[1].transform.localPosition = btnPos;
                btnPos = m_goPartyBtn[2].transform.localPosition;
                btnPos = new Vector3(0, btnPos.y, btnPos.z);
                m_goPartyBtn[2].transform.localPosition = btnPos;
                btnPos = m_goPartyBtn[3].transform.localPosition;
                btnPos = new Vector3(66, btnPos.y, btnPos.z);
                m_goPartyBtn[3].transform.localPosition = btnPos;
                btnPos = m_goPartyBtn[4].transform.localPosition;
                btnPos = new Vector3(132, btnPos.y, btnPos.z);
                m_goPartyBtn[4].transform.localPosition = btnPos;
                break;
            case eState.SelectLeader:
                break;
            default:
                for (int i = 0; i < 5; ++i)
                {
                    m_goPartyBtn[i].SetActive(true);
                }
                Vector3 btnPos2 = m_goPartyBtn[0].transform.localPosition;
                btnPos2 = new Vector3(-132, btnPos2.y, btnPos2.z);
                m_goPartyBtn[0].transform.localPosition = btnPos2;
                btnPos2 = m_goPartyBtn[1].transform.localPosition;
                btnPos2 = new Vector3(-66, btnPos2.y, btnPos2.z);
                m_goPartyBtn[1].transform.localPosition = btnPos2;
                btnPos2 = m_goPartyBtn[2].transform.localPosition;
                btnPos2 = new Vector3(0, btnPos2.y, btnPos2.z);
                m_goPartyBtn[2].transform.localPosition = btnPos2;
                btnPos2 = m_goPartyBtn[3].transform.localPosition;
                btnPos2 = new Vector3(66, btnPos2.y, btnPos2.z);
                m_goPartyBtn[3].transform.localPosition = btnPos2;
                btnPos2 = m_goPartyBtn[4].transform.localPosition;
                btnPos2 = new Vector3(132, btnPos2.y, btnPos2.z);
                m_goPartyBtn[4].transform.localPosition = btnPos2;
                break;
        }
    }
    /// <summary>
    /// Puts start button nIdx to the right of its label, at the label's x plus the distance CpLabel
    /// reports for a centered label with a 10-unit gap. All four cost labels then share one x: the
    /// button's x plus half the label's x scale plus 10. With a label scale of 40, the cost labels
    /// sit 30 units right of the button.
    /// </summary>
    public void SetBtnPos(int nIdx)
    {
        // Returns with nothing moved when either array is too short for nIdx.
        if ((m_usBtnStart.Length <= nIdx || m_ulBattleStart.Length <= nIdx))
        {
            return;
        }

        Vector3 v3Pos = Vector3.zero;
        float fDis = 0f;
        float fComposeDist = 10f;
        fDis = CpLabel.GetComposeDist(CpLabel.eSortType.CENTER, m_ulBattleStart[nIdx], fComposeDist);
        v3Pos = m_ulBattleStart[nIdx].transform.localPosition;
        m_usBtnStart[nIdx].transform.localPosition = new Vector3(v3Pos.x + fDis, m_usBtnStart[nIdx].transform.localPosition.y, m_usBtnStart[nIdx].transform.localPosition.z);

        v3Pos = m_usBtnStart[nIdx].transform.localPosition;
        fDis = m_ulBattleStart[nIdx].transform.localScale.x * 0.5f + fComposeDist;
        m_lbEnterBattleCost.transform.localPosition = new Vector3(v3Pos.x + fDis, m_lbEnterBattleCost.transform.localPosition.y, m_lbEnterBattleCost.transform.localPosition.z); ;
        m_lbEnterStageCost.transform.localPosition = new Vector3(v3Pos.x + fDis, m_lbEnterStageCost.transform.localPosition.y, m_lbEnterStageCost.transform.localPosition.z); ;
        m_lbEnterEndlessDungeonCost.transform.localPosition = new Vector3(v3Pos.x + fDis, m_lbEnterEndlessDungeonCost.transform.localPosition.y, m_lbEnterEndlessDungeonCost.transform.localPosition.z); ;
        m_lbEnterLabyrinthCost.transform.localPosition = new Vector3(v3Pos.x + fDis, m_lbEnterLabyrinthCost.transform.localPosition.y, m_lbEnterLabyrinthCost.transform.localPosition.z); ;
    }
    /// <summary>
    /// Walks tutorial chains in a fixed order and stops at the first chain whose final step is not
    /// done. It starts that step only when all earlier steps of the chain are done, and returns
    /// either way. At most one tutorial starts per refresh, and later chains wait. For example, if
    /// Skill_Upgrade_4 and Skill_Upgrade_3 are both undone, nothing starts and the endless chain is
    /// never checked.
    /// </summary>
    public void UpdateUI_Tutorial()
    {
        ////스테이지 진입 튜토리얼
        if(Tutorial.CheckTutorial(eTutorial_0.Enter_Stage_0_3) == false )
        {
            if(Tutorial.CheckTutorial(eTutorial_0.Enter_Stage_0_0) &&
                Tutorial.CheckTutorial(eTutorial_0.Enter_Stage_0_1) &&
                Tutorial.CheckTutorial(eTutorial_0.Enter_Stage_0_2))
            {
                Tutorial.StartTutorial(eTutorial_0.Enter_Stage_0_3);
            }
            return;
        }

        //스킬 강화 튜토리얼
        if (Tutorial.CheckTutorial(eTutorial_0.Skill_Upgrade_4) == false)
        {
            if (Tutorial.CheckTutorial(eTutorial_0.Skill_Upgrade_0) &&
                Tutorial.CheckTutorial(eTutorial_0.Skill_Upgrade_1) &&
                Tutorial.CheckTutorial(eTutorial_0.Skill_Upgrade_2) &&
                Tutorial.CheckTutorial(eTutorial_0.Skill_Upgrade_3) )
            {
                Tutorial.StartTutorial(eTutorial_0.Skill_Upgrade_4);
            }
            return;
        }

        //스테이지 진입하기 튜토리얼
        if (Tutorial.CheckTutorial(eTutorial_0.Enter_Stage_1_2) == false)
        {
            if (Tutorial.CheckTutorial(eTutorial_0.Enter_Stage_1_0) &&
                Tutorial.CheckTutorial(eTutorial_0.Enter_Stage_1_1) )
            {
                Tutorial.StartTutorial(eTutorial_0.Enter_Stage_1_2);
            }
            return;
        }

        ////엔드리스
        if (Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_2) == false)
        {
            if (Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_0) &&
                Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_1) )
            {
                Tutorial.StartTutorial(eTutorial_1.Endless_Dungeon_2);
            }
            return;
        }

        //라비린스
        if (Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_3) == false)
        {
            // Endless steps 3, 4 and 5 each require every earlier endless step. The chain
            // therefore advances at most one step per refresh, strictly in order.
            if (Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_0) && 
                Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_1) && 
                Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_2))
            {
                Tutorial.StartTutorial(eTutorial_1.Endless_Dungeon_3);
            }
            return;
        }

        //낙원의궤적
        if (Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_4) == false)
        {
            if (Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_0) && 
                Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_1) && 
                Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_2) && 
                Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_3))
            {
                Tutorial.StartTutorial(eTutorial_1.Endless_Dungeon_4);
            }
            return;
        }

        //무한의탑
        if (Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_5) == false)
        {
            if (Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_0) && 
                Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_1) && 
                Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_2) && 
                Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_3) && 
                Tutorial.CheckTutorial(eTutorial_1.Endless_Dungeon_4))
            {
                Tutorial.StartTutorial(eTutorial_1.Endless_Dungeon_5);
            }
            return;
        }

        //모험 3번째 튜토리얼
        if (Tutorial.CheckTutorial(eTutorial_1.Move_World_3) == false)
        {
            if (Tutorial.CheckTutorial(eTutorial_1.Move_World_0) &&
                Tutorial.CheckTutorial(eTutorial_1.Move_World_1) &&
                Tutorial.CheckTutorial(eTutorial_1.Move_World_2))
            {
                Tutorial.StartTutorial(eTutorial_1.Move_World_3);
            }
            return;
        }

        //장비 강화 튜토리얼
        if(Tutorial.CheckTutorial(eTutorial_1.Upgrade_Item_6) == false )
        {
            if(Tutorial.CheckTutorial(eTutorial_1.Upgrade_Item_0) &&
                Tutorial.CheckTutorial(eTutorial_1.Upgrade_Item_1) &&
                Tutorial.CheckTutorial(eTutorial_1.Upgrade_Item_2) &&
                Tutorial.CheckTutorial(eTutorial_1.Upgrade_Item_3) &&
                Tutorial.CheckTutorial(eTutorial_1.Upgrade_Item_4) &&
                Tutorial.CheckTutorial(eTutorial_1.Upgrade_Item_5))
            {
                Tutorial.StartTutorial(eTutorial_1.Upgrade_Item_6);
            }
            return;
        }
    }
    /// <summary>
    /// Lifts the dragged slot to z -20 and scales it to 1.2 over 0.1 seconds. It also stops any
    /// spring already moving the slot, so a return animation does not keep pulling it while
    /// dragged.
    /// </summary>
    public void onPartyMemberDragStart(CpDrag cpDrag)
    {
        Vector3 vPos = cpDrag.gameObject.transform.localPosition;
        vPos.z = -20;
        cpDrag.gameObject.transform.localPosition = vPos;

        TweenScale.Begin(cpDrag.gameObject, 0.1f, new Vector3(1.2f, 1.2f, 1.2f));
        CpSpringPanel.End(cpDrag.gameObject);
    }
    /// <summary>
    /// Adapter from the drag callback signature to the GameObject overload below.
    /// </summary>
    public void onPartyMemberDragFinished(CpDrag cpDrag)
    {
        onPartyMemberDragFinished(cpDrag.gameObject);
    }
    /// <summary>
    /// Decides what a dropped slot does. An empty non-friend slot springs back. A drop outside the
    /// rectangle built from anchors 0, 2 and 4 removes the member and refreshes. A drop inside
    /// finds the nearest anchor. Position 5, or a drop nearest anchor 5, springs back unchanged,
    /// and so does a drop on the slot's own anchor. Otherwise both widgets spring to each other's
    /// anchors, and the widget array and party entries are swapped before UpdateParty and UpdateUI.
    /// </summary>
    public void onPartyMemberDragFinished(GameObject gameObject)
    {
        if (gameObject == null)
        {
            return;
        }

        #region 현재 서 파티 인덱스
        // Finds which position holds the dropped widget now. Earlier swaps change this, so it is
        // looked up on every drop.
        int nCurPos = -1;
        for(int i = 0; i < 6; ++i )
        {
            if(m_aSlot[i].gameObject == gameObject )
            {
                nCurPos = i;
                break;
            }
        }

        if(nCurPos == -1 )
        {
            return;
        }
        #endregion

        //파티맴버 이동패널에 Save
        if (Party.m_TempParty.CurParty[nCurPos].IsValid() == false
            && Party.m_TempParty.CurParty[nCurPos].bFriend == false )
        {
            //제자리 복귀
            if( nCurPos == 5 )
            {
                TweenScale.Begin(gameObject, 0.1f, new Vector3(0.6f, 0.6f, 0.6f));
            }
            else
            {
                TweenScale.Begin(gameObject, 0.1f, new Vector3(0.85f, 0.85f, 0.85f));
            }
            CpSpringPanel.Begin(gameObject, m_aSlotPos[nCurPos].transform.localPosition, 10.0f).onFinished = onSpringFinished;
            return;
        }




        bool bSave = false;
        // Drop rectangle: top from anchor 2, left and bottom from anchor 4, right from anchor 0.
        // Each edge lies half an anchor's scaled size from its centre, all using anchor 2's
        // relativeSize. Anchor 4 at x -200 with width 1 and x scale 100 gives a left edge at -250.
        // The tests are strict, so a widget exactly on an edge counts as outside.
        Vector2 vBackPanel = m_aSlotPos[2].relativeSize;
        float fHeight = m_aSlotPos[2].transform.localPosition.y + vBackPanel.y * m_aSlotPos[2].transform.localScale.y * 0.5f;
        float fLeft = m_aSlotPos[4].transform.localPosition.x - vBackPanel.x * m_aSlotPos[4].transform.localScale.x * 0.5f;
        float fBottom = m_aSlotPos[4].transform.localPosition.y - vBackPanel.y * m_aSlotPos[4].transform.localScale.y * 0.5f;
        float fRight = m_aSlotPos[0].transform.localPosition.x + vBackPanel.x * m_aSlotPos[0].transform.localScale.x * 0.5f;
        if ( gameObject.transform.localPosition.x < fRight &&
            gameObject.transform.localPosition.x > fLeft &&
            gameObject.transform.localPosition.y < fHeight &&
            gameObject.transform.localPosition.y > fBottom)
        {
            bSave = true;
        }


        //파티맴버 이동패널에 Save 안되는곳 터치시 제자리복귀
        if(bSave == false )
        {
            // Removal path: the dragged widget springs home to its anchor at z -10, and its party
            // entry is cleared.
            for ( int nPos = 0; nPos < 6; ++nPos )
            {
                if(m_aSlot[nPos].gameObject == gameObject )
                {
                    //제자리 복귀
                    float fScale = 0.85f;
                    if ( nPos == 5 )
                    {
                        fScale = 0.6f;
                    }
                    TweenScale.Begin(gameObject, 0.1f, new Vector3(fScale, fScale, fScale));
                    Vector3 vPos = m_aSlotPos[nPos].transform.localPosition;
                    vPos.z = -10.0f;
                    CpSpringPanel.Begin(gameObject, vPos, 10.0f).onFinished = onSpringFinished;

                    // If the removed member was leader, leadership goes to the first other
                    // position with a nonzero serial. If there is none, no position is flagged
                    // leader.
                    if(Party.m_TempParty.CurParty[nPos].bLeader == true)
                    {
                        for(int i = 0; i < 6; ++i)
                        {
                            if(i == nPos)
                            {
                                continue;
                            }

                            if(Party.m_TempParty.CurParty[i].serial != 0)
                            {
                                Party.m_TempParty.CurParty[i].bLeader = true;
                                break;
                            }
                        }
                    }

                    // Removing the friend position clears the chosen friend through Party before
                    // the entry is reset.
                    if (Party.m_TempParty.CurParty[nPos].bFriend == true)
                    {
                        Party.InitPartyFriend();
                        Party.m_CpUI_Party.SelectFriend(-1);
                    }

                    // The reset comes after the leader check, which reads this entry's bLeader.
                    // UpdateParty and UpdateUI then redraw from the changed party.
                    Party.m_TempParty.CurParty[nPos].Init(true);
                    Party.m_TempParty.UpdateParty();
                    UpdateUI();
                    break;
                }
            }
            
            return;
        }

        //가장 근접한 이동패널 찾기
        float fMinDistance = float.MaxValue;
        int nChangePos = -1;
        for( int i = 0; i < 6; ++i )
        {
            // Nearest by squared world-space distance. Squared values keep the same order, so no
            // square root is needed. The first anchor wins a tie.
            float fDist = Vector3.SqrMagnitude(m_aSlotPos[i].transform.position - gameObject.transform.position);
            if(fDist < fMinDistance)
            {
                fMinDistance = fDist;
                nChangePos = i;
            }
        }

        if(nChangePos == -1  )
        {
            return;
        }

        // The sixth position never takes part in swaps. A widget from it always springs back, and
        // so does any widget dropped nearest anchor 5.
        if ( nCurPos == 5 )
        {
            TweenScale.Begin(gameObject, 0.1f, new Vector3(0.6f, 0.6f, 0.6f));
            CpSpringPanel.Begin(gameObject, m_aSlotPos[nCurPos].transform.localPosition, 10.0f).onFinished = onSpringFinished;
            return;
        }
        else
        {
            if(nChangePos == 5)
            {
                if (nCurPos == 5)
                {
                    TweenScale.Begin(gameObject, 0.1f, new Vector3(0.6f, 0.6f, 0.6f));
                    CpSpringPanel.Begin(gameObject, m_aSlotPos[nCurPos].transform.localPosition, 10.0f).onFinished = onSpringFinished;
                }
                else
                {
                    TweenScale.Begin(gameObject, 0.1f, new Vector3(0.85f, 0.85f, 0.85f));
                    CpSpringPanel.Begin(gameObject, m_aSlotPos[nCurPos].transform.localPosition, 10.0f).onFinished = onSpringFinished;
                }
                return;
            }
            else
            {
                // Dropped nearest its own anchor: the widget returns home and nothing is swapped.
                if (m_aSlot[nChangePos].gameObject == gameObject)
                {
                    float fScale = 0.85f;
                    if (nChangePos == 5)
                    {
                        fScale = 0.6f;
                    }
                    TweenScale.Begin(gameObject, 0.1f, new Vector3(fScale, fScale, fScale));
                    CpSpringPanel.Begin(gameObject, m_aSlotPos[nChangePos].transform.localPosition, 10.0f).onFinished = onSpringFinished;
                    return;
                }
                // Swap animation: the dragged widget goes to the target anchor and the target's
                // widget goes to the vacated anchor, both at z -10.
                TweenScale.Begin(gameObject, 0.1f, new Vector3(0.85f, 0.85f, 0.85f));
                Vector3 vTar = m_aSlotPos[nChangePos].transform.localPosition;
                vTar.z = -10.0f;
                CpSpringPanel.Begin(gameObject, vTar, 10.0f).onFinished = onSpringFinished;

                vTar = m_aSlotPos[nCurPos].transform.localPosition;
                vTar.z = -10.0f;
                CpSpringPanel.Begin(m_aSlot[nChangePos].gameObject, vTar, 10.0f).onFinished = onSpringFinished;
            }
        }

        // Swaps the widgets, rewrites both command indices, then swaps the party entries, so each
        // widget index keeps matching its party position.
        CpUI_PartyEx_PartyMember_Item temp = m_aSlot[nChangePos];
        m_aSlot[nChangePos] = m_aSlot[nCurPos];
        m_aSlot[nCurPos] = temp;

        m_aSlot[nCurPos].GetComponent<CpCmd>().Value[0] = nCurPos;
        m_aSlot[nChangePos].GetComponent<CpCmd>().Value[0] = nChangePos;

        CPartyInfo.CParty.CMember tempMember = Party.m_TempParty.CurParty[nChangePos];
        Party.m_TempParty.CurParty[nChangePos] = Party.m_TempParty.CurParty[nCurPos];
        Party.m_TempParty.CurParty[nCurPos] = tempMember;

        Party.m_TempParty.UpdateParty();
        UpdateUI();
    }

    /// <summary>
    /// Sets the widget's z to -10 when any spring finishes, which removes the -20 lift applied at
    /// drag start.
    /// </summary>
    public static void onSpringFinished(CpSpringPanel sp)
    {
        Vector3 vPos = sp.transform.localPosition;
        vPos.z = -10.0f;
        sp.transform.localPosition = vPos;
    }
    /// <summary>
    /// Row callback of the unit list. nListIdx picks the pooled row and nDataIdx the hero or pet by
    /// position; invalid data hides the row. Members of the party or arena get the party mark, the
    /// leader mark stays hidden, and mask and select are reset. Sell and extract modes then mask
    /// party members, arena members and the user's leader unit, and show the select mark on chosen
    /// serials. EditParty masks units that fail the trial check when the screen was opened from
    /// trial tower entry.
    /// </summary>
    public void UpdateUI_Slot_Unit(int nListIdx, int nDataIdx )
    {
        if ( nListIdx < 0 || nListIdx >= m_aUnit.Length )
        {
            return;
        }

        CUnitInfo unit = null;
        switch (ListState)
        {
            case eListState.Pet:
                unit = User.GetPetAt(nDataIdx);
                if(unit == null || unit.IsValid() == false )
                {
                    m_aUnit[nListIdx].gameObject.SetActive(false);
                    return;
                }
                else
                {
                    m_aUnit[nListIdx].gameObject.SetActive(true);
                    m_aUnit[nListIdx].UpdateUI(unit, true);

                    if (Party.IsPartyMember(unit) || Party.IsBattleArenaMember(unit))//파티맴버
                    {
                        m_aUnit[nListIdx].m_party.enabled = true;
                        m_aUnit[nListIdx].m_party.spriteName = "Img_MarkParty";
                        m_aUnit[nListIdx].m_leader.gameObject.SetActive(false);
                    }
                    else
                    {
                        m_aUnit[nListIdx].m_party.enabled = false;
                        m_aUnit[nListIdx].m_leader.gameObject.SetActive(false);
                    }

                    m_aUnit[nListIdx].m_mask.gameObject.SetActive(false);
                    m_aUnit[nListIdx].m_select.gameObject.SetActive(false);
                }
                break;
            default:
                unit = User.GetUnitAt(nDataIdx);
                if (unit == null || unit.IsValid() == false)
                {
                    m_aUnit[nListIdx].gameObject.SetActive(false);
                    return;
                }
                else
                {
                    m_aUnit[nListIdx].gameObject.SetActive(true);
                    m_aUnit[nListIdx].UpdateUI(unit, true);

                    if (Party.IsPartyMember(unit) || Party.IsBattleArenaMember(unit))//파티맴버
                    {
                        m_aUnit[nListIdx].m_party.enabled = true;
                        m_aUnit[nListIdx].m_party.spriteName = "Img_MarkParty";
                        m_aUnit[nListIdx].m_leader.gameObject.SetActive(false);
                    }
                    else
                    {
                        m_aUnit[nListIdx].m_party.enabled = false;
                        m_aUnit[nListIdx].m_leader.gameObject.SetActive(false);
                    }

                    m_aUnit[nListIdx].m_mask.gameObject.SetActive(false);
                    m_aUnit[nListIdx].m_select.gameObject.SetActive(false);
                }
                break;
        }

        // The mode-specific marks are applied after the defaults above, so they override the reset
        // mask and select.
        switch ( UIState )
        {
            case eState.SellHero:
            case eState.ExtractHero:
                if (Party.IsPartyMember(unit) == true || Party.IsBattleArenaMember(unit) == true || unit.data.Serial == User.data.m_nLeaderUnitSerial )
                {
                    m_aUnit[nListIdx].m_mask.gameObject.SetActive(true);
                }
                m_aUnit[nListIdx].m_select.gameObject.SetActive(false);
                for( int i = 0; i < Party.m_SelectList_Unit.Count; ++i )
                {
                    if(Party.m_SelectList_Unit[i] == unit.data.Serial )
                    {
                        m_aUnit[nListIdx].m_select.gameObject.SetActive(true);
                        break;
                    }
                }
                break;
            case eState.EditParty:
                // OldUIState shows that this edit session started from the trial tower entry
                // screen.
                if ((OldUIState == eState.EnterTrialTower && TrialTower.TrialEnterCheck(unit.data.Serial) == false))
                {
                    m_aUnit[nListIdx].m_mask.gameObject.SetActive(true);
                }
                break;
        }
    }

    /// <summary>
    /// Row callback of the friend list. A data index outside the friend list hides the row. The
    /// highlight follows the data index m_nCurSelFriendIdx, so it stays on the right friend while
    /// rows are reused during scrolling.
    /// </summary>
    public void UpdateUI_Slot_Friend( int nListIdx, int nDataIdx )
    {
        if( nListIdx < 0 || nListIdx >= m_aFriendListItem.Length )
        {
            CpDebug.Log(nDataIdx);
            return;
        }

        if(nDataIdx < 0 || nDataIdx >= Party.m_FriendList.Count )
        {
            m_aFriendListItem[nListIdx].gameObject.SetActive(false);
            return;
        }
            
        m_aFriendListItem[nListIdx].gameObject.SetActive(true);
        m_aFriendListItem[nListIdx].UpdateUI(Party.m_FriendList[nDataIdx] );

        if(nDataIdx == Party.m_nCurSelFriendIdx)
        {
            m_aFriendListItem[nListIdx].UpdateUI_Select(true);
        }
        else
        {
            m_aFriendListItem[nListIdx].UpdateUI_Select(false);
        }

    }

    /// <summary>
    /// Marks friend row nListIdx as selected and returns true when that friend can be used. It
    /// returns false with no change during auto replay, for a null entry, for a friend with an
    /// invalid leader unit, or while the friend's explore time is still ahead of now. An
    /// out-of-range index deselects every row, refreshes the screen and returns false.
    /// </summary>
    public bool SelectFriend(int nListIdx)
    {
        if (User.bAutoReplay == true)
        {
            return false;
        }

        if (nListIdx < 0 || nListIdx >= m_aFriendListItem.Length )
        {
            for ( uint i = 0; i < 10; ++i )
            {
                if(m_aFriendListItem[i] == null )
                {
                    continue;
                }

                m_aFriendListItem[i].UpdateUI_Select(false);
            }
            UpdateUI();
            return false;
        }

        // Maps the reused row back to the friend's position in Party.m_FriendList.
        int nDataIdx = m_CpUIList_Friend.GetDataIdx(nListIdx);

        if(Party.m_FriendList[nDataIdx] == null)
        {
            return false;
        }

        if( Party.m_FriendList[nDataIdx].LeaderUnit.IsValid() == false )
        {
            return false;
        }

        // tExplore is read as seconds added to the fixed base time built here and compared with
        // local now. Any positive remainder means the friend is not yet available.
        System.DateTime startTime = new System.DateTime(1970, 1, 1, 9, 0, 0).AddSeconds(Party.m_FriendList[nDataIdx].data.tExplore);
        System.TimeSpan timeSpan = startTime - System.DateTime.Now;

        if (timeSpan > new System.TimeSpan(0, 0, 0))
        {
            return false;
        }

        // The highlight here is set by row index, while UpdateUI_Slot_Friend sets it by data
        // index.
        for (uint i = 0; i < m_aFriendListItem.Length; ++i)
        {
            if(m_aFriendListItem[i] == null)
            {
                continue;
            }

            if(nListIdx == i )
            {
                m_aFriendListItem[i].UpdateUI_Select(true);
            }
            else
            {
                m_aFriendListItem[i].UpdateUI_Select(false);
            }
        }
        return true;
    }

    /// <summary>
    /// Toggles the select mark on one pooled unit row; indexes outside the pool are ignored. The
    /// mark belongs to the row, so UpdateUI_Slot_Unit rewrites it when the row is filled again.
    /// </summary>
    public void Select_Unit(int nUIIdx, bool bShow = true )
    {
        if( nUIIdx < 0 || nUIIdx >= m_aUnit.Length )
        {
            return;
        }

        if( nUIIdx != -1 )
        {
           m_aUnit[nUIIdx].m_select.gameObject.SetActive(bShow);
        }
    }

    /// <summary>
    /// Shows forbid overlays on the first five party positions whose unit breaks a rule of the
    /// current stage. In aEventRate, entries 1 to 5 each hold a rule value, and a negative value
    /// means no rule; entry 0 has no case. Race, gender and attack kind forbid units equal to the
    /// value. Class values below 4 forbid that class, while 4 to 7 forbid every class except one.
    /// Attribute values below 5 forbid that attribute, while 5 to 9 forbid all but one.
    /// </summary>
    public void TrialPartyCheck()
    {
        // Outside the trial tower flow, all five overlays are cleared and no rules are checked.
        if(UIState != eState.EnterTrialTower && OldUIState != eState.EnterTrialTower)
        {
            for (int i = 0; i < 5; ++i)
            {
                m_aSlotForbid[i].gameObject.SetActive(false);
            }
            return;
        }
        CUnitInfo[] aUnitInfo = new CUnitInfo[5];
        int nCnt = 0;
        for (int i = 0; i < 5; ++i)
        {
            if(Party.m_TempParty.CurParty[i].unit == null)
            {
                m_aSlotForbid[i].gameObject.SetActive(false);
                continue;
            }
            ++nCnt;
            // Units are looked up again by serial in the user's hero list. A serial not found
            // leaves the entry null, and that position is skipped by every rule.
            aUnitInfo[i] = User.GetUnit(Party.m_TempParty.CurParty[i].serial);
        }

        for (int eventType = 0; eventType < 6; ++eventType)
        {
            // A negative value switches the rule off; for example, -1 in entry 3 means no gender
            // rule.
            if(Stage.m_Stage.tbl.aEventRate[eventType] < 0)
            {
                continue;
            }

            switch(eventType)
            {
                case 1://종족 타입
                    for(int i = 0; i < 5; ++i)
                    {
                        if(aUnitInfo[i] == null)
                            continue;

                        if(Stage.m_Stage.tbl.aEventRate[eventType] == (int)aUnitInfo[i].tbl.unitDataType)
                        {
                            m_aSlotForbid[i].gameObject.SetActive(true);
                        }
                    }
                    break;
                case 2://클래스 타입
                    for(int i = 0; i < 5; ++i)
                    {
                        if (aUnitInfo[i] == null)
                            continue;

                        // Class value 2 forbids only class 2. Value 6 forbids every class except
                        // Supporter.
                        if(Stage.m_Stage.tbl.aEventRate[eventType] < 4)
                        {
                            if (Stage.m_Stage.tbl.aEventRate[eventType] == (int)aUnitInfo[i].tbl.classType)
                            {
                                m_aSlotForbid[i].gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            if(Stage.m_Stage.tbl.aEventRate[eventType] == 4 && aUnitInfo[i].tbl.classType != eClassType.Balance)
                            {
                                m_aSlotForbid[i].gameObject.SetActive(true);
                            }
                            if(Stage.m_Stage.tbl.aEventRate[eventType] == 5 && aUnitInfo[i].tbl.classType != eClassType.Attacker)
                            {
                                m_aSlotForbid[i].gameObject.SetActive(true);
                            }
                            if(Stage.m_Stage.tbl.aEventRate[eventType] == 6 && aUnitInfo[i].tbl.classType != eClassType.Supporter)
                            {
                                m_aSlotForbid[i].gameObject.SetActive(true);
                            }
                            if(Stage.m_Stage.tbl.aEventRate[eventType] == 7 && aUnitInfo[i].tbl.classType != eClassType.Mage)
                            {
                                m_aSlotForbid[i].gameObject.SetActive(true);
                            }
                        }
                    }
                    break;
                case 3://성별
                    for (int i = 0; i < 5; ++i)
                    {
                        if (aUnitInfo[i] == null)
                            continue;

                        if (Stage.m_Stage.tbl.aEventRate[eventType] == (int)aUnitInfo[i].tbl.gender)
                        {
                            m_aSlotForbid[i].gameObject.SetActive(true);
                        }
                    }
                    break;
                case 4://공격종류
                    for (int i = 0; i < 5; ++i)
                    {
                        if (aUnitInfo[i] == null)
                            continue;

                        if (Stage.m_Stage.tbl.aEventRate[eventType] == (int)aUnitInfo[i].tbl.attackType)
                        {
                            m_aSlotForbid[i].gameObject.SetActive(true);
                        }
                    }
                    break;
                case 5://속성
                    for (int i = 0; i < 5; ++i)
                    {
                        if (aUnitInfo[i] == null)
                            continue;

                        // Values 0 to 4 are compared with the attribute directly, while 5 to 9
                        // each allow just one attribute. For example, 6 forbids everything except
                        // Fire.
                        if(Stage.m_Stage.tbl.aEventRate[eventType] < 5)
                        {
                            if (Stage.m_Stage.tbl.aEventRate[eventType] == (int)aUnitInfo[i].tbl.attribute)
                            {
                                m_aSlotForbid[i].gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            if(Stage.m_Stage.tbl.aEventRate[eventType] == 5 && aUnitInfo[i].tbl.attribute != eAttribute.Balance)
                            {
                                m_aSlotForbid[i].gameObject.SetActive(true);
                            }
                            if(Stage.m_Stage.tbl.aEventRate[eventType] == 6 && aUnitInfo[i].tbl.attribute != eAttribute.Fire)
                            {
                                m_aSlotForbid[i].gameObject.SetActive(true);
                            }
                            if(Stage.m_Stage.tbl.aEventRate[eventType] == 7 && aUnitInfo[i].tbl.attribute != eAttribute.Earth)
                            {
                                m_aSlotForbid[i].gameObject.SetActive(true);
                            }
                            if(Stage.m_Stage.tbl.aEventRate[eventType] == 8 && aUnitInfo[i].tbl.attribute != eAttribute.Iron)
                            {
                                m_aSlotForbid[i].gameObject.SetActive(true);
                            }
                            if(Stage.m_Stage.tbl.aEventRate[eventType] == 9 && aUnitInfo[i].tbl.attribute != eAttribute.Water)
                            {
                                m_aSlotForbid[i].gameObject.SetActive(true);
                            }
                        }
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Always ten rows, matching the fixed count of defense skill slots read by
    /// UpdateUI_Slot_Skill.
    /// </summary>
    public void UpdateUI_Skill()
    {
        m_CpUIList_Skill.m_nItemCnt = 10;
        m_CpUIList_Skill.Reposition();
        m_CpUIList_Skill.UpdateListAll();
    }
    /// <summary>
    /// Row callback of the skill list. Rows whose skill has no table are hidden. The name is taken
    /// from aName at the current language index; the description comes from SkillSys and the icon
    /// from the skill icon atlas.
    /// </summary>
    public void UpdateUI_Slot_Skill(int nListIdx, int nDataIdx)
    {
        if (nListIdx < 0 || nListIdx >= m_CpUI_SkillSlot.Length)
        {
            CpDebug.Log(nDataIdx);
            return;
        }

        if (nDataIdx < 0 || nDataIdx >= 10 )
        {
            m_CpUI_SkillSlot[nListIdx].gameObject.SetActive(false);
            return;
        }

        if (DefenseDungeon.m_aDefenseSkill[nDataIdx].tbl == null)
        {
            m_CpUI_SkillSlot[nListIdx].gameObject.SetActive(false);
            return;
        }

        m_CpUI_SkillSlot[nListIdx].gameObject.SetActive(true);
        Utility.SetTextWithFont(m_CpUI_SkillSlot[nListIdx].m_ulSkillName, DefenseDungeon.m_aDefenseSkill[nDataIdx].tbl.aName[(int)Main.m_eLanguage]);
        Utility.SetTextWithFont(m_CpUI_SkillSlot[nListIdx].m_ulSkillDesc, SkillSys.GetSkillDescription(null, DefenseDungeon.m_aDefenseSkill[nDataIdx].tbl, 0));
        CpTweenCmd.Texture(m_CpUI_SkillSlot[nListIdx].m_utSkillIcon.gameObject, "UITexture_Icon_Skill", DefenseDungeon.m_aDefenseSkill[nDataIdx].tbl.icon, 0.0f, false, eShader.Alpha);
    }

    /// <summary>
    /// Resets the unit list to its top with the current hero or pet count. Unlike
    /// UpdateUI_HeroManagement_EditParty it does not sort or write labels, and it also re-lays out
    /// the rows and resets the panel's scroll position.
    /// </summary>
    public void UnitListPosReset()
    {
        int nCnt;
        switch (ListState)
        {
            case eListState.Pet:
                nCnt = User.GetPetCnt();
                break;
            default:
                nCnt = User.GetUnitCnt();
                break;
        }

        m_CpUIList_Unit.m_nStartLineIdx = 0;
        m_CpUIList_Unit.m_nItemCnt = nCnt;
        m_CpUIList_Unit.Reposition();
        m_CpUIList_Unit.UpdateListAll();
        m_upPanelUnit.DisableSpring();
        m_upPanelUnit.ResetPosition();
    }
    /// <summary>
    /// Only normal stages show a clear condition. The keyword text is a format string with one
    /// slot. Values under 1 are treated as fractions and multiplied by 100, so 0.5 shows as 50;
    /// values of 1 or more are shown as they are, so 3 stays 3. An empty keyword hides the
    /// condition text but keeps the title.
    /// </summary>
    public void UpdateUI_ClearProc()
    {
        CStageData stageData = Stage.m_Stage.tbl;
        if(stageData.StageType == eStageType.Normal)
        {
            m_ulClearProc.gameObject.SetActive(true);
            m_ulClearTitle.gameObject.SetActive(true);
            string clearTextProc = Get_ClearProc_Str(stageData.nClearProc);
            if(clearTextProc == string.Empty)
            {
                m_ulClearProc.gameObject.SetActive(false);
            }
            else
            {
                if (stageData.fClearProc < 1.0f)
                {
                    Utility.SetTextWithFont(m_This.m_ulClearProc, string.Format(clearTextProc, (stageData.fClearProc * 100.0f)));
                }
                else
                {
                    Utility.SetTextWithFont(m_This.m_ulClearProc, string.Format(clearTextProc, stageData.fClearProc));
                }
            }
        }
        else
        {
            m_ulClearProc.gameObject.SetActive(false);
            m_ulClearTitle.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Maps the clear type to its format keyword. None, which also logs, and any type without a
    /// case return an empty string, which the caller treats as no condition.
    /// </summary>
    string Get_ClearProc_Str(eStageClearType clearType)
    {
        string ruleText = string.Empty;
        switch (clearType)
        {
            case eStageClearType.None:
                Debug.LogFormat("클리어조건없음.");
                break;
            case eStageClearType.All_Survive:
                ruleText = KW.Get("STR_Area_ClearIF00");
                break;
            case eStageClearType.Keep_Party_Hp:
                ruleText = KW.Get("STR_Area_ClearIF01");
                break;
            case eStageClearType.Not_All_Mem:
                ruleText = KW.Get("STR_Area_ClearIF02");
                break;
            case eStageClearType.None_Active:
                ruleText = KW.Get("STR_Area_ClearIF03");
                break;
            case eStageClearType.None_Special:
                ruleText = KW.Get("STR_Area_ClearIF04");
                break;
            case eStageClearType.Kill_Boss_Skill:
                ruleText = KW.Get("STR_Area_ClearIF05");
                break;
            case eStageClearType.Kill_Boss_Special:
                ruleText = KW.Get("STR_Area_ClearIF06");
                break;
            case eStageClearType.Party_Make_Mon:
                ruleText = KW.Get("STR_Area_ClearIF07");
                break;
        }
        return ruleText;
    }

    /// <summary>
    /// Sets button looks for auto replay. In labyrinth entry, both auto buttons use Btn_RN02 only
    /// when the saved clear floor for the current dungeon type is above the current floor;
    /// otherwise they use Btn_RN05. Other modes always use Btn_RN02. With auto replay on, the
    /// start, edit and auto buttons switch to Btn_RN05, the labyrinth label pulses and their
    /// colliders are off; with it off they are restored. Leaving labyrinth or endless entry stops
    /// any pending re-entry.
    /// </summary>
    public void UpdateUI_AutoReplayBtn()
    {
        //auto
        if(UIState == eState.EnterLabyrinth)
        {
            // With a saved clear floor of 5 and a current floor of 3 the buttons take Btn_RN02;
            // with both at 3 they take Btn_RN05.
            if (User.data.labyrinth_clear_data[Labyrinth.m_nCurDungeonType] > Labyrinth.m_nCurFloor)
            {
                // Each button needs a child named sprite_bg holding a UISprite, because it is
                // looked up by name on every call.
                m_goAutoReEndless.transform.Find("sprite_bg").GetComponent<UISprite>().spriteName = "Btn_RN02";
                m_goAutoReLabyrinth.transform.Find("sprite_bg").GetComponent<UISprite>().spriteName = "Btn_RN02";
            }
            else
            {
                m_goAutoReEndless.transform.Find("sprite_bg").GetComponent<UISprite>().spriteName = "Btn_RN05";
                m_goAutoReLabyrinth.transform.Find("sprite_bg").GetComponent<UISprite>().spriteName = "Btn_RN05";
            }
        }
        else
        {
            m_goAutoReEndless.transform.Find("sprite_bg").GetComponent<UISprite>().spriteName = "Btn_RN02";
            m_goAutoReLabyrinth.transform.Find("sprite_bg").GetComponent<UISprite>().spriteName = "Btn_RN02";
        }

        if (User.bAutoReplay == false)
        {
            m_goLabyrinthStart.transform.Find("sprite_bg").GetComponent<UISprite>().spriteName = "Btn_RN02";
            m_goSelectFriendStart.transform.Find("sprite_bg").GetComponent<UISprite>().spriteName = "Btn_RN02";
            m_usLabyrinthStart.spriteName = "Btn_RN02";
            m_usSelectFriendStart.spriteName = "Btn_RN02";
            m_usEDEditParty.spriteName = "Btn_RN02";
            m_usEDAutoBtn.spriteName = "Btn_RN02";
            m_usLBEditParty.spriteName = "Btn_RN02";
            m_usLBAutoBtn.spriteName = "Btn_RN02";
            CpTweenCmd.Alpha(m_ulLabyrinth.gameObject, 0.0f, 100.0f, 0.0f, UITweener.Method.Linear, UITweener.Style.Once);
            // Turning the colliders back on is what makes these buttons clickable again after auto
            // replay ends.
            m_coLabyrinthStart.enabled = true;
            m_coEndlessStart.enabled = true;
            m_coEDAutoBtn.enabled = true;
            m_coEDEditParty.enabled = true;
            m_coLBAutoBtn.enabled = true;
            m_coLBEditParty.enabled = true;
        }
        else
        {

            m_goLabyrinthStart.transform.Find("sprite_bg").GetComponent<UISprite>().spriteName = "Btn_RN05";
            m_goSelectFriendStart.transform.Find("sprite_bg").GetComponent<UISprite>().spriteName = "Btn_RN05";
            m_usLabyrinthStart.spriteName = "Btn_RN05";
            m_usSelectFriendStart.spriteName = "Btn_RN05";
            m_usEDEditParty.spriteName = "Btn_RN05";
            m_usEDAutoBtn.spriteName = "Btn_RN05";
            m_usLBEditParty.spriteName = "Btn_RN05";
            m_usLBAutoBtn.spriteName = "Btn_RN05";
            CpTweenCmd.Alpha(m_ulLabyrinth.gameObject, 0.0f, 0.0f, 0.0f, UITweener.Method.Linear, UITweener.Style.Once);
            CpTweenCmd.Alpha(m_ulLabyrinth.gameObject, 1.5f, 1.0f, 0.0f, UITweener.Method.EaseInOut, UITweener.Style.PingPong);
            // With the colliders off, the buttons cannot be pressed while auto replay runs.
            m_coLabyrinthStart.enabled = false;
            m_coEndlessStart.enabled = false;
            m_coEDAutoBtn.enabled = false;
            m_coEDEditParty.enabled = false;
            m_coLBAutoBtn.enabled = false;
            m_coLBEditParty.enabled = false;
        }

        // Only labyrinth and endless entry keep a re-enter running; any other mode stops it here.
        if(UIState != eState.EnterLabyrinth && UIState != eState.EnterEndlessDungeon && Party.m_ReEnter != null)
        {
            Party.StopReEnter();
        }

        // The effect object is shown exactly when auto replay is on.
        m_AutoReplayEffect.SetActive(User.bAutoReplay);
    }
}
