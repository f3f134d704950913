using UnityEngine;
using System.Collections.Generic;

// 재사용 목록: 자식 오브젝트들이 줄(칸)이고, 데이터 m_nItemCnt 개 가운데 m_nStartLineIdx 번부터를 보인다.
// 줄마다 onUpdateList(줄 번호, 데이터 번호)로 내용을 채운다. 데이터가 없는 줄은 숨긴다.
public class CpUIList : MonoBehaviour
{
	public delegate void OnUpdateList(int nListIdx, int nDataIdx);

	public OnUpdateList onUpdateList;

	public int		m_nItemCnt = 0;			// 데이터 수
	public int		m_nStartLineIdx = 0;	// 첫 줄의 데이터 번호
	public int		m_nColumn = 1;			// 한 줄의 칸 수
	public float	m_fItemWidth = 100.0f;
	public float	m_fItemHeight = 100.0f;

	List<GameObject> m_lstRow = new List<GameObject>();

	// 자식들을 이름(줄 번호) 순서로 줄로 삼는다.
	public void Init()
	{
		m_lstRow.Clear();
		foreach (Transform child in transform)
			m_lstRow.Add(child.gameObject);

		m_lstRow.Sort((a, b) =>
		{
			int na, nb;
			if (int.TryParse(a.name, out na) && int.TryParse(b.name, out nb))
				return na.CompareTo(nb);
			return 0;
		});
	}

	public int GetDataIdx(int nListIdx)
	{
		return m_nStartLineIdx + nListIdx;
	}

	// 줄들을 격자로 놓는다.
	public void Reposition()
	{
		if (m_lstRow.Count == 0)
			Init();

		int nColumn = Mathf.Max(1, m_nColumn);
		for (int i = 0; i < m_lstRow.Count; ++i)
		{
			Vector3 vPos = m_lstRow[i].transform.localPosition;
			m_lstRow[i].transform.localPosition = new Vector3((i % nColumn) * m_fItemWidth, -(i / nColumn) * m_fItemHeight, vPos.z);
		}
	}

	public void UpdateListAll()
	{
		if (m_lstRow.Count == 0)
			Init();

		for (int i = 0; i < m_lstRow.Count; ++i)
		{
			int nDataIdx = GetDataIdx(i);
			bool bShow = nDataIdx >= 0 && nDataIdx < m_nItemCnt;
			m_lstRow[i].SetActive(bShow);
			if (bShow && onUpdateList != null)
				onUpdateList(i, nDataIdx);
		}
	}
}
