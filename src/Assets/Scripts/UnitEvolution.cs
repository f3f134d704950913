/*
 * Runs the client side of unit evolution, pet evolution, awakening and change. It keeps the chosen
 * base and material unit serials, the recipe table and a confirmation flag as static state, shared
 * with the CpUI_UnitEvolution panel and the CpUI_InvenUnitPopUp picker. Picks in the popup write
 * these serials and move CpUI_UnitEvolution.UIState between base-unit and material states, and
 * then the panel is refreshed. A request enters through ProcClickResultUnit or CheckEvol and runs
 * SendUnitEvolutionReq. That method works out the request type, checks level, equipment, gold and
 * materials (with CanEvolution, CanArousal or CanChange), asks for confirmation once and only then
 * sends EVOLUTION_UNIT_REQ. RecvUnitEvolutionRes applies the answer to money, the evolved unit and
 * the spent items or units, then puts the panel back in the base-unit state of the same mode.
 */
using UnityEngine;
using System.Collections.Generic;
public class UnitEvolution
{
    /// <summary>
    /// Panel instance returned by the last CpUI_UnitEvolution.Show call. UpdateUI,
    /// ProcClickInvenUnitPopUpSlot and ClickMaterial test it for null first, but
    /// SendUnitEvolutionReq and ProcSelectMaterialItem read it directly, so they need the panel to
    /// be open.
    /// </summary>
    public static CpUI_UnitEvolution m_CpUI_UnitEvolution = null;
    /// <summary>
    /// Picker popup instance, reassigned each time the popup is opened or closed through this
    /// class. ProcClickInvenUnitPopUpSlot does nothing while it is null.
    /// </summary>
    public static CpUI_InvenUnitPopUp m_CpUI_InvenUnitPopUp = null;

    public static long m_PrevSerial = 0;
    /// <summary>
    /// Serial of the chosen base unit, resolved through User.GetUnit or User.GetPet depending on
    /// m_eUnit. Show(false) keeps it, unlike the material serial.
    /// </summary>
    public static long m_lBaseUnit = 0;
    /// <summary>
    /// Serial of the chosen material unit, where 0 means no material is selected. That is why
    /// SendUnitEvolutionReq checks the material only when the serial is non-zero, and why hiding
    /// the panel or deleting the material slot sets it back to 0.
    /// </summary>
    public static long m_MaterialUnit = 0;
    /// <summary>
    /// Recipe read by every check. aInfo[0].material gives the gold cost, the required unit code
    /// and the required item codes, and most entry points return early while it is null.
    /// </summary>
    public static CEvolutionData m_EvolutionTbl = null;
    /// <summary>
    /// Confirmation flag. While it is false, SendUnitEvolutionReq opens a confirm box and stops.
    /// CheckEvol sets it to true and calls back in, and a send clears it again, so each request is
    /// confirmed once.
    /// </summary>
    public static bool m_bCheck = false;
    /// <summary>
    /// Chooses pet or unit storage: eUnitDataType.Pet sends lookups and counts to the pet
    /// collections and makes the request type 1.
    /// </summary>
    public static eUnitDataType m_eUnit;


    /// <summary>
    /// One item requirement gathered in CanEvolution and CanArousal, so that recipe entries with
    /// the same item table add up to one count.
    /// </summary>
    public class CMaterialInfo
    {
        public CItemData tbl; //if tbl is 'null' then empty slot
        /// <summary>
        /// Total required count for tbl, summed over the recipe entries that share the same item
        /// table.
        /// </summary>
        public int nCnt;
        public CMaterialInfo()
        {
            tbl = null;
            nCnt = 0;
        }
    };

    /// <summary>
    /// Unit shown by the result_0 tooltip; Init resets it whenever the panel is hidden.
    /// </summary>
    public static CUnitInfo m_ResultUnit = new CUnitInfo();

    /// <summary>
    /// Tooltip slots chosen by the integer passed to ShowTooltipUnit; CNT is the count of real
    /// values, and ShowTooltipUnit handles only result_0.
    /// </summary>
    public enum eTooltipState
    {
        material_unit_0,
        result_0,

        CNT,
    };



    /// <summary>
    /// Shows or hides the evolution panel. Hiding clears the material serial, the confirmation flag
    /// and the result unit, so a reopened panel starts with no material but keeps the base unit
    /// serial. nState is cast straight to CpUI_UnitEvolution.eState, so callers pass that enum's
    /// integer value.
    /// </summary>
    public static void Show(bool bShow, int nState = 0, bool bDestroyImmediately = false)
    {
        if (bShow == false)
        {
            m_MaterialUnit = 0;
            m_bCheck = false;
            m_ResultUnit.Init();
        }

        m_CpUI_UnitEvolution = CpUI_UnitEvolution.Show(bShow, (CpUI_UnitEvolution.eState)nState, bDestroyImmediately);
    }


    /// <summary>
    /// Refreshes the panel only while a panel instance is held; otherwise it does nothing.
    /// </summary>
    public static void UpdateUI()
    {
        if (m_CpUI_UnitEvolution != null)
        {
            m_CpUI_UnitEvolution.UpdateUI();
        }
    }


