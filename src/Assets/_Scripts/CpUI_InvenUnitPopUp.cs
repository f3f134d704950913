/*
 * Shows a single popup that lists the player's units or pets, filtered for whichever operation
 * opened it. Show creates the popup through LoadRes on first use, or destroys it when asked to
 * hide. UpdateUI then sets the empty-list message and title for the requested state, stores that
 * state in the static m_eUIState and calls UpdateUI_UnitList. That method rebuilds the static
 * m_aInven by scanning inventory slots through a state-specific filter. The pooled list m_CpUIList
 * calls UpdateUI_Slot_Unit back for each of its fourteen visible slots, and GetUnitByUIIdx and
 * ProcClickSlot map a clicked slot back to its entry in m_aInven.
 */
using UnityEngine;
using System.Collections.Generic;

public class CpUI_InvenUnitPopUp : MonoBehaviour
{
    /// <summary>
    /// Each value picks both the message key in UpdateUI and the filter in UpdateUI_UnitList. CNT
    /// has a case in neither switch, so selecting it sets only the title and leaves m_aInven empty.
    /// </summary>
    public enum eUIState { Default = 0, PromotionEnableUnit, PromotionMaterialUnit, SuccessionEnableUnit, SuccessionMaterialUnit, TranscendenceEnableUnit, TranscendenceMaterialUnit, ItemMakeMaterialUnit, LeaderUnitSelect, UnitUpgradeSelect,
        EnchantEnableUnit, CNT }

    /// <summary>
    /// Written only by UpdateUI and read by UpdateUI_UnitList and ProcClickSlot. Calling
    /// UpdateUI_UnitList on its own therefore refreshes with the same filter that was last chosen.
    /// </summary>
    public static eUIState m_eUIState;
    /// <summary>
    /// The single live popup. It is null until LoadRes finds the component and again after
    /// Show(false), and every static entry point returns early while it is null.
    /// </summary>
    static CpUI_InvenUnitPopUp m_This = null;
    /// <summary>
    /// The filtered list that slot data indices point into. It is cleared and refilled on every
    /// UpdateUI_UnitList call, so a data index is only meaningful for the current fill. Being
    /// static, it keeps its contents after the popup is destroyed.
    /// </summary>
    public static List<CUnitInfo> m_aInven = new List<CUnitInfo>();

    public CpUIList m_CpUIList;
    public UIDraggablePanel m_DraggablePanel;
    [HideInInspector]
    public CpUI_UnitSlot[] m_aUnit = new CpUI_UnitSlot[14];
    /// <summary>
    /// Text shown when a filter yields nothing. UpdateUI sets its text and UpdateUI_UnitList
    /// switches it on or off.
    /// </summary>
    public UILabel m_ulDefault;
    public UILabel m_ulTitle;

    //---------------------------------------------------------------------------------------------
    // #. LoadRes
    //---------------------------------------------------------------------------------------------
    public static void LoadRes()
    {
        // The popup comes from the asset bundle. If the prefab has no CpUI_InvenUnitPopUp
        // component, m_This stays null and the method returns before any slot is built, so the
        // next Show call tries to load again.
        GameObject oPrefabUI = ResourceMgr.Instantiate("UI", "Inven_Unit_PopUp", eLoadType.AssetBundle);
        m_This = oPrefabUI.GetComponent<CpUI_InvenUnitPopUp>();

        if (m_This == null)
        {
            CpDebug.Log("UnitProfile is Nothing. Prefabs/UI/Inven_Unit_PopUp");
            return;
        }

        GameObject oPrefabSlot = ResourceMgr.Load("UI", "Inven_Unit_PopUp_Slot", eLoadType.AssetBundle) as GameObject;

        // Builds exactly fourteen slots, matching the length of m_aUnit. Each slot's name and the
        // first CpCmd value carry its list index i, the value that GetDataIdx takes as nUIIdx.
        // Slots start at the list origin and are laid out by the Reposition call below.
        for (int i = 0; i < 14; i++)
        {
            GameObject oSlot = Instantiate(oPrefabSlot) as GameObject;
            oSlot.transform.parent = m_This.m_CpUIList.transform;
            oSlot.name = i.ToString();
            m_This.m_aUnit[i] = oSlot.GetComponent<CpUI_UnitSlot>();
            oSlot.GetComponent<CpCmd>().Value[0] = i;
            oSlot.transform.localPosition = new Vector3(0f, 0f, 0f);
        }

        // The list is initialised, then given UpdateUI_Slot_Unit as its fill callback, then laid
        // out. From here on it calls back with a list index and a data index for each slot it
        // needs drawn.
        m_This.m_CpUIList.Init();
        m_This.m_CpUIList.onUpdateList = m_This.UpdateUI_Slot_Unit;
        m_This.m_CpUIList.Reposition();

        // The popup is placed under the clipping root at z = -40 with unit scale, then resized by
        // UIMgr to fit the screen.
        oPrefabUI.transform.parent = UIMgr.UIClipping.transform;
        oPrefabUI.transform.localPosition = new Vector3(0f, 0f, -40f);
        oPrefabUI.transform.localScale = Vector3.one;
        UIMgr.AdjustUISize(oPrefabUI);
    }

