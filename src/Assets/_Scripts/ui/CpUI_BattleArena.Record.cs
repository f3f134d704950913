/*
 * Shows the battle arena match record popup as one shared instance and feeds
 * BattleArena.m_aRecordData into a pooled list of record rows. Show(true) builds the prefab once,
 * then refreshes the title and the list. The list calls UpdateUI_RecordSlot for each visible row,
 * passing its data index.
 */
using UnityEngine;
//using KWrapper;
using NETWORK.Protocol;
using System;

public class CpUI_BattleArena_Record : MonoBehaviour
{
	public CpUIList m_ulRankList;
    public UILabel m_ulTitle;
	public CpUI_BattleArena_RecordInfo[] m_cpRecordInfo = new CpUI_BattleArena_RecordInfo[9];


    public static  CpUI_BattleArena_Record m_This = null;
    public static CpUI_BattleArena_Record Show(bool bShow)
    {
        if (false == bShow)
        {
			// The alarm refresh runs on every close request, even when no popup is open, and
			// before the instance is destroyed.
			CpUI_BattleArena.UpdateUI_Alram();
			
            if (null == m_This)
                return null;

            Destroy(m_This.gameObject);
            m_This = null;

            return null;
        }


		if (m_This == null)
		{
			GameObject obj = ResourceMgr.Instantiate("UI","BattleArena_Record", eLoadType.AssetBundle);

			m_This = obj.GetComponent<CpUI_BattleArena_Record>();
			if (null == m_This)
			{
				CpDebug.Log(string.Format("CpUI_Chatting 없음 Prefabs/UI/BattleArena_Record"));
				return null;
			}

			obj.transform.parent = UIMgr.UIClipping.transform;
			obj.transform.localPosition = new Vector3 (0,0,-100);
			obj.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(obj);
		}

        m_This.UpdateUI_KW();
	    m_This.UpdateUI();

        return m_This;
    }

    public void UpdateUI_KW()
    {
        Utility.SetTextWithFont(m_ulTitle,  KW.Get("STR_BATTLEINFO_LIST"), true);
    }

    public void UpdateUI()
    {
		m_ulRankList.onUpdateList = UpdateUI_RecordSlot;
		m_ulRankList.m_nItemCnt = BattleArena.m_aRecordData.Count;
		
		m_ulRankList.Reposition();
		m_ulRankList.UpdateListAll();
    }
	
	public void UpdateUI_RecordSlot(int nListIdx, int nDataIdx)
	{
		if (nListIdx < 0 || nListIdx >= m_cpRecordInfo.Length)
		{
			CpDebug.Log(nDataIdx);
			return;
		}

		
        // A row whose data index falls outside the record list hides its slot; a row index past
        // the slot pool is only logged.
        if (nDataIdx < 0 || nDataIdx >= BattleArena.m_aRecordData.Count)
        {
            m_cpRecordInfo[nListIdx].gameObject.SetActive(false);
            return;
        }

        m_cpRecordInfo[nListIdx].UpdateUI(BattleArena.m_aRecordData[nDataIdx]);
	}

	/// <summary>
	/// Returns -1 while the popup is closed; otherwise it returns the data index the list maps to
	/// the given row.
	/// </summary>
	public static int GetDataIdx(int nListIdx)
	{
        if (null == m_This)
            return -1;

        
        return m_This.m_ulRankList.GetDataIdx( nListIdx );
	}
}
