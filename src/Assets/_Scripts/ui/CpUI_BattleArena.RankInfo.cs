/*
 * Fills one arena ranking row, either a regular rank entry or a season entry, with level, name,
 * rank text and a unit icon, then realigns the level and name labels.
 */
using UnityEngine;
//using KWrapper;
using NETWORK.Protocol;

public class CpUI_BattleArena_RankInfo : MonoBehaviour
{
	public GameObject m_goObj;
	public UILabel m_ulLv;
	public UILabel m_ulName;
	public UILabel m_ulRank;
    public UILabel m_ulRankTitle;
    public CpUI_UnitIcon m_cpUnitIcon;
    public UISprite m_usFrame;

	public void UpdateUI(BATTLE_ARENA_RANK_LIST_DATA data)
	{
		// string UI
        if (data.nRank <= 0 || 50 < data.nRank)
        {
            // Only ranks 1 to 50 are shown; 0, negative ranks and 51 or more hide the whole row
            // and skip the icon and the layout.
            m_goObj.SetActive(false);
            return;
        }
		
		
        Utility.SetTextWithFont(m_ulLv, "Lv." + data.nLv.ToString(), true);
        Utility.SetTextWithFont(m_ulName, data.szUserName , false);
        Utility.SetTextWithFont(m_ulRank, data.nRank.ToString(), true);
        // The rank title gets its text but is hidden right after, so only the level, name and rank
        // number stay visible.
        Utility.SetTextWithFont(m_ulRankTitle, KW.Get("STR_MESSAGE_22"), true);
		// 랭킹 없어진다

        m_ulRankTitle.gameObject.SetActive(false);


        // model UI
        CUnitInfo unitInfo = new CUnitInfo();
        // A new CUnitInfo is built on each call. If UnitTbl has no entry for nUnitIdx, the icon is
        // drawn from the bare initialized info, with no table data or level.
        unitInfo.Init();

        CUnitData unitData = UnitTbl.GetData((ushort)data.nUnitIdx);
        if( unitData != null )
        {
            unitInfo.tbl = unitData;
            unitInfo.data.byLevel = (byte)data.nUnitLv;
        }

        m_cpUnitIcon.UpdateUI(unitInfo, true, true, true);


		// 위치 재조정
		UpdateUI_LabelPos();
	}

    public void UpdateUI(BATTLE_ARENA_SEASON_RANK_LIST_DATA data)
    {
        // string UI
        if (data.nSeason <= 0)
        {
            // A season number of 0 or less hides the row. Otherwise the rank column shows the
            // season label followed by the number.
            m_goObj.SetActive(false);
            return;
        }

        Utility.SetTextWithFont(m_ulLv, "Lv." + data.nLv.ToString(), true);
        Utility.SetTextWithFont(m_ulName, data.szUserName, false);
        Utility.SetTextWithFont(m_ulRank, KW.Get("STR_SEASON") + data.nSeason.ToString(), true);
        m_ulRankTitle.gameObject.SetActive(false);
       


        // model UI
        CUnitInfo unitInfo = new CUnitInfo();
        unitInfo.Init();

        CUnitData unitData = UnitTbl.GetData((ushort)data.nUnitIdx);
        if (unitData != null)
        {
            unitInfo.tbl = unitData;
            unitInfo.data.byLevel = (byte)data.nUnitLv;
        }

        m_cpUnitIcon.UpdateUI(unitInfo, true, true, true);


        // 위치 재조정
        UpdateUI_LabelPos();
    }

	private void UpdateUI_LabelPos()
	{
		CpLabel.SetLabelPos_Auto(CpLabel.eSortType.LEFT, m_ulLv, m_ulName, 16.0f);
	}
}