    //---------------------------------------------------------------------------------------------
    // #. Show or Hide
    //---------------------------------------------------------------------------------------------
    public static CpUI_InvenUnitPopUp Show(bool bShow = true, eUIState state = eUIState.Default)
    {
        // Hiding destroys the popup object and clears m_This, so the next Show(true) rebuilds
        // everything through LoadRes, including all fourteen slots. Hiding when nothing is open
        // just returns null. The static m_aInven and m_eUIState keep their last values either way.
        if (bShow == false)
        {
            if (m_This == null)
            {
                return null;
            }

            Destroy(m_This.gameObject);
            m_This = null;
            return null;
        }

        // Lazy creation. If LoadRes cannot find the component, m_This stays null, UpdateUI returns
        // at once and Show returns null.
        if (m_This == null)
        {
            LoadRes();
        }

        UpdateUI(state);

		// During the Item_Make_1 tutorial step, the item sort is forced to date, newest first. The
		// sort is called with eInven.eItem after UpdateUI has already filled m_aInven.
		if(Tutorial.IsTutorialIng(eTutorial_1.Item_Make_1) == true)
		{
			InvenSort.m_Sort_Item = eSortItem.Date;
			InvenSort.m_Sort_Item_HighLow = eHighLow.High;
		}
		InvenSort.Sort(eInven.eItem);
        return m_This;
    }

    //---------------------------------------------------------------------------------------------
    // #. Update UI & UnitList
    //---------------------------------------------------------------------------------------------
    public static void UpdateUI(eUIState state)
    {
        if (m_This == null)
        {
            return;
        }

        // This switch only chooses the text shown when the list ends up empty. Default and CNT
        // have no case, so m_ulDefault keeps whatever text it had before. Pet variants are
        // selected by the static m_eUnit of the screen that owns the operation.
        switch (state)
        {
            case eUIState.PromotionEnableUnit:
            case eUIState.PromotionMaterialUnit:
                {
                    if (UnitEvolution.m_eUnit == eUnitDataType.Pet)
                    {
                        Utility.SetTextWithFont(m_This.m_ulDefault, KW.Get("STR_PET35"), true, true);
                    }
                    else
                    {
                        // For units, the evolution screen's sub-state picks awaken, change or the
                        // general upgrade message. The same grouping of four sub-states per family
                        // drives the filter in UpdateUI_UnitList.
                        switch (CpUI_UnitEvolution.UIState)
                        {
                            case CpUI_UnitEvolution.eState.Awaken_BaseUnit:
                            case CpUI_UnitEvolution.eState.Awaken_Material:
                            case CpUI_UnitEvolution.eState.Awaken_Result:
                            case CpUI_UnitEvolution.eState.Awaken_Default:
                                Utility.SetTextWithFont(m_This.m_ulDefault, KW.Get("STR_AROUSAL07"), true, true);
                                break;
                            case CpUI_UnitEvolution.eState.Change_BaseUnit:
                            case CpUI_UnitEvolution.eState.Change_Material:
                            case CpUI_UnitEvolution.eState.Change_Result:
                            case CpUI_UnitEvolution.eState.Change_Default:
                                Utility.SetTextWithFont(m_This.m_ulDefault, KW.Get("STR_CHANGE_HERO07"), true, true);
                                break;
                            default:
                                Utility.SetTextWithFont(m_This.m_ulDefault, KW.Get("STR_MSG_UNITUPGRADE_06"), true, true);
                                break;
                        }
                    }
                }
                break;
            case eUIState.SuccessionEnableUnit:
            case eUIState.SuccessionMaterialUnit:
                {
                    if (UnitSuccession.m_eUnit == eUnitDataType.Pet)
                    {
                        Utility.SetTextWithFont(m_This.m_ulDefault, KW.Get("STR_PET33"), true, true);
                    }
                    else
                    {
                        Utility.SetTextWithFont(m_This.m_ulDefault, KW.Get("STR_SUCCESSION_03"), true, true);
                    }
                }
                break;
            case eUIState.TranscendenceEnableUnit:
                {
                    if (UnitTranscendence.m_eUnit == eUnitDataType.Pet)
                    {
                        Utility.SetTextWithFont(m_This.m_ulDefault, KW.Get("STR_PET32"), true, true);
                    }
                    else
                    {
                        Utility.SetTextWithFont(m_This.m_ulDefault, KW.Get("STR_TRANSCENDENCE_03"), true, true);
                    }
                }
                break;
            case eUIState.TranscendenceMaterialUnit:
                {
                    if (UnitTranscendence.m_eUnit == eUnitDataType.Pet)
                    {
                        Utility.SetTextWithFont(m_This.m_ulDefault, KW.Get("STR_PET32"), true, true);
                    }
                    else
                    {
                        Utility.SetTextWithFont(m_This.m_ulDefault, KW.Get("STR_TRANSCENDENCE_03"), true, true);
                    }
                }
                break;
            // The enchant state reads UnitTranscendence.m_eUnit and uses the same message keys as
            // the transcendence states.
            case eUIState.EnchantEnableUnit:
                {
                    if (UnitTranscendence.m_eUnit == eUnitDataType.Pet)
                    {
                        Utility.SetTextWithFont(m_This.m_ulDefault, KW.Get("STR_PET32"), true, true);
                    }
                    else
                    {
                        Utility.SetTextWithFont(m_This.m_ulDefault, KW.Get("STR_TRANSCENDENCE_03"), true, true);
                    }
                }
                break;
            case eUIState.ItemMakeMaterialUnit:
                Utility.SetTextWithFont(m_This.m_ulDefault, KW.Get("STR_ITEM_22_8"), true, true);
                break;
            case eUIState.LeaderUnitSelect:
                Utility.SetTextWithFont(m_This.m_ulDefault, KW.Get("STR_SUCCESSION_11"), true, true);
                break;
            case eUIState.UnitUpgradeSelect:
                Utility.SetTextWithFont(m_This.m_ulDefault, KW.Get("STR_SUCCESSION_11"), true, true);
                break;
        }
        // The title uses one key for every state and is set after the message.
        Utility.SetTextWithFont(m_This.m_ulTitle, KW.Get("STR_SUCCESSION_11"), true, true);
        // The state must be stored before the rebuild, because UpdateUI_UnitList reads m_eUIState
        // instead of taking the state as a parameter.
        m_eUIState = state;
        UpdateUI_UnitList();
    }

