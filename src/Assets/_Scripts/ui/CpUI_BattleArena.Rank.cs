/*
 * Shows the battle arena ranking popup as one shared instance and switches it between the regular
 * ranking window and the season ranking window. Show creates the prefab once under the UI clipping
 * root and keeps it in m_This. It then sets the state and runs the window toggle, the localized
 * titles and the list refresh, in that order. The list refresh gives each CpUIList a row callback
 * and the current count from BattleArena. The list calls back with a slot index and a data index,
 * and the slot callbacks fill the fixed pool of RankInfo slots or hide the slots past the data.
 */
using UnityEngine;
//using KWrapper;
using NETWORK.Protocol;

public class CpUI_BattleArena_Rank : MonoBehaviour
{
	/// <summary>
	/// Only Rank and SeasonRank change the display; Info and CNT match no case in either switch, so
	/// the windows and lists stay as they were.
	/// </summary>
	public enum eUIState
	{
		Rank = 0,
		Info,
		SeasonRank,

		CNT,
	}	
	public eUIState m_eUIState;
	public GameObject m_goRank_Win;
	public UILabel m_ulTitle;
	public CpUIList m_ulRankList;
	public CpUI_BattleArena_RankInfo[] m_cpRankInfo = new CpUI_BattleArena_RankInfo[9];
	
	public GameObject m_goSeasonRank_Win;
	public CpUIList m_ulSeasonRankList;
	public CpUI_BattleArena_RankInfo[] m_cpSeasonRankInfo = new CpUI_BattleArena_RankInfo[10];
	public UILabel m_ulSeasonTitle;


	public static  CpUI_BattleArena_Rank m_This = null;
    /// <summary>
    /// Passing false destroys the open instance and clears m_This, so the next Show(true)
    /// instantiates the prefab again. Calling it with false while nothing is open just returns
    /// null.
    /// </summary>
    public static CpUI_BattleArena_Rank Show(bool bShow, eUIState uiState = eUIState.Rank)
    {
        if (false == bShow)
        {
            if (null == m_This)
                return null;

            Destroy(m_This.gameObject);
            m_This = null;

            return null;
        }


		if (m_This == null)
		{
			GameObject obj = ResourceMgr.Instantiate("UI","BattleArena_Ranking", eLoadType.AssetBundle);
			m_This = obj.GetComponent<CpUI_BattleArena_Rank>();
			if (null == m_This)
			{
				CpDebug.Log(string.Format("CpUI_Chatting 없음 Prefabs/UI/BattleArena_Ranking"));
				return null;
			}

			obj.transform.parent = UIMgr.UIClipping.transform;
			obj.transform.localPosition = new Vector3 (0,0,-100);
			obj.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(obj);
		}

        // The state is set before the refresh calls because each of them switches on m_eUIState.
        m_This.m_eUIState = uiState;
		m_This.UpdateUI_Win();
        m_This.UpdateUI_KW();
        m_This.UpdateUI();

        return m_This;
    }

    public void UpdateUI_Win()
    {
        switch(m_eUIState)
        {
        case eUIState.Rank:
            {
                m_goRank_Win.SetActive(true);
                m_goSeasonRank_Win.SetActive(false);
            }			
            break;

        case eUIState.SeasonRank:
            {
                m_goRank_Win.SetActive(false);
                m_goSeasonRank_Win.SetActive(true);
            }			
            break;
        }
    }

    public void UpdateUI_KW()
    {
        Utility.SetTextWithFont(m_ulTitle, KW.Get("STR_BA_RANK"), true);
		Utility.SetTextWithFont(m_ulSeasonTitle, KW.Get("STR_BA_SEASONRANK00"), true);
    }

    public void UpdateUI()
    {
        switch (m_eUIState)
        {
        case eUIState.Rank:
            {
                m_ulRankList.onUpdateList = UpdateUI_RankSlot;
				m_ulRankList.m_nItemCnt = BattleArena.m_aRankData.Count;
				
				m_ulRankList.Reposition();
                m_ulRankList.UpdateListAll();
            }
            break;
        case eUIState.SeasonRank:
            {
                m_ulSeasonRankList.onUpdateList = UpdateUI_SeasonRankSlot;
                m_ulSeasonRankList.m_nItemCnt = BattleArena.m_aSeasonRankData.Count;
				
                m_ulSeasonRankList.Reposition();
                m_ulSeasonRankList.UpdateListAll();
            }
            break;
        }
    }

    /// <summary>
    /// Maps a visible row of the regular ranking list to its index in BattleArena.m_aRankData, and
    /// returns -1 while the popup is not open.
    /// </summary>
    public static int GetDataIdx(int nListIdx)
    {
        if (null == m_This)
            return -1;

        
        return m_This.m_ulRankList.GetDataIdx( nListIdx );
    }

    public static int GetDataIdxSeasonRank(int nListIdx)
    {
        if (null == m_This)
            return -1;


        return m_This.m_ulSeasonRankList.GetDataIdx(nListIdx);
    }


    public void UpdateUI_RankSlot(int nListIdx, int nDataIdx)
	{		
		// A row index past the end of the inspector slot array has no slot to draw into, so it is
		// only logged.
		if (nListIdx < 0 || nListIdx >= m_cpRankInfo.Length)
		{
			CpDebug.Log(nDataIdx);
			return;
		}

        // A row whose data index is past the end of the data hides its slot; for example data
        // index 7 with 5 entries.
        if (nDataIdx < 0 || nDataIdx >= BattleArena.m_aRankData.Count)
        {
            m_cpRankInfo[nListIdx].gameObject.SetActive(false);
            return;
        }

        m_cpRankInfo[nListIdx].UpdateUI(BattleArena.m_aRankData[nDataIdx]);
	}

    public void UpdateUI_SeasonRankSlot(int nListIdx, int nDataIdx)
    {
        if (nListIdx < 0 || nListIdx >= m_cpSeasonRankInfo.Length)
        {
            CpDebug.Log(nDataIdx);
            return;
        }

        if (nDataIdx < 0 || nDataIdx >= BattleArena.m_aSeasonRankData.Count)
        {
            m_cpSeasonRankInfo[nListIdx].gameObject.SetActive(false);
            return;
        }

        m_cpSeasonRankInfo[nListIdx].UpdateUI(BattleArena.m_aSeasonRankData[nDataIdx]);
    }
}
