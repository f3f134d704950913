using System.Collections.Generic;
using UnityEngine;

// 퀘스트 창: 탭(eQuestType)의 퀘스트 줄(CpUI_Quest_Item), 이벤트/레벨업 패키지 상태
public class CpUI_Quest : MonoBehaviour
{
	public enum eUIState { Default = 0, Daily, Event_0, Event_1, Event_2, LvUpPack_0, LvUpPack_1, SpecialEvent, CNT }

	public GameObject			m_goList;
	public CpUI_Quest_Item[]	m_aItem = new CpUI_Quest_Item[8];
	public UILabel				m_ulTitle;
	public GameObject			m_goLvUpPack;		// 레벨업 패키지 구매
	public UILabel				m_ulLvUpPack;

	public static eUIState		m_UIState = eUIState.Default;
	public static CpUI_Quest	m_This = null;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Quest Show(bool bShow, int nState = 0)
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
			GameObject go = ResourceMgr.Instantiate("UI", "Quest", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_Quest>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Quest is Nothing. Prefabs/UI/Quest");
				return null;
			}

			GameObject goItem = (GameObject)ResourceMgr.Load("UI", "Quest_Item", eLoadType.AssetBundle);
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
		m_UIState = (eUIState)nState;
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulTitle, KW.Get("STR_QUEST_TITLE"), true, true);

		bool bLvUpPack = m_UIState == eUIState.LvUpPack_0 || m_UIState == eUIState.LvUpPack_1;
		m_goLvUpPack.SetActive(bLvUpPack);
		if (bLvUpPack)
		{
			bool bBought = (m_UIState == eUIState.LvUpPack_0 ? User.data.byLvUpPack_0 : User.data.byLvUpPack_1) != 0;
			Utility.SetTextWithFont(m_ulLvUpPack, KW.Get(bBought ? "STR_LVUPPACK_BOUGHT" : "STR_LVUPPACK_BUY"), true, true);
		}

		List<CQuest> list = Quest.GetTabList();
		for (int i = 0; i < m_aItem.Length; ++i)
			m_aItem[i].UpdateUI(i < list.Count ? list[i] : null);
	}
}
