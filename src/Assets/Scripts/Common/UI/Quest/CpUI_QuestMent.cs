using UnityEngine;

// 퀘스트 대사 창 (스토리 퀘스트 시작/완료)
public class CpUI_QuestMent : MonoBehaviour
{
	public UILabel		m_ulMent;
	public GameObject	m_goBtnReward;		// 완료: 보상 받기
	public GameObject	m_goBtnStart;		// 시작: 퀘스트 정보

	public static bool	m_bTutorial = false;	// 튜토리얼 대사 중
	public static CpUI_QuestMent m_This = null;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static void Close()
	{
		if (m_This == null)
			return;
		GameObject.Destroy(m_This.gameObject);
		m_This = null;
		m_bTutorial = false;
	}

	public static CpUI_QuestMent Show(bool bShow, CQuest quest)
	{
		if (bShow == false || quest == null || quest.m_Tbl == null)
		{
			Close();
			return null;
		}

		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "QuestMent", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_QuestMent>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_QuestMent is Nothing. Prefabs/UI/QuestMent");
				return null;
			}
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -300f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		bool bComplete = Quest.CanGetReward(quest);
		Utility.SetTextWithFont(m_This.m_ulMent, quest.m_Tbl.aTip[(int)Main.m_eLanguage], true, true);
		m_This.m_goBtnReward.SetActive(bComplete);
		m_This.m_goBtnStart.SetActive(bComplete == false);
		return m_This;
	}
}