    /// <summary>
    /// Rebuilds m_aInven for the stored state. It scans a fixed range of slot indices, 150 for
    /// units and for some pet filters and 50 for others, and skips entries that fail the state's
    /// checks. Most filtered states first hide m_ulDefault and show it again when nothing passed.
    /// With bResetPos true the list rewinds to its first line and takes its item count from the new
    /// m_aInven. With false, the scroll line and the previous item count are kept.
    /// </summary>
    public static void UpdateUI_UnitList(bool bResetPos = true)
    {
        if (m_This == null)
        {
            return;
        }

        m_aInven.Clear();

        switch (m_eUIState)
        {
            case eUIState.Default:
                {

                    // Adds whatever GetUnitAt returns for each of the first 150 slots, without the
                    // validity checks the other states apply. Invalid entries are hidden later
                    // when their slot is drawn.
                    for (int i = 0; i < 150; i++)
                    {
                        m_aInven.Add(User.GetUnitAt(i));
                    }
                }
                break;
            case eUIState.PromotionEnableUnit:
                m_This.m_ulDefault.gameObject.SetActive(false);
                switch (UnitEvolution.m_eUnit)
                {
                    case eUnitDataType.Pet:
                        {
                            // Pet evolution candidates must be valid, must not be the base pet,
                            // must be at max level, must be below Legend grade and must have an
                            // evolution entry for their EvolutionCode. The base is compared by
                            // reference, so when no base resolves (null) nothing is excluded on
                            // that account.
                            CUnitInfo cBaseUnit = User.GetPet(UnitEvolution.m_lBaseUnit);

                            for (int i = 0; i < 150; i++)
                            {
                                CUnitInfo cUnit = User.GetPetAt(i);

                                if (cUnit == null || cUnit.IsValid() == false) continue;
                                if (cBaseUnit != null && cBaseUnit == cUnit) continue;
                                if (CUnitInfo.CheckLvMax(cUnit) == false) continue;
                                if (cUnit.tbl.grade == eGrade.Legend) continue;
                                if (EvolutionDataTbl.GetData(cUnit.tbl.EvolutionCode) == null) continue;
                                m_aInven.Add(cUnit);
                            }
                        }
                        break;
                    default:
                        {
                            CUnitInfo cBaseUnit = User.GetUnit(UnitEvolution.m_lBaseUnit);

                            switch (CpUI_UnitEvolution.UIState)
                            {
                                // Awaken candidates need level 70 or more, Legend grade, an
                                // evolution entry for their AwakenCode, and an AwakenCode that
                                // does not contain "EvoCh". The change branch below has the same
                                // checks but rejects codes that contain "EvoAs". For example, a
                                // level 70 Legend unit whose AwakenCode contains "EvoCh" appears
                                // only under the change sub-states.
                                case CpUI_UnitEvolution.eState.Awaken_BaseUnit:
                                case CpUI_UnitEvolution.eState.Awaken_Material:
                                case CpUI_UnitEvolution.eState.Awaken_Result:
                                case CpUI_UnitEvolution.eState.Awaken_Default:
                                    for (int i = 0; i < 150; i++)
                                    {
                                        CUnitInfo cUnit = User.GetUnitAt(i);

                                        if (cUnit == null || cUnit.IsValid() == false) continue;
                                        if (cBaseUnit != null && cBaseUnit == cUnit) continue;
                                        if (cUnit.data.byLevel < 70) continue;
                                        if (cUnit.tbl.grade != eGrade.Legend) continue;
                                        if (EvolutionDataTbl.GetData(cUnit.tbl.AwakenCode) == null) continue;
                                        if (cUnit.tbl.AwakenCode.Contains("EvoCh")) continue;

                                        m_aInven.Add(cUnit);
                                    }
                                    break;
                                case CpUI_UnitEvolution.eState.Change_BaseUnit:
                                case CpUI_UnitEvolution.eState.Change_Material:
                                case CpUI_UnitEvolution.eState.Change_Result:
                                case CpUI_UnitEvolution.eState.Change_Default:
                                    for (int i = 0; i < 150; i++)
                                    {
                                        CUnitInfo cUnit = User.GetUnitAt(i);

                                        if (cUnit == null || cUnit.IsValid() == false) continue;
                                        if (cBaseUnit != null && cBaseUnit == cUnit) continue;
                                        if (cUnit.data.byLevel < 70) continue;
                                        if (cUnit.tbl.grade != eGrade.Legend) continue;
                                        if (EvolutionDataTbl.GetData(cUnit.tbl.AwakenCode) == null) continue;
                                        if (cUnit.tbl.AwakenCode.Contains("EvoAs")) continue;

                                        m_aInven.Add(cUnit);
                                    }
                                    break;
                                // Every other sub-state uses the pet rule: max level, below
                                // Legend, and an evolution entry for the EvolutionCode.
                                default:
                                    for (int i = 0; i < 150; i++)
                                    {
                                        CUnitInfo cUnit = User.GetUnitAt(i);

                                        if (cUnit == null || cUnit.IsValid() == false) continue;
                                        if (cBaseUnit != null && cBaseUnit == cUnit) continue;
                                        if (CUnitInfo.CheckLvMax(cUnit) == false) continue;
                                        if (cUnit.tbl.grade == eGrade.Legend) continue;
                                        if (EvolutionDataTbl.GetData(cUnit.tbl.EvolutionCode) == null) continue;
                                        m_aInven.Add(cUnit);
                                    }
                                    break;
                            }
                        }
                        break;
                }

                if (m_aInven.Count == 0)
                {
                    m_This.m_ulDefault.gameObject.SetActive(true);
                }
                break;
            case eUIState.PromotionMaterialUnit:
                m_This.m_ulDefault.gameObject.SetActive(false);
                {
                    // Material selection depends on the base unit and on its evolution data. If
                    // either cannot be found, the state ends with m_aInven empty.
                    CUnitInfo cBaseUnit = User.GetUnit(UnitEvolution.m_lBaseUnit);

                    if (cBaseUnit == null) break;

                    CEvolutionData cEvolutionData = null;
                    // Only Evolution_BaseUnit and Change_BaseUnit pick a data code. Every other
                    // sub-state leaves cEvolutionData null, and the list stays empty.
                    switch (CpUI_UnitEvolution.UIState)
                    {
                        case CpUI_UnitEvolution.eState.Evolution_BaseUnit:
                            cEvolutionData = EvolutionDataTbl.GetData(cBaseUnit.tbl.EvolutionCode);
                            break;
                        case CpUI_UnitEvolution.eState.Change_BaseUnit:
                            cEvolutionData = EvolutionDataTbl.GetData(cBaseUnit.tbl.AwakenCode);
                            break;
                    }

                    if (cEvolutionData == null) break;

                    for (int i = 0; i < 150; i++)
                    {
                        CUnitInfo cUnit = User.GetUnitAt(i);

                        if (cUnit == null || cUnit.IsValid() == false) continue;

                        if (CpUI_UnitEvolution.UIState == CpUI_UnitEvolution.eState.Evolution_BaseUnit)
                        {
                            // In evolution, a material must have strBaseCode "Upslime00" and a
                            // grade at least one step above the base's, in enum order. The test
                            // skips it when the base grade is greater than the material grade
                            // minus one. With the base at step 3, a material at step 4 gives 3 >
                            // 3, false, so it is kept. A material at step 3 gives 3 > 2, so it is
                            // skipped.
                            if ((cBaseUnit.tbl.grade > cUnit.tbl.grade - 1) || cUnit.tbl.strBaseCode != "Upslime00")
                            {
                                continue;
                            }
                        }
                        else if (CpUI_UnitEvolution.UIState == CpUI_UnitEvolution.eState.Change_BaseUnit)
                        {
                            // In change, the base's AwakenCode must contain "EvoCh", and only
                            // units whose strBaseCode is "EventCh09" are kept.
                            if (cBaseUnit.tbl.AwakenCode.Contains("EvoCh") == false || cUnit.tbl.strBaseCode != "EventCh09")
                            {
                                continue;
                            }
                        }

                        m_aInven.Add(cUnit);
                    }
                }

                if (m_aInven.Count == 0)
                {
                    m_This.m_ulDefault.gameObject.SetActive(true);
                }
                break;
            case eUIState.SuccessionEnableUnit:
                m_This.m_ulDefault.gameObject.SetActive(false);
                switch (UnitSuccession.m_eUnit)
                {
                    case eUnitDataType.Pet:
                        {
                            // Pet succession sources must be valid, must not be the base, and must
                            // be at max level and of Legend grade. Only the first 50 pet slots are
                            // scanned.
                            CUnitInfo cBaseUnit = User.GetPet(UnitSuccession.m_lBaseUnit);

                            for (int i = 0; i < 50; i++)
                            {
                                CUnitInfo cUnit = User.GetPetAt(i);

                                if (cUnit == null || cUnit.IsValid() == false) continue;
                                if (cBaseUnit != null && cBaseUnit == cUnit) continue;
                                if (CUnitInfo.CheckLvMax(cUnit) == false || cUnit.tbl.grade != eGrade.Legend) continue;
                                m_aInven.Add(cUnit);
                            }
                        }
                        break;
                    default:
                        {
                            // Unit succession sources must have byUpgrade 0 and must not be a
                            // Legend already at the Legend max level. A Legend exactly at
                            // GetMaxLevel(eGrade.Legend) is skipped, and a Legend one level below
                            // it is kept.
                            CUnitInfo cBaseUnit = User.GetUnit(UnitSuccession.m_lBaseUnit);

                            for (int i = 0; i < 150; i++)
                            {
                                CUnitInfo cUnit = User.GetUnitAt(i);

                                if (cUnit == null || cUnit.IsValid() == false) continue;
                                if (cBaseUnit != null && cBaseUnit == cUnit) continue;
                                if (cUnit.data.byUpgrade > 0) continue;
                                if (cUnit.data.byLevel == CUnitInfo.GetMaxLevel(eGrade.Legend) && cUnit.tbl.grade == eGrade.Legend) continue;

                                m_aInven.Add(cUnit);
                            }
                        }
                        break;
                }

                if (m_aInven.Count == 0)
                {
                    m_This.m_ulDefault.gameObject.SetActive(true);
                    // With nothing to pick, the succession screen's remembered previous serial is
                    // reset to 0.
                    UnitSuccession.m_PrevSerial = 0;
                }
                break;
            case eUIState.SuccessionMaterialUnit:
                m_This.m_ulDefault.gameObject.SetActive(false);
                {
                    // Both branches read cBaseUnit.tbl and cBaseUnit.data directly, so a base must
                    // already be chosen when this state is shown. The base and the current
                    // material are excluded by reference. Units in a party, in the battle arena
                    // team or set as leader are never offered.
                    CUnitInfo cBaseUnit = null;
                    CUnitInfo cMaterialUnit = null;

                    switch (UnitSuccession.m_eUnit)
                    {
                        case eUnitDataType.Pet:
                            {
                                cBaseUnit = User.GetPet(UnitSuccession.m_lBaseUnit);
                                cMaterialUnit = User.GetPet(UnitSuccession.m_MaterialUnit);

                                for (int i = 0; i < 50; i++)
                                {
                                    CUnitInfo cUnit = User.GetPetAt(i);

                                    if (cUnit == null || cUnit.IsValid() == false) continue;
                                    if (cBaseUnit != null && cBaseUnit == cUnit) continue;
                                    // Pet material must have a different strBaseCode from the
                                    // base, must be of Legend grade, and both the base and the
                                    // material must be at max level.
                                    if (cUnit.tbl.strBaseCode == cBaseUnit.tbl.strBaseCode) continue;
                                    if (cMaterialUnit != null && cMaterialUnit == cUnit) continue;
                                    if (Party.IsPartyMember(cUnit) || Party.IsBattleArenaMember(cUnit) || cUnit.data.Serial == User.data.m_nLeaderUnitSerial) continue;
                                    if (CUnitInfo.CheckLvMax(cBaseUnit) == false || CUnitInfo.CheckLvMax(cUnit) == false) continue;

                                    if (cUnit.tbl.grade != eGrade.Legend) continue;

                                    m_aInven.Add(cUnit);
                                }
                            }
                            break;
                        default:
                            {
                                cBaseUnit = User.GetUnit(UnitSuccession.m_lBaseUnit);
                                cMaterialUnit = User.GetUnit(UnitSuccession.m_MaterialUnit);

                                for (int i = 0; i < 150; i++)
                                {
                                    CUnitInfo cUnit = User.GetUnitAt(i);

                                    if (cUnit == null || cUnit.IsValid() == false) continue;
                                    if (cBaseUnit != null && cBaseUnit == cUnit) continue;
                                    // Unit material must share the base's strBaseCode, and neither
                                    // unit may be upgraded. It is skipped only when both are at
                                    // max level. A base at max with a candidate one level below
                                    // still passes.
                                    if (cUnit.tbl.strBaseCode != cBaseUnit.tbl.strBaseCode) continue;
                                    if (cMaterialUnit != null && cMaterialUnit == cUnit) continue;
                                    if (Party.IsPartyMember(cUnit) || Party.IsBattleArenaMember(cUnit) || cUnit.data.Serial == User.data.m_nLeaderUnitSerial) continue;
                                    if (cBaseUnit.data.byUpgrade > 0 || cUnit.data.byUpgrade > 0) continue;
                                    if (CUnitInfo.CheckLvMax(cBaseUnit) && CUnitInfo.CheckLvMax(cUnit)) continue;

                                    m_aInven.Add(cUnit);
                                }
                            }
                            break;
                    }


                }

                if (m_aInven.Count == 0)
                {
                    m_This.m_ulDefault.gameObject.SetActive(true);
                }

                break;
            case eUIState.TranscendenceEnableUnit:
                m_This.m_ulDefault.gameObject.SetActive(false);
                switch (UnitTranscendence.m_eUnit)
                {
                    case eUnitDataType.Pet:
                        {
                            // Pet transcendence lists every valid pet except the base and those
                            // whose byUpgrade is exactly 5.
                            CUnitInfo cBaseUnit = User.GetPet(UnitTranscendence.m_lBaseUnit);

                            for (int i = 0; i < 150; i++)
                            {
                                CUnitInfo cUnit = User.GetPetAt(i);

                                if (cUnit == null || cUnit.IsValid() == false) continue;
                                if (cBaseUnit != null && cBaseUnit == cUnit) continue;
                                if (cUnit.data.byUpgrade == 5) continue;

                                m_aInven.Add(cUnit);
                            }
                        }
                        break;
                    default:
                        {
                            // Unit transcendence lists valid units at max level and of Legend
                            // grade whose byUpgrade is not 5. No base unit is excluded here.
                            for (int i = 0; i < 150; i++)
                            {
                                CUnitInfo cUnit = User.GetUnitAt(i);

                                if (cUnit == null || cUnit.IsValid() == false) continue;
                                if (CUnitInfo.CheckLvMax(cUnit) == false) continue;
                                if (cUnit.tbl.grade != eGrade.Legend) continue;
                                if (cUnit.data.byUpgrade == 5) continue;

                                m_aInven.Add(cUnit);
                            }
                        }
                        break;
                }

                if (m_aInven.Count == 0)
                {
                    m_This.m_ulDefault.gameObject.SetActive(true);
                    UnitTranscendence.m_PrevSerial = 0;
                }
                break;
            case eUIState.TranscendenceMaterialUnit:
                m_This.m_ulDefault.gameObject.SetActive(false);
                switch (UnitTranscendence.m_eUnit)
                {
                    case eUnitDataType.Pet:
                        {
                            // Pet material must share the base's strBaseCode and must never have
                            // been upgraded, and it must not sit in a party, in the arena team or
                            // as leader. The base is excluded both by reference and by serial, so
                            // a base lookup is required.
                            CUnitInfo cBaseUnit = User.GetPet(UnitTranscendence.m_lBaseUnit);
                            CUnitInfo cMaterialUnit = User.GetPet(UnitTranscendence.m_MaterialUnit);

                            for (int i = 0; i < 50; i++)
                            {
                                CUnitInfo cUnit = User.GetPetAt(i);

                                if (cUnit == null || cUnit.IsValid() == false) continue;
                                if (cBaseUnit != null && cBaseUnit == cUnit) continue;
                                if (cMaterialUnit != null && cMaterialUnit == cUnit) continue;
                                if (cUnit.data.Serial == cBaseUnit.data.Serial) continue;
                                if (cUnit.tbl.strBaseCode != cBaseUnit.tbl.strBaseCode) continue;
                                if (Party.IsPartyMember(cUnit) || Party.IsBattleArenaMember(cUnit) || cUnit.data.Serial == User.data.m_nLeaderUnitSerial) continue;
                                if (cUnit.data.byUpgrade > 0) continue;

                                m_aInven.Add(cUnit);
                            }
                        }
                        break;
                    default:
                        {
                            CUnitInfo cBaseUnit = User.GetUnit(UnitTranscendence.m_lBaseUnit);
                            CUnitInfo cMaterialUnit = User.GetUnit(UnitTranscendence.m_MaterialUnit);

                            for (int i = 0; i < 150; i++)
                            {
                                CUnitInfo cUnit = User.GetUnitAt(i);

                                if (cUnit == null || cUnit.IsValid() == false) continue;
                                if (cBaseUnit != null && cBaseUnit == cUnit) continue;
                                if (cMaterialUnit != null && cMaterialUnit == cUnit) continue;
                                if (cUnit.tbl.grade != eGrade.Legend) continue;
                                if (cUnit.data.Serial == cBaseUnit.data.Serial) continue;
                                // Unit material must be Legend and share the base's strBaseCode,
                                // unless its Code is "EventCh04", which passes whatever the base
                                // is. The same party, arena, leader and byUpgrade exclusions
                                // apply.
                                if (cUnit.tbl.strBaseCode != cBaseUnit.tbl.strBaseCode && cUnit.tbl.Code != "EventCh04") continue;
                                if (Party.IsPartyMember(cUnit) || Party.IsBattleArenaMember(cUnit) || cUnit.data.Serial == User.data.m_nLeaderUnitSerial) continue;
                                if (cUnit.data.byUpgrade > 0) continue;

                                m_aInven.Add(cUnit);
                            }
                        }
                        break;
                }

                if (m_aInven.Count == 0)
                {
                    m_This.m_ulDefault.gameObject.SetActive(true);
                }
                break;
            case eUIState.EnchantEnableUnit:
                m_This.m_ulDefault.gameObject.SetActive(false);
                {
                    // Enchant lists every valid unit except the current leader. If the leader or
                    // its table cannot be resolved, the loop stops on its first pass and nothing
                    // is listed.
                    CUnitInfo LeaderUnit = User.GetUnit(User.data.m_nLeaderUnitSerial);

                    for (int i = 0; i < 150; i++)
                    {
                        CUnitInfo cUnit = User.GetUnitAt(i);

                        if (LeaderUnit == null || LeaderUnit.tbl == null) break;
                        if (cUnit == null || cUnit.IsValid() == false) continue;
                        if (LeaderUnit.data.Serial == cUnit.data.Serial) continue;
                        m_aInven.Add(cUnit);
                    }

                    if (m_aInven.Count == 0)
                    {
                        m_This.m_ulDefault.gameObject.SetActive(true);
                    }
                    break;
                }
            case eUIState.ItemMakeMaterialUnit:
                m_This.m_ulDefault.gameObject.SetActive(false);
                {
                    // Reads the unit chosen in the item-make popup through that popup's static
                    // m_This. Only units with exactly the same Code are offered, excluding that
                    // unit by serial and any party, arena or leader unit.
                    CUnitInfo MakeUnit = CpUI_ItemMake_Popup.m_This.m_UnitInfo;

                    if (MakeUnit == null || MakeUnit.tbl == null) break;

                    for (int i = 0; i < 150; i++)
                    {
                        CUnitInfo cUnit = User.GetUnitAt(i);

                        if (cUnit == null || cUnit.IsValid() == false) continue;
                        if (Party.IsPartyMember(cUnit) || Party.IsBattleArenaMember(cUnit) || cUnit.data.Serial == User.data.m_nLeaderUnitSerial) continue;
                        if (MakeUnit.data.Serial == cUnit.data.Serial) continue;
                        if (MakeUnit.tbl.Code != cUnit.tbl.Code) continue;
                        m_aInven.Add(cUnit);
                    }

                    if (m_aInven.Count == 0)
                    {
                        m_This.m_ulDefault.gameObject.SetActive(true);
                    }
                    break;
                }
            case eUIState.LeaderUnitSelect:
                m_This.m_ulDefault.gameObject.SetActive(false);
                {
                    // Leader candidates are every valid unit except the current leader. If the
                    // current leader cannot be resolved, the loop stops on its first pass and
                    // nothing is listed.
                    CUnitInfo cCurLeaderUnit = User.GetUnit(User.data.m_nLeaderUnitSerial);

                    for (int i = 0; i < 150; i++)
                    {
                        CUnitInfo cUnit = User.GetUnitAt(i);

                        if (cCurLeaderUnit == null || cCurLeaderUnit.tbl == null) break;
                        if (cUnit == null || cUnit.IsValid() == false) continue;
                        if (cCurLeaderUnit.data.Serial == cUnit.data.Serial) continue;
                        m_aInven.Add(cUnit);
                    }

                    if (m_aInven.Count == 0)
                    {
                        m_This.m_ulDefault.gameObject.SetActive(true);
                    }
                }
                break;
            case eUIState.UnitUpgradeSelect:
                {
                    // Only the pet upgrade mode fills the list. It offers pets from the first 50
                    // slots that have a table, are below max level and are not the base. Any other
                    // upgrade mode leaves m_aInven empty.
                    if (UnitUpgrade.m_eUpGradeUnit == UnitUpgrade.eUpGradeUnit.Pet)
                    {
                        for (int i = 0; i < 50; i++)
                        {
                            CUnitInfo Pet_Unit = User.GetPetAt(i);

                            if (Pet_Unit.tbl == null)
                                continue;

                            if (CUnitInfo.CheckLvMax(Pet_Unit) == false && UnitUpgrade.m_lBaseUnit != Pet_Unit.data.Serial)
                                m_aInven.Add(Pet_Unit);
                        }
                    }
                }
                break;
        }

		// On reset, the list returns to its first line and takes its item count from the new
		// m_aInven before laying out. UpdateListAll then redraws every slot through
		// UpdateUI_Slot_Unit, and the draggable panel is reset in both cases.
		if (bResetPos == true)
		{
			m_This.m_CpUIList.m_nStartLineIdx = 0;
			m_This.m_CpUIList.m_nItemCnt = m_aInven.Count;
			m_This.m_CpUIList.Reposition();
		}
        m_This.m_CpUIList.UpdateListAll();
        m_This.m_DraggablePanel.ResetPosition();
    }

