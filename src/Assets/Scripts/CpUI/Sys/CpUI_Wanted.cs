using UnityEngine;

// 현상 수배 화면: 수배 대상(User.Wanted)의 스테이지, 입장 횟수와 초기화
public class CpUI_Wanted : MonoBehaviour
{
	public static CpUI_Wanted m_This;

	public UILabel[]	m_aSlot = new UILabel[Def.WANTED_MAX];	// 수배 대상 (WT_EnterWanted)
	public UILabel		m_ulCount;

	public static void Show(bool bShow, int nState = 0)
	{
		if (!bShow)
		{
			if (m_This != null)
				Destroy(m_This.gameObject);
			m_This = null;
			return;
		}

		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "Wanted");
			m_This = go.GetComponent<CpUI_Wanted>();
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		m_This.UpdateUI();
	}

	public void UpdateUI()
	{
		for (int i = 0; i < m_aSlot.Length; ++i)
		{
			bool bShow = i < User.Wanted.Count;
			m_aSlot[i].gameObject.SetActive(bShow);
			if (bShow)
			{
				CStageData tbl = StageTbl.GetData(User.Wanted[i].wStageIdx);
				Utility.SetTextWithFont(m_aSlot[i], tbl == null ? User.Wanted[i].wStageIdx.ToString() : tbl.Code);
			}
		}
		Utility.SetTextWithFont(m_ulCount, User.data.byWantedCnt.ToString());
	}
}
