using System.Collections.Generic;
using UnityEngine;

// 미션: 기사단/길드 탭의 미션(퀘스트) 목록, 페이지, 바로가기, 보상
public class Mission
{
	public enum eArrowDirec { Left = 0, Right }

	public const int	PAGE_SLOT = 4;
	public static int	m_nPage = 0;

	public static List<CQuest> GetList()
	{
		return User.QuestInfo[(int)(CpUI_Mission.m_tabState == CpUI_Mission.eTabType.Guild ? eQuestType.Guild : eQuestType.Default)];
	}

	public static void Show(bool bShow, int nTab, bool bDestroyImmediately)
	{
		if (bShow)
		{
			CpUI_Mission.m_tabState = (CpUI_Mission.eTabType)nTab;
			m_nPage = 0;
		}
		CpUI_Mission.Show(bShow);
	}

	public static void Click_Btn_Tab(int nTab)
	{
		CpUI_Mission.m_tabState = (CpUI_Mission.eTabType)nTab;
		m_nPage = 0;
		if (CpUI_Mission.IsShow())
			CpUI_Mission.m_This.UpdateUI();
	}

	public static void Click_Btn_Arrow(eArrowDirec eDirec)
	{
		int nMaxPage = Mathf.Max(0, (GetList().Count - 1) / PAGE_SLOT);
		m_nPage = Mathf.Clamp(m_nPage + (eDirec == eArrowDirec.Left ? -1 : 1), 0, nMaxPage);
		if (CpUI_Mission.IsShow())
			CpUI_Mission.m_This.UpdateUI();
	}

	// 슬롯의 GO 버튼: 미션 장소로
	public static void Click_Btn_List(int nSlot)
	{
		int nIdx = m_nPage * PAGE_SLOT + nSlot;
		if (nIdx < 0 || nIdx >= GetList().Count)
			return;
		Show(false, 0, false);
		UIMgr.Show(eUI.World, 0);
	}

	public static void SendQuestRewardReq(int nSlot)
	{
		int nIdx = m_nPage * PAGE_SLOT + nSlot;
		List<CQuest> list = GetList();
		if (nIdx < 0 || nIdx >= list.Count || Quest.CanGetReward(list[nIdx]) == false)
			return;
		Quest.SendQuestRewardReq(list[nIdx]);
	}
}
