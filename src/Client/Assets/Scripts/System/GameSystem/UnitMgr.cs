using System.Collections.Generic;
using UnityEngine;

// 전투 유닛(액터) 생성 / 관리.
public class UnitMgr
{
	public static List<CUnit>		m_lUnit = new List<CUnit>();
	public static List<HeadInfo>	m_lHeadInfo = new List<HeadInfo>();

	public static CUnit CreateUnit(CUnitInfo info, eUnitType type)
	{
		if (info == null || info.tbl == null)
			return null;

		GameObject goUnit = new GameObject(info.tbl.Code);
		CUnit unit = goUnit.AddComponent<CUnit>();
		unit.UnitType = type;
		unit.Tbl = info.tbl;
		m_lUnit.Add(unit);
		return unit;
	}

	public static HeadInfo AddHeadInfo(CUnit unit)
	{
		HeadInfo headInfo = HeadInfo.InitHeadInfo(unit);
		if (headInfo == null)
			return null;
		while (m_lHeadInfo.Count < m_lUnit.Count)
			m_lHeadInfo.Add(null);
		m_lHeadInfo[m_lUnit.IndexOf(unit)] = headInfo;
		return headInfo;
	}

	public static HeadInfo GetHeadInfo(CUnit unit)
	{
		int nIdx = m_lUnit.IndexOf(unit);
		if (nIdx < 0 || nIdx >= m_lHeadInfo.Count)
			return null;
		return m_lHeadInfo[nIdx];
	}

	// 파괴된 유닛 정리
	public static void Update()
	{
		for (int i = m_lUnit.Count - 1; i >= 0; --i)
		{
			if (m_lUnit[i] != null)
				continue;
			if (i < m_lHeadInfo.Count)
			{
				HeadInfo.Delete(m_lHeadInfo[i]);
				m_lHeadInfo.RemoveAt(i);
			}
			m_lUnit.RemoveAt(i);
		}
	}

	public static void ClearAll()
	{
		for (int i = 0; i < m_lHeadInfo.Count; ++i)
			HeadInfo.Delete(m_lHeadInfo[i]);
		m_lHeadInfo.Clear();

		for (int i = 0; i < m_lUnit.Count; ++i)
			if (m_lUnit[i] != null)
				GameObject.Destroy(m_lUnit[i].gameObject);
		m_lUnit.Clear();
	}
}
