using System.Collections.Generic;
using UnityEngine;

// 보유 현황 통계 (F2 / 통계 버튼).
public class Statistics
{
	public static List<string>	m_lLine = new List<string>();
	static GameObject			m_goUI;

	public static void Init()
	{
		m_lLine.Clear();
		m_goUI = null;
	}

	public static bool IsShow()
	{
		return m_goUI != null;
	}

	// 0: 보유 현황 1: 파티
	public static void MakeStatistics(int nType)
	{
		m_lLine.Clear();
		if (nType == 1)
		{
			for (int i = 0; i < User.aParty.Length; ++i)
			{
				CUnitInfo leader = User.GetCurPartyLeader(User.aParty[i].m_eParty);
				m_lLine.Add(User.aParty[i].m_eParty.ToString() + " : " + (leader != null && leader.tbl != null ? leader.tbl.Code : "-"));
			}
			return;
		}
		m_lLine.Add("Lv " + User.data.byLevel);
		m_lLine.Add("Gold " + User.data.nMoney);
		m_lLine.Add("Gem " + User.data.nGem);
		m_lLine.Add("Unit " + User.GetUnitCnt());
		m_lLine.Add("Pet " + User.GetPetCnt());
		m_lLine.Add("Item " + (User.Item != null ? User.Item.Count : 0));
	}

	public static void Show(bool bShow, int nType = 0)
	{
		if (!bShow)
		{
			if (m_goUI != null)
				GameObject.Destroy(m_goUI);
			m_goUI = null;
			return;
		}

		MakeStatistics(nType);
		if (m_goUI == null)
		{
			Object obj = Resources.Load("Prefabs/UI/Statistics");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/Statistics");
				return;
			}
			m_goUI = (GameObject)GameObject.Instantiate(obj);
			m_goUI.transform.parent = UIMgr.UIClipping.transform;
			m_goUI.transform.localPosition = Vector3.zero;
			m_goUI.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(m_goUI);
		}
		UILabel ulText = m_goUI.transform.Find("Text").GetComponent<UILabel>();
		Utility.SetTextWithFont(ulText, string.Join("\n", m_lLine.ToArray()));
	}
}
