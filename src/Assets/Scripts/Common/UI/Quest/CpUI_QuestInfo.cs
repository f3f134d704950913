using UnityEngine;

// 퀘스트 정보 팝업
public class CpUI_QuestInfo : MonoBehaviour
{
	public UILabel		m_ulInfo;
	public UILabel		m_ulCount;

	public static CpUI_QuestInfo m_This = null;

	public static CpUI_QuestInfo Show(bool bShow, CQuest quest)
	{
		if (bShow == false || quest == null || quest.m_Tbl == null)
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
			GameObject go = ResourceMgr.Instantiate("UI", "QuestInfo", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_QuestInfo>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_QuestInfo is Nothing. Prefabs/UI/QuestInfo");
				return null;
			}
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -300f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		Utility.SetTextWithFont(m_This.m_ulInfo, quest.m_Tbl.aTip[(int)Main.m_eLanguage], true, true);
		Utility.SetTextWithFont(m_This.m_ulCount, quest.m_Data.nGoalCnt + "/" + quest.m_Tbl.nTargetValue, true, true);
		return m_This;
	}
}
