using System.Collections.Generic;
using UnityEngine;

// 미션 창: 기사단/길드 탭, 페이지당 Mission.PAGE_SLOT 줄(CpUI_Quest_Item)
public class CpUI_Mission : MonoBehaviour
{
	public enum eTabType { Knight = 0, Guild }

	public GameObject			m_goList;
	public CpUI_Quest_Item[]	m_aItem = new CpUI_Quest_Item[Mission.PAGE_SLOT];
	public UILabel				m_ulTitle;
	public UILabel				m_ulPage;

	public static eTabType		m_tabState = eTabType.Knight;
	public static CpUI_Mission	m_This = null;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Mission Show(bool bShow)
	{
		if (bShow == false)
		{
			if (m_This != null)
			{
				GameObject.Destroy(m_This.gameObject);
				m_This = null;
			}
			return null;
		}

		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "Mission", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_Mission>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Mission is Nothing. Prefabs/UI/Mission");
				return null;
			}

			GameObject goItem = (GameObject)ResourceMgr.Load("UI", "Mission_Item", eLoadType.AssetBundle);
			for (int i = 0; i < m_This.m_aItem.Length; ++i)
			{
				GameObject goRow = (GameObject)Instantiate(goItem);
				goRow.transform.parent = m_This.m_goList.transform;
				goRow.transform.localPosition = new Vector3(0f, -110f * i, 0f);
				goRow.name = i.ToString();
				m_This.m_aItem[i] = goRow.GetComponent<CpUI_Quest_Item>();
				goRow.transform.Find("BtnReward").GetComponent<CpCmd>().Value[0] = i;
				goRow.transform.Find("BtnNavi").GetComponent<CpCmd>().Value[0] = i;
			}

			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -100f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulTitle, KW.Get(m_tabState == eTabType.Knight ? "STR_Mission026" : "STR_Mission027"), true, true);
		List<CQuest> list = Mission.GetList();
		int nMaxPage = Mathf.Max(0, (list.Count - 1) / Mission.PAGE_SLOT);
		Utility.SetTextWithFont(m_ulPage, (Mission.m_nPage + 1) + "/" + (nMaxPage + 1), true, true);
		for (int i = 0; i < m_aItem.Length; ++i)
		{
			int nIdx = Mission.m_nPage * Mission.PAGE_SLOT + i;
			m_aItem[i].UpdateUI(nIdx < list.Count ? list[nIdx] : null);
		}
	}
}