    /// <summary>
    /// Checks the current selection and, after one confirmation, sends EVOLUTION_UNIT_REQ. Any
    /// failed check returns without sending, some with a message box and some with none. The steps
    /// run in order: work out byType, check level or equipment on the panel's selected unit, look
    /// up the base and material units, check gold and recipe for the current UI state, confirm,
    /// then send.
    /// </summary>
    public static void SendUnitEvolutionReq()
    {
        // When nothing is chosen, the panel returns "None Select" and the request stops before any
        // other check.
        string chk = m_CpUI_UnitEvolution.CompareRetuenLog();
        if( chk.Equals( "None Select" ) )
        {
            return;
        }


        // Request type: 0 is unit evolution, 1 pet evolution, 2 awakening and 3 change. Pets
        // always get 1. For units the type comes from the Awaken_ or Change_ group of the current
        // UI state, and any other state counts as evolution.
        byte byType = 0;
        switch(m_eUnit)
        {
        case eUnitDataType.Pet:
            {
                byType = 1;
            }
            break;

        default:
            {
                switch (CpUI_UnitEvolution.UIState)
                {
                    case CpUI_UnitEvolution.eState.Awaken_BaseUnit:
                    case CpUI_UnitEvolution.eState.Awaken_Material:
                    case CpUI_UnitEvolution.eState.Awaken_Result:
                    case CpUI_UnitEvolution.eState.Awaken_Default:
                        {
                            byType = 2;
                        }
                        break;

                    case CpUI_UnitEvolution.eState.Change_BaseUnit:
                    case CpUI_UnitEvolution.eState.Change_Material:
                    case CpUI_UnitEvolution.eState.Change_Result:
                    case CpUI_UnitEvolution.eState.Change_Default:
                        {
                            byType = 3;
                        }
                        break;

                    default:
                        {
                            byType = 0;
                        }
                        break;
                }
            }
            break;
        }



        switch (byType)
        {
        case 0:        // 진화.
        case 1:        // 펫 진화.
            {
                // Level cap per grade, used here only in the message text. Legend adds two levels
                // per upgrade, so a Legend with byUpgrade 3 is capped at 70 + 3 * 2 = 76.
                int iMaxLevel = 0;
                switch (m_CpUI_UnitEvolution.m_SelectUnit.m_EvUnitInfo.tbl.grade)
                {
                    case eGrade.Normal:
                        {
                            iMaxLevel = 20;
                        }
                        break;

                    case eGrade.Magic:
                        {
                            iMaxLevel = 30;
                        }
                        break;

                    case eGrade.Rare:
                        {
                            iMaxLevel = 40;
                        }
                        break;

                    case eGrade.Master:
                        {
                            iMaxLevel = 50;
                        }
                        break;

                    case eGrade.Unique:
                        {
                            iMaxLevel = 60;
                        }
                        break;

                    case eGrade.Legend:
                        {
                            iMaxLevel = 70 + (m_CpUI_UnitEvolution.m_SelectUnit.m_EvUnitInfo.data.byUpgrade * 2);
                        }
                        break;
                }


                // CUnitInfo.CheckLvMax decides whether the selected unit is at its maximum level;
                // the grade table above only supplies the number shown in STR_MSG_UNITUPGRADE_07.
                bool bMax = CUnitInfo.CheckLvMax(m_CpUI_UnitEvolution.m_SelectUnit.m_EvUnitInfo);

                if (bMax == false)
                {
                    MsgBox.Open(eMsgBoxType.OneButton, string.Format(KW.Get("STR_MSG_UNITUPGRADE_07"), iMaxLevel));
                    return;
                }
            }
            break;

        case 2:        // 각성.
            {
                // Awakening is refused while any equipment slot of the selected unit holds an
                // item; a single filled slot shows STR_AROUSAL09 and stops.
                for (int i = 0; i < m_CpUI_UnitEvolution.m_SelectUnit.m_EvUnitInfo.equip.Length; ++i)
                {
                    if (m_CpUI_UnitEvolution.m_SelectUnit.m_EvUnitInfo.equip[i].m_Tbl != null)
                    {
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_AROUSAL09"), KW.Get("STR_MSG_WARNING"));
                        return;
                    }
                }
            }
            break;

        case 3:        // 변신.
            {
                // Change follows the same equipment rule as awakening, with STR_CHANGE_HERO09 as
                // its message.
                for (int i = 0; i < m_CpUI_UnitEvolution.m_SelectUnit.m_EvUnitInfo.equip.Length; ++i)
                {
                    if (m_CpUI_UnitEvolution.m_SelectUnit.m_EvUnitInfo.equip[i].m_Tbl != null)
                    {
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_CHANGE_HERO09"), KW.Get("STR_MSG_WARNING"));
                        return;
                    }
                }
            }
            break;
        }


        // unitVal is the base unit and unitMat the material unit, both found by the stored
        // serials. unitMat stays null when the chosen branch does not look one up.
        CUnitInfo unitVal = null;
        CUnitInfo unitMat = null;
        switch (byType)
        {
            case 0:     //능력치 진하 체크.
                {
                    
                    // Works out the grade cap again, this time for the unit stored in m_lBaseUnit.
                    int iMaxLv = 0;

                    unitVal = User.GetUnit(m_lBaseUnit);
                    if (null == unitVal)
                        return;

                    switch (unitVal.tbl.grade)
                    {
                        case eGrade.Normal:
                            {
                                iMaxLv = 20;
                            } break;

                        case eGrade.Magic:
                            {
                                iMaxLv = 30;
                            } break;

                        case eGrade.Rare:
                            {
                                iMaxLv = 40;
                            } break;

                        case eGrade.Master:
                            {
                                iMaxLv = 50;
                            } break;

                        case eGrade.Unique:
                            {
                                iMaxLv = 60;
                            } break;

                        case eGrade.Legend:
                            {
                                iMaxLv = 70 + (unitVal.data.byUpgrade * 2);
                            } break;

                    }


                    // Type 0 needs the base unit at or above its grade cap and not Legend. A Rare
                    // unit at level 40 passes, while a Rare unit at 39, or any Legend unit, ends
                    // the request with no message.
                    if (unitVal.data.byLevel >= iMaxLv && unitVal.tbl.grade != eGrade.Legend)
                    {
                        unitMat = User.GetUnit(m_MaterialUnit);
                    }
                    else
                    {
                        return;
                    }



                } break;


            case 1: //펫.
                {
                    // Pets have no grade or level test in this switch; only the CheckLvMax test
                    // above applies to them.
                    unitVal = User.GetPet(m_lBaseUnit);
                    unitMat = User.GetPet(m_MaterialUnit);
                }break;

            case 2: //유닛 각성 정보.
                {
                    unitVal = User.GetUnit(m_lBaseUnit);
                    if (null == unitVal)
                        return;

                    // Awakening needs a Legend base unit at level 70 or higher; anything else
                    // shows STR_AROUSAL08.
                    if (unitVal.data.byLevel >= 70 && unitVal.tbl.grade == eGrade.Legend)
                    {
                        unitMat = User.GetUnit(m_MaterialUnit);
                    }
                    else
                    {
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_AROUSAL08"));
                        return;
                    }
                    
                } break;

            case 3: //유닛 변신 정보.
                {
                    unitVal = User.GetUnit(m_lBaseUnit);
                    if (null == unitVal)
                        return;
                    // Change has the same Legend and level 70 rule, with STR_CHANGE_HERO08 as the
                    // refusal message.
                    if (unitVal.data.byLevel >= 70 && unitVal.tbl.grade == eGrade.Legend)
                    {
                        unitMat = User.GetUnit(m_MaterialUnit);
                    }
                    else
                    {
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_CHANGE_HERO08"));
                        return;
                    }

                } break;
        }

        // A missing or invalid base unit, or no recipe, stops the request. Only pets get a message
        // here (STR_PET36).
        if (null == unitVal || false == unitVal.IsValid() || null == m_EvolutionTbl)
        {
            if (m_eUnit == eUnitDataType.Pet)
            {
                MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_PET36"));
            }
            return;
        }

        // The material is checked only when a serial is stored, so a request with only a base unit
        // passes with unitMat null.
        if (m_MaterialUnit != 0)
        {
            if (null == unitMat || false == unitMat.IsValid())
            {
                if (m_eUnit == eUnitDataType.Pet)
                {
                    MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_PET14"));
                }
                return;
            }
        }



        // The request is filled in per UI state: base-unit states test the recipe's gold and
        // items, and material states test the material unit. MatType records the case: 0 for
        // evolution or awakening from the base slot, 8 for change from the base slot, 1 for an
        // Upslime00 material and 9 for an EventCh09 material.
        NETWORK.Protocol.EVOLUTION_UNIT_REQ_C_TO_S req = new NETWORK.Protocol.EVOLUTION_UNIT_REQ_C_TO_S(true);
        switch (CpUI_UnitEvolution.UIState)
        {
            case CpUI_UnitEvolution.eState.Evolution_BaseUnit:
                {
                    // The gold cost always comes from aInfo[0]. CanEvolution tests gold again, but
                    // this earlier test is what picks the money-specific message.
                    if (m_EvolutionTbl.aInfo[0].material.nGold > User.data.nMoney)
                    {
                        if (m_eUnit == eUnitDataType.Pet)
                        {
                            MsgBox.Open(eMsgBoxType.OneButton, string.Format(KW.Get("STR_PET38")));
                        }
                        else
                        {
                            MsgBox.Open(eMsgBoxType.OneButton, KW.Get("HT_FRIEND_7_24"));
                        }
                        return;
                    }

                    // Level, evolution code, required units and required items are all checked
                    // with result index 0.
                    if (CanEvolution(unitVal, m_EvolutionTbl, 0) == false)
                    {
                        if (m_eUnit == eUnitDataType.Pet)
                        {
                            MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_LACKITEM"), KW.Get("STR_PET16"));
                        }
                        else
                        {
                            MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_LACKITEM"), KW.Get("STR_MENU_UNITEVOLUTION"));

                        }
                        return;
                    }
    
                    // No material unit is sent with an evolution from the base slot.
                    req.MatUnit = 0;
                    req.MatType = 0;
                }
                break;

            case CpUI_UnitEvolution.eState.Awaken_BaseUnit:
                {
                    if (m_EvolutionTbl.aInfo[0].material.nGold > User.data.nMoney)
                    {
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("HT_FRIEND_7_24"));
                        return;
                    }

                    // Besides the shared checks, CanArousal requires the unit's awaken code to
                    // contain "EvoAs".
                    if (CanArousal(unitVal, m_EvolutionTbl, 0) == false)
                    {
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_LACKITEM"), KW.Get("STR_AROUSAL00"));
                        return;
                    }

                    req.MatUnit = 0;
                    req.MatType = 0;
                }
                break;

            case CpUI_UnitEvolution.eState.Change_BaseUnit:
                {
                    if (m_EvolutionTbl.aInfo[0].material.nGold > User.data.nMoney)
                    {
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("HT_FRIEND_7_24"));
                        return;
                    }

                    // CanChange requires "EvoCh" in the awaken code and at least one copy of the
                    // recipe's material unit.
                    if (CanChange(unitVal, m_EvolutionTbl, 0) == false)
                    {
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("STR_MSG_LACKITEM"), KW.Get("STR_CHANGE_HERO01"));
                        return;
                    }