    /// <summary>
    /// Callback from CpUIList that draws entry nDataIdx of m_aInven into slot nListIdx. An
    /// out-of-range slot index is logged and ignored. A data index at or beyond
    /// User.data.byUnitSlotCnt, beyond the list, or pointing at an invalid unit hides the slot. For
    /// example, with 12 units listed and 14 slots, data indices 12 and 13 hide their slots.
    /// </summary>
    public void UpdateUI_Slot_Unit(int nListIdx, int nDataIdx)
    {
        if (nListIdx < 0 || nListIdx >= m_aUnit.Length)
        {
            CpDebug.Log(nListIdx);
            return;
        }

        if (nDataIdx < 0 || nDataIdx >= User.data.byUnitSlotCnt)
        {
            m_aUnit[nListIdx].gameObject.SetActive(false);
            return;
        }

        if (nDataIdx >= m_aInven.Count || m_aInven[nDataIdx].IsValid() == false)
        {
            m_aUnit[nListIdx].gameObject.SetActive(false);
            return;
        }

        m_aUnit[nListIdx].gameObject.SetActive(true);
        m_aUnit[nListIdx].UpdateUI(m_aInven[nDataIdx]);

        // Party members get the party mark. The leader icon and the mask are hidden for every
        // listed unit.
        if (Party.IsPartyMember(m_aInven[nDataIdx]))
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
    }

