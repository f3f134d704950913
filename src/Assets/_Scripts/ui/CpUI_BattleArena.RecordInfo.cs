/*
 * Draws one battle arena match record row: the target's level and name, a colored win or loss
 * label, the battle time and the opponent's unit icon.
 */
using UnityEngine;
//using KWrapper;
using NETWORK.Protocol;
using System;

public class CpUI_BattleArena_RecordInfo : MonoBehaviour
{
	public GameObject m_goObj;
	public UILabel m_ulResut;
	public UILabel m_ulName;
	public UILabel m_ulLevel;
	public UILabel m_ulTime_title;
	public UILabel m_ulTime_value;
	public CpUI_UnitIcon m_cpUnit;

	public void UpdateUI(BATTLE_ARENA_RECORD_LIST_DATA data)
	{
        // A battle time of 0 or less means there is no record, so the row is hidden.
        if (data.tBattleTime <= 0)
        {
            // 전적 정보가 없는 경우에는 false 처리
            m_goObj.SetActive(false);
            return;
        }
		
        Utility.SetTextWithFont(m_ulLevel, "Lv." + data.wLv.ToString() +" "+data.szTargetName, false);
        Utility.SetTextWithFont(m_ulName, string.Empty, true);

        // Only a result of 1 counts as a win, shown in gold; any other value shows the loss string
        // in red.
        if (1 == data.byResut)
        {
            Utility.SetTextWithFont(m_ulResut, "[FABA00]"+KW.Get("STR_BATTLEINFO_VICTORY"), true);
        }
        else
        {
            Utility.SetTextWithFont(m_ulResut, "[FF0000]" + KW.Get("HT_BATTLE_5_4"), true);
        }
        CpLabel.ResizeLabel_X(m_ulResut, 0);
		
		
		// 시간 양식에 맞도록 수정해주기
		m_ulTime_title.gameObject.SetActive(false);
		
        // tBattleTime is read as seconds from the Unix epoch shifted by nine hours. For example,
        // 90000 seconds is 25 hours, giving 34 hours from the base, so the label shows day 2,
        // 10:00. Only the day of the month, the hour and the minute are printed.
        DateTime converttime = new DateTime(1970, 1, 1, 9, 0, 0).AddSeconds(data.tBattleTime);
        Utility.SetTextWithFont(m_ulTime_value, "[B2B8B8]"+ KW.Get("STR_MESSAGE_89") +" [FABA00]"
            +converttime.Day.ToString() + KW.Get("STR_MESSAGE_38") + " "
            +converttime.Hour.ToString("D2") + ":"+converttime.Minute.ToString("D2"), true);
		
		
		// model UI
        CUnitInfo unitInfo = new CUnitInfo();
        unitInfo.Init();

        CUnitData unitData = UnitTbl.GetData(data.wUnitIdx);
        if (unitData != null)
        {
            unitInfo.tbl = unitData;
            unitInfo.data.byLevel = (byte)data.wUnitLv;
        }

        m_cpUnit.UpdateUI(unitInfo, true, true, true);
	}
}
