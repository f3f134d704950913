using UnityEngine;

// 퀘스트 보상 안내 팝업 (스토리 퀘스트 시작 시)
public class CpUI_QuestReward : MonoBehaviour
{
	public UILabel		m_ulInfo;
	public UILabel		m_ulTarget;

	public static CpUI_QuestReward m_This = null;

	public static CpUI_QuestReward Show(bool bShow, CQuestData tbl)
	{
		if (bShow == false || tbl == null)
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
			GameObject go = ResourceMgr.Instantiate("UI", "QuestReward", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_QuestReward>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_QuestReward is Nothing. Prefabs/UI/QuestReward");
				return null;
			}
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -300f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		Utility.SetTextWithFont(m_This.m_ulInfo, tbl.aTip[(int)Main.m_eLanguage], true, true);
		Utility.SetTextWithFont(m_This.m_ulTarget, tbl.nTargetValue.ToString(), true, true);
		return m_This;
	}
}