    /// <summary>
    /// Maps the clicked slot to a data index and validates it the same way GetUnitByUIIdx does. The
    /// state switch that follows takes no action for any state.
    /// </summary>
    public static void ProcClickSlot(int nUIIdx)
    {
        if (m_This == null)
        {
            return;
        }

        int nDataIdx = m_This.m_CpUIList.GetDataIdx(nUIIdx);
        if (nDataIdx < 0 || nDataIdx >= m_aInven.Count)
        {
            return;
        }

        if (m_aInven[nDataIdx].IsValid() == false)
        {
            return;
        }

        switch (m_eUIState)
        {
            case eUIState.Default:
                break;
            case eUIState.PromotionEnableUnit:
                break;
            case eUIState.PromotionMaterialUnit:
                break;
        }
    }

    /// <summary>
    /// Returns the listed unit behind a list slot index. It returns null when the popup is closed,
    /// when the index maps outside m_aInven, or when the entry is invalid. Because m_aInven is
    /// rebuilt on each refresh, the result follows the current filter.
    /// </summary>
    static public CUnitInfo GetUnitByUIIdx(int nUIIdx)
    {
        if (m_This == null)
        {
            return null;
        }

        int nDataIdx = m_This.m_CpUIList.GetDataIdx(nUIIdx);
        if (nDataIdx < 0 || nDataIdx >= m_aInven.Count)
        {
            return null;
        }

        if (m_aInven[nDataIdx].IsValid() == false)
        {
            return null;
        }

        return m_aInven[nDataIdx];
    }
}