                    // MatUnit is set only when a material unit was found; otherwise it keeps the
                    // value the request was constructed with.
                    if (null != unitMat)
                    {
                        req.MatUnit = unitMat.data.Serial;
                    }

                    req.MatType = 8;
                }
                break;

            case CpUI_UnitEvolution.eState.Evolution_Material:
            case CpUI_UnitEvolution.eState.Awaken_Material:
                {
                    // The material's grade value must be greater than the base's, because the base
                    // grade may not exceed the material grade minus one; otherwise the request
                    // ends with no message.
                    if (unitVal.tbl.grade > (unitMat.tbl.grade - 1))
                    {
                        return;
                    }

                    // Only units whose base code is "Upslime00" are accepted as material here; any
                    // other unit ends the request with no message.
                    if (unitMat.tbl.strBaseCode != "Upslime00")
                    {
                        return;
                    }

                    int iCoin = 0;

                    // The cost depends on the material's grade: Master 50000, Unique 100000, and
                    // Legend 100000 for Upslime03 or 200000 for any other Legend code. Any other
                    // grade stops the request.
                    switch( unitMat.tbl.grade )
                    {
                        case eGrade.Master:
                            {
                                iCoin = 50000;
                            } break;

                        case eGrade.Unique:
                            {
                                iCoin = 100000;
                            }break;

                        case eGrade.Legend:
                            {
                                if (unitMat.tbl.Code == "Upslime03")
                                {
                                    iCoin = 100000;
                                }
                                else
                                {
                                    iCoin = 200000;
                                }
                            } break;

                        default:
                            {
                                return;
                            }
                    }

                    if( iCoin <= 0 )
                    {
                        return;
                    }

                    // With 120000 money, a Unique material (100000) passes, while a Legend
                    // material other than Upslime03 (200000) shows HT_FRIEND_7_24.
                    if (iCoin > User.data.nMoney)
                    {
                        MsgBox.Open(eMsgBoxType.OneButton, KW.Get("HT_FRIEND_7_24"));
                        return;
                    }

                    req.MatUnit = unitMat.data.Serial;
                    req.MatType = 1;
                }
                break;

            case CpUI_UnitEvolution.eState.Change_Material:
                {
                    // Change with a material needs a material with a table entry whose base code
                    // is EventCh09, and a base whose awaken code contains "EvoCh". Failing any of
                    // these returns with no message.
                    if (unitMat.tbl == null)
                        return;

                    if (unitMat.tbl.strBaseCode != "EventCh09")
                    {
                        return;
                    }

                    if (false == unitVal.tbl.AwakenCode.Contains("EvoCh"))
                    {
                        return;
                    }

                    req.MatUnit = unitMat.data.Serial;
                    req.MatType = 9;
                }
                break;

            // Result and default states, and any state not listed, never send a request.
            case CpUI_UnitEvolution.eState.Change_Result:
            case CpUI_UnitEvolution.eState.Change_Default:
            case CpUI_UnitEvolution.eState.CNT:
            default:
                return;
        }

       

        // On the first pass a two-button confirm box opens with the message for the request type,
        // and the method stops. The request is sent only when CheckEvol calls in again with
        // m_bCheck set, and that call runs every check above again.
        if (m_bCheck == false)
        {
            string logStr = string.Empty;

            if( byType == 1 )
            {
                logStr = "STR_PET13";
            }
            else if( byType == 0 )
            {
                logStr = "STR_Promotion00";
            }
            else if (byType == 2)
            {
                logStr = "STR_AROUSAL06";
            }
            else if (byType == 3)
            {
                logStr = "STR_CHANGE_HERO06";
            }



            MsgBox.Open(eMsgBoxType.TwoButton, KW.Get(logStr), KW.Get("STR_MSG_WARNING"), eCmd.UE_CheckEvol);
            return;
        }



        // byIdx is always 0, the same index used for every recipe lookup above.
        req.EvoUnit = unitVal.data.Serial;
        req.byIdx = 0;
        req.byType = byType;
        NETWORK.Net.Send(NETWORK.LINE.GAME, NETWORK.Protocol.MSGT.USER, NETWORK.Protocol.USER_MSG.EVOLUTION_UNIT_REQ, req);
        // Clearing the flag after the send means the next request asks for confirmation again.
        m_bCheck = false;
    }

    /// <summary>
    /// Applies the server's answer in order: money, the evolved unit's data, the spent materials,
    /// then the panel state. How materials are handled depends on the UI state the panel is in when
    /// the answer arrives.
    /// </summary>
    public static void RecvUnitEvolutionRes(ref NETWORK.Protocol.EVOLUTION_UNIT_RES_S_TO_C recv)
    {
        // Money is replaced by the server's total rather than adjusted here, and the tray is
        // refreshed to show it.
        User.data.nMoney = recv.nMoney;
        CpUI_TrayUserInfo.UpdateUI_UserInfo();

        CUnitInfo unitVal = null;
        // byType 1 is looked up among pets; every other type is looked up among units.
        switch (recv.byType)
        {
            case 1: //펫.
                {
                    unitVal = User.GetPet(recv.EvoUnit.Serial);
                }
                break;

            default:
                {
                    //유닛 진화.
                    //유닛 각성.
                    //유닛 변신.
                    unitVal = User.GetUnit(recv.EvoUnit.Serial);
                }
                break;
        }


        // A serial the client does not hold is ignored; otherwise the unit's data is overwritten
        // with recv.EvoUnit.
        if (unitVal != null)
        {
            unitVal.UpdateData(new NETWORK.Protocol.UNIT_DATA(recv.EvoUnit), false);
        }



        switch (CpUI_UnitEvolution.UIState)
        {
            case CpUI_UnitEvolution.eState.Evolution_BaseUnit:
            case CpUI_UnitEvolution.eState.Awaken_BaseUnit:
            {
                // At most five spent material entries are read, and the first entry with serial 0
                // ends the list.
                for (int i = 0; i < 5; ++i)
		        {
                    if (recv.aMatItem[i].Serial == 0)
				    {
                        break;
				    }

                    // Pet evolution and awakening spend normal items; the other types spend
                    // essences.
                    switch(recv.byType)
                    {
                        case 1://펫.
                        case 2://각성.
                            {
                                // Each valid item slot with a matching serial is updated: a
                                // remaining count of 0 clears the slot with Init, and any other
                                // value replaces the stored count.
                                for (int j = 0; j < User.Item.Count; ++j)
                                {
                                    if (User.Item[j].IsValid() == false)
                                    {
                                        continue;
                                    }

                                    if (User.Item[j].m_Data.Serial != recv.aMatItem[i].Serial)
			                        {
				                        continue;
			                        }
                                    
                                    if( recv.aMatItem[i].wCnt == 0 )
			                        {
				                        User.Item[j].Init();
			                        }
                                    else
                                    {
                                        User.Item[j].m_Data.nCount = recv.aMatItem[i].wCnt;
                                    }
                                }
                            } break;

                        default:
                            {
                                // Essences follow the same rule: a count of 0 clears the slot, and
                                // any other count overwrites it.
                                for( int j=0; j<User.Essence.Count; ++j )
                                {

				                    if (User.Essence[j].IsValid() == false)
				                    {
					                    continue;
				                    }

				                    if (User.Essence[j].m_Data.Serial != recv.aMatItem[i].Serial)		// 입력된 시리얼과 유저정보의 시리얼을 매칭시켜라.
				                    {
					                    continue;
				                    }

				                    if( recv.aMatItem[i].wCnt == 0 )
				                    {
					                    User.Essence[j].Init();		// 클라에서 아이템 정보 삭제
				                    }
                                    else 
                                    {
                                        User.Essence[j].m_Data.nCount = recv.aMatItem[i].wCnt;
                                    }
                                }
                            } break;
                    }
                }
            }
            break;

            case CpUI_UnitEvolution.eState.Evolution_Material:
            case CpUI_UnitEvolution.eState.Awaken_Material:
            case CpUI_UnitEvolution.eState.Change_BaseUnit:
            case CpUI_UnitEvolution.eState.Change_Material:
            {
                // States that used a material unit, and the change base state, remove recv.MatUnit
                // from the user's units.
                User.RemoveUnit(recv.MatUnit);
            }
            break;
        }




       // 유닛 각성 변경
        if (recv.byType == 2)
        {
            // Awakening goes back to Awaken_BaseUnit, change to Change_BaseUnit, and types 0 and 1
            // to Evolution_BaseUnit. The panel step is then reset to 0, ready for a new choice.
            CpUI_UnitEvolution.UIState = CpUI_UnitEvolution.eState.Awaken_BaseUnit;
        }
        // Change Unit
        else if( recv.byType == 3 )
        {
            CpUI_UnitEvolution.UIState = CpUI_UnitEvolution.eState.Change_BaseUnit;
        }
        else
        {
            CpUI_UnitEvolution.UIState = CpUI_UnitEvolution.eState.Evolution_BaseUnit;
        }

        CpUI_UnitEvolution.m_nStep = 0;
    }

    /// <summary>
    /// Clicking the result starts SendUnitEvolutionReq, but only after a recipe is loaded.
    /// </summary>
    public static void ProcClickResultUnit(int nResultItemIdx)
    {
        if (m_EvolutionTbl == null)
        {
            return;
        }
        SendUnitEvolutionReq();
    }

    /// <summary>
    /// Shows the tooltip for one of the recipe's three material item slots (indexes 0 to 2) in
    /// aInfo[0]. An index out of range, no recipe or an unknown item code shows nothing.
    /// </summary>
    public static void ProcSelectMaterialItem(int nMaterialIdx)
    {
        if (nMaterialIdx < 0 || nMaterialIdx >= 3)
        {
            return;
        }
        if (m_EvolutionTbl == null)
        {
            return;
        }

        CItemData itemData = ItemTbl.GetData(m_EvolutionTbl.aInfo[0].material.aItem[nMaterialIdx].code);
        if (itemData == null)
        {
            return;
        }

        // A temporary CItem that carries only the table data is enough for the tooltip; the result
        // unit's display root is hidden before the tooltip opens.
        CItem tItem = new CItem();
        tItem.m_Tbl = itemData;
        m_CpUI_UnitEvolution.m_ResultUnit.m_goPosRoot.gameObject.SetActive(false);
        TooltipItem.Show(tItem, TooltipItem.eUIState.UnitEvolution_Material, eTTSide.Right);
    }


    /// <summary>
    /// Checks the stored base unit against the current recipe at result index 0. The base is looked
    /// up as a pet or a unit by m_eUnit, and a missing unit gives false.
    /// </summary>
    public static bool CanEvolution()
    {
        CUnitInfo unit = null;
        switch(m_eUnit)
        {
            case eUnitDataType.Pet:
                {
                    unit = User.GetPet(m_lBaseUnit);
                }
                break;

            default:
                {
                    unit = User.GetUnit(m_lBaseUnit);
                }
                break;
        }


        if (unit == null)
        {
            return false;
        }

        return CanEvolution(unit, m_EvolutionTbl, 0);
    }

    /// <summary>
    /// Checks in order: recipe present, base valid and at max level with an evolution code equal to
    /// the recipe code, result index 0 or 1, enough gold, the required units, then the required
    /// items. The first failed check returns false.
    /// </summary>
    public static bool CanEvolution(CUnitInfo baseUnit, CEvolutionData makeTbl, int nResultIdx)
    {
        if (makeTbl == null)
        {

            return false;
        }


    
        //레벨이 최대고 & baseUnit의 진화코드가 makeTbl의 코드와 같은 유닛이 아니면 false
        if (null == baseUnit || false == baseUnit.IsValid() || false == CUnitInfo.CheckLvMax(baseUnit) || baseUnit.tbl.EvolutionCode != makeTbl.code)
        {
            return false;
        }



        if (nResultIdx < 0 || nResultIdx >= 2)
        {
            return false;
        }


        //실버에 조건이 충족 안되면 false
        if (makeTbl.aInfo[nResultIdx].material.nGold > User.data.nMoney)
        {
            return false;
        }


        // When the recipe asks for another copy of the base unit's own code, the base cannot also
        // be its material, so two copies are needed. A user who owns one copy gets iHaveCnt 1 and
        // false.
        if (baseUnit.tbl.Code == makeTbl.aInfo[nResultIdx].material.unit)
        {
            int iHaveCnt = 0;

            switch( m_eUnit )
            {
                case eUnitDataType.Pet:
                    {
                        iHaveCnt = User.GetPetCnt(baseUnit.tbl);
                    }break;

                default:
                    {
                        iHaveCnt = User.GetUnitCnt(baseUnit.tbl);
                    }break;
            }


            if (iHaveCnt < 2)
            {
                return false;
            }
        }
        else
        {
            // Otherwise the user needs one copy of the base and one of the recipe's material unit;
            // an unknown material unit code skips the second test.
            switch (m_eUnit)
            {
                case eUnitDataType.Pet:
                    {
                        //진화하기 위한 json 테이블에서 명시된 기본 narumon 유닛이 1개 이상 필요합니다....
                        if (User.GetPetCnt(baseUnit.tbl) < 1)
                        {
                            return false;
                        }

                        CUnitData unit = UnitTbl.GetData(m_EvolutionTbl.aInfo[nResultIdx].material.unit);
                        if (unit != null && User.GetPetCnt(unit) < 1)
                        {
                            return false;
                        }

                    }break;

                default:
                    {
                       //진화하기 위한 json 테이블에서 명시된 기본 narumon 유닛이 1개 이상 필요합니다....
                        if (User.GetUnitCnt(baseUnit.tbl) < 1)
                        {
                            return false;
                        }
                        CUnitData unit = UnitTbl.GetData(m_EvolutionTbl.aInfo[nResultIdx].material.unit);
                        if (unit != null && User.GetUnitCnt(unit) < 1)
                        {
                            return false;
                        }

                    }break;
            }
        }


        //여기서 부터 재료 아이템 확인.
        List<CMaterialInfo> list = new List<CMaterialInfo>();

        // Only the first material item entry is gathered. An unknown code leaves the list empty,
        // and the item test below then passes.
        for (int i = 0; i < 1; ++i)
        {
            CItemData tbl = ItemTbl.GetData(makeTbl.aInfo[nResultIdx].material.aItem[i].code);
            if (tbl == null)
            {
                continue;
            }

            bool bEnable = false;
            for (int j = 0; j < list.Count; ++j)
            {
                if (list[j].tbl == tbl)
                {
                    bEnable = true;
                    list[j].nCnt += makeTbl.aInfo[nResultIdx].material.aItem[i].nCnt;
                    break;
                }
            }

            if (bEnable == false)
            {
                CMaterialInfo newMaterialInfo = new CMaterialInfo();
                newMaterialInfo.tbl = tbl;
                newMaterialInfo.nCnt = makeTbl.aInfo[nResultIdx].material.aItem[i].nCnt;
                list.Add(newMaterialInfo);
            }
        }


        // Essence requirements are counted in essence storage and all others in normal items;
        // falling short on any entry gives false.
        for (int i = 0; i < list.Count; i++)
        {
            switch (list[i].tbl.itemType)
            {
                case eItemType.Essence:
                    {
                        if (User.GetEssenceCnt(list[i].tbl) < list[i].nCnt)
			            {
				            return false;
			            }
                    }
                    break;

                default:
                    if (User.GetItemCnt(list[i].tbl) < list[i].nCnt)
                    {
                        return false;
                    }
                    break;
            }
        }

        return true;
    }



    /// <summary>
    /// Same steps as CanEvolution, but for awakening. The base must be level 70 or higher, and its
    /// awaken code must equal the recipe code and contain "EvoAs". The unit count and item rules
    /// are the same.
    /// </summary>
    public static bool CanArousal(CUnitInfo baseUnit, CEvolutionData makeTbl, int nResultIdx)
    {
        if (makeTbl == null)
        {

            return false;
        }

        //레벨이 70 이상고 & baseUnit의 각성코드가 makeTbl의 각성코드와 같은 유닛이 아니면 false
        if (null == baseUnit || false == baseUnit.IsValid() || baseUnit.data.byLevel < 70 || baseUnit.tbl.AwakenCode != makeTbl.code)
        {
            return false;
        }

        if (nResultIdx < 0 || nResultIdx >= 2)
        {
            return false;
        }

        //실버에 조건이 충족 안되면 false
        if (makeTbl.aInfo[nResultIdx].material.nGold > User.data.nMoney)
        {
            return false;
        }

        if (false == baseUnit.tbl.AwakenCode.Contains("EvoAs"))
        {
            return false;
        }


        if (baseUnit.tbl.Code == makeTbl.aInfo[nResultIdx].material.unit)
        {
            int iHaveCnt = 0;

            switch (m_eUnit)
            {
                case eUnitDataType.Pet:
                    {
                        iHaveCnt = User.GetPetCnt(baseUnit.tbl);
                    } break;


                default:
                    {
                        iHaveCnt = User.GetUnitCnt(baseUnit.tbl);
                    } break;
            }


            if (iHaveCnt < 2)
            {
                return false;
            }
        }
        else
        {

            switch (m_eUnit)
            {
                case eUnitDataType.Pet:
                    {
                        //진화하기 위한 json 테이블에서 명시된 기본 narumon 유닛이 1개 이상 필요합니다....
                        if (User.GetPetCnt(baseUnit.tbl) < 1)
                        {
                            return false;
                        }

                        CUnitData unit = UnitTbl.GetData(m_EvolutionTbl.aInfo[nResultIdx].material.unit);
                        if (unit != null && User.GetPetCnt(unit) < 1)
                        {
                            return false;
                        }
                    }break;


                default:
                    {
                        //진화하기 위한 json 테이블에서 명시된 기본 narumon 유닛이 1개 이상 필요합니다....
                        if (User.GetUnitCnt(baseUnit.tbl) < 1)
                        {
                            return false;
                        }
                        CUnitData unit = UnitTbl.GetData(m_EvolutionTbl.aInfo[nResultIdx].material.unit);
                        if (unit != null && User.GetUnitCnt(unit) < 1)
                        {
                            return false;
                        }
                    }break;
            }

 
        }


        //여기서 부터 재료 아이템 확인.
        List<CMaterialInfo> list = new List<CMaterialInfo>();

        for (int i = 0; i < 1; ++i)
        {
            CItemData tbl = ItemTbl.GetData(makeTbl.aInfo[nResultIdx].material.aItem[i].code);
            if (tbl == null)
            {
                continue;
            }

            bool bEnable = false;
            for (int j = 0; j < list.Count; ++j)
            {
                if (list[j].tbl == tbl)
                {
                    bEnable = true;
                    list[j].nCnt += makeTbl.aInfo[nResultIdx].material.aItem[i].nCnt;
                    break;
                }
            }

            if (bEnable == false)
            {
                CMaterialInfo newMaterialInfo = new CMaterialInfo();
                newMaterialInfo.tbl = tbl;
                newMaterialInfo.nCnt = makeTbl.aInfo[nResultIdx].material.aItem[i].nCnt;
                list.Add(newMaterialInfo);
            }
        }




        for (int i = 0; i < list.Count; i++)
        {
            switch (list[i].tbl.itemType)
            {
                case eItemType.Essence:
                    {
                        if (User.GetEssenceCnt(list[i].tbl) < list[i].nCnt)
                        {
                            return false;
                        }
                    } break;

                default:
                    if (User.GetItemCnt(list[i].tbl) < list[i].nCnt)
                    {
                        return false;
                    }
                    break;
            }
        }
        return true;
    }


    /// <summary>
    /// Change check: level 70 or higher, awaken code equal to the recipe code and containing
    /// "EvoCh", not a pet, and one copy each of the base and the recipe's material unit. Unlike the
    /// other checks, an unknown material unit code gives false, and items are not checked.
    /// </summary>
    public static bool CanChange(CUnitInfo baseUnit, CEvolutionData makeTbl, int nResultIdx)
    {
        if (makeTbl == null)
        {

            return false;
        }

        //레벨이 70 이상고 & baseUnit의 각성코드가 makeTbl의 각성코드와 같은 유닛이 아니면 false
        if (null == baseUnit || false == baseUnit.IsValid() || baseUnit.data.byLevel < 70 || baseUnit.tbl.AwakenCode != makeTbl.code)
        {
            return false;
        }

        if (nResultIdx < 0 || nResultIdx >= 2)
        {
            return false;
        }

        //실버에 조건이 충족 안되면 false
        if (makeTbl.aInfo[nResultIdx].material.nGold > User.data.nMoney)
        {
            return false;
        }

        if (false == baseUnit.tbl.AwakenCode.Contains("EvoCh"))
        {
            return false;
        }


        if (m_eUnit == eUnitDataType.Pet)
        {
            return false;
        }

        //진화하기 위한 json 테이블에서 명시된 기본 narumon 유닛이 1개 이상 필요합니다....
        if (User.GetUnitCnt(baseUnit.tbl) < 1)
        {
            return false;
        }
        CUnitData unit = UnitTbl.GetData(m_EvolutionTbl.aInfo[nResultIdx].material.unit);
        if (unit != null)
        {
            if( User.GetUnitCnt(unit) < 1)
            {
                return false;
            }
        }
        else
        {

            return false;
        }

        return true;
    }


    /// <summary>
    /// Only result_0 opens a tooltip, showing m_ResultUnit; other values do nothing.
    /// </summary>
    public static void ShowTooltipUnit(int nValue)
    {
        eTooltipState state = (eTooltipState)nValue;
        switch (state)
        {
            case eTooltipState.result_0:
                TooltipUnit.Show(true, m_ResultUnit, TooltipUnit.eState.UnitInven);
                break;
        }
    }


    /// <summary>
    /// Handles a pick in the inventory popup. The UI slot index is mapped to an index into
    /// CpUI_InvenUnitPopUp.m_aInven, and entries out of range or invalid are ignored. The popup's
    /// state decides whether the pick becomes the base or the material.
    /// </summary>
    public static void ProcClickInvenUnitPopUpSlot(int nUIIdx)
    {
        if (m_CpUI_InvenUnitPopUp == null || m_CpUI_UnitEvolution == null)
        {
            return;
        }

        int nDataIdx = m_CpUI_InvenUnitPopUp.m_CpUIList.GetDataIdx(nUIIdx);

        if (nDataIdx < 0 || nDataIdx >= CpUI_InvenUnitPopUp.m_aInven.Count)
        {
            return;
        }

        if (CpUI_InvenUnitPopUp.m_aInven[nDataIdx].IsValid() == false)
        {
            return;
        }

        switch (CpUI_InvenUnitPopUp.m_eUIState)
        {
            case CpUI_InvenUnitPopUp.eUIState.Default:
                {
                    
                }break;

            case CpUI_InvenUnitPopUp.eUIState.PromotionEnableUnit:
                {
                    // The mode is reset to its base state before the serial is stored, which drops
                    // it back from any material or result state. The panel is refreshed after the
                    // serial is stored, so it shows the new base, and then the popup closes.
                    SetBaseUnitState();

                    m_lBaseUnit = CpUI_InvenUnitPopUp.m_aInven[nDataIdx].data.Serial;

                    m_CpUI_UnitEvolution.UpdateUI();
                    m_CpUI_InvenUnitPopUp = CpUI_InvenUnitPopUp.Show(false, CpUI_InvenUnitPopUp.eUIState.Default);
                }break;

            case CpUI_InvenUnitPopUp.eUIState.PromotionMaterialUnit:
                {

                    // Evolution and change move on to their material state; other states,
                    // Awaken_BaseUnit among them, stay as they are.
                    switch (CpUI_UnitEvolution.UIState)
                    {
                        case CpUI_UnitEvolution.eState.Evolution_BaseUnit:
                            {
                               CpUI_UnitEvolution.UIState = CpUI_UnitEvolution.eState.Evolution_Material;
                            } break;

                        case CpUI_UnitEvolution.eState.Change_BaseUnit:
                            {
                                CpUI_UnitEvolution.UIState = CpUI_UnitEvolution.eState.Change_Material;
                            } break;
                    }

                    m_MaterialUnit = CpUI_InvenUnitPopUp.m_aInven[nDataIdx].data.Serial;

                    m_CpUI_UnitEvolution.UpdateUI();
                    m_CpUI_InvenUnitPopUp = CpUI_InvenUnitPopUp.Show(false, CpUI_InvenUnitPopUp.eUIState.Default);
                }break;
        }
    }

    // 현재 모드(진화/각성/변경)의 기본 유닛 선택 상태로
    static void SetBaseUnitState()
    {
        // Awaken_ and Change_ states map to their own base state; every other state, CNT among
        // them, falls back to Evolution_BaseUnit.
        switch (CpUI_UnitEvolution.UIState)
        {
            case CpUI_UnitEvolution.eState.Awaken_BaseUnit:
            case CpUI_UnitEvolution.eState.Awaken_Material:
            case CpUI_UnitEvolution.eState.Awaken_Result:
            case CpUI_UnitEvolution.eState.Awaken_Default:
                {
                    CpUI_UnitEvolution.UIState = CpUI_UnitEvolution.eState.Awaken_BaseUnit;
                } break;

            case CpUI_UnitEvolution.eState.Change_BaseUnit:
            case CpUI_UnitEvolution.eState.Change_Material:
            case CpUI_UnitEvolution.eState.Change_Result:
            case CpUI_UnitEvolution.eState.Change_Default:
                {
                    CpUI_UnitEvolution.UIState = CpUI_UnitEvolution.eState.Change_BaseUnit;
                } break;

            default:
                {
                    CpUI_UnitEvolution.UIState = CpUI_UnitEvolution.eState.Evolution_BaseUnit;
                } break;
        }
    }

    /// <summary>
    /// Sets the popup state to PromotionMaterialUnit before opening it, while the state passed to
    /// Show comes from nUIState.
    /// </summary>
    public static void OpenInvenUnitPopUp(int nUIState)
    {
        //선택된 슬롯에서 유닛인벤 팝업창이 열림.
        CpUI_InvenUnitPopUp.m_eUIState = CpUI_InvenUnitPopUp.eUIState.PromotionMaterialUnit;
        m_CpUI_InvenUnitPopUp = CpUI_InvenUnitPopUp.Show(true, (CpUI_InvenUnitPopUp.eUIState)nUIState);
    }

    /// <summary>
    /// Closing sets the popup state to PromotionEnableUnit, the state in which
    /// ProcClickInvenUnitPopUpSlot stores a base unit.
    /// </summary>
    public static void CloseInvenUnitPopUp()
    {
        CpUI_InvenUnitPopUp.m_eUIState = CpUI_InvenUnitPopUp.eUIState.PromotionEnableUnit;
        m_CpUI_InvenUnitPopUp = CpUI_InvenUnitPopUp.Show(false, CpUI_InvenUnitPopUp.eUIState.Default);
    }


    /// <summary>
    /// Material slot click: Delete clears the material serial and puts the mode back in its base
    /// state before refreshing the panel; Add opens the picker for a material.
    /// </summary>
    public static void ClickMaterial(int nUIState, int nMaterialState)
    {
        switch ((CpUI_MaterialSlot.eClickState)nMaterialState)
        {
            case CpUI_MaterialSlot.eClickState.Delete:
                {
                    m_MaterialUnit = 0;
                    SetBaseUnitState();
                    if (m_CpUI_UnitEvolution != null)
                    {
                        m_CpUI_UnitEvolution.UpdateUI();
                    }
                }
                break;

            case CpUI_MaterialSlot.eClickState.Add:
                {
                    OpenInvenUnitPopUp(nUIState);
                }
                break;
        }
    }

    /// <summary>
    /// Confirmed path: setting m_bCheck makes SendUnitEvolutionReq skip the confirm box, so it
    /// checks everything again and then sends.
    /// </summary>
    public static void CheckEvol()
    {
        m_bCheck = true;
        SendUnitEvolutionReq();
    }



}
