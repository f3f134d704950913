using UnityEngine;

// 영혼서 툴팁.
public class TooltipSoulScroll
{
	public enum eState
	{
		Default,
		Equip,
	}

	public static eState	m_eState = eState.Default;
	static GameObject		m_goUI;

	public static void Show(bool bShow, eState state)
	{
		m_eState = state;
		if (!bShow)
		{
			if (m_goUI != null)
				GameObject.Destroy(m_goUI);
			m_goUI = null;
			return;
		}
		if (m_goUI == null)
		{
			Object obj = Resources.Load("Prefabs/UI/TooltipSoulScroll");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/TooltipSoulScroll");
				return;
			}
			m_goUI = (GameObject)GameObject.Instantiate(obj);
			m_goUI.transform.parent = UIMgr.UIClipping.transform;
			m_goUI.transform.localPosition = Vector3.zero;
			m_goUI.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(m_goUI);
		}
		SoulScrollUnlockRefresh();
	}

	// 영혼서 슬롯은 유저 레벨 3, 5, 7, 10, 20 에 열린다
	public static readonly int[] m_aUnlockLevel = { 3, 5, 7, 10, 20 };

	// 열린 영혼서 슬롯 수 갱신
	public static void SoulScrollUnlockRefresh()
	{
		if (m_goUI == null)
			return;
		int nUnlock = 0;
		for (int i = 0; i < m_aUnlockLevel.Length; ++i)
			if (User.data.byLevel >= m_aUnlockLevel[i])
				++nUnlock;
		Utility.SetTextWithFont(m_goUI.transform.Find("Unlock").GetComponent<UILabel>(), nUnlock + "/" + m_aUnlockLevel.Length);
	}
}
