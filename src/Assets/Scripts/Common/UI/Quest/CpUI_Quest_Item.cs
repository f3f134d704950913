using UnityEngine;

// 퀘스트 한 줄: 설명, 진행도, 보상/바로가기 버튼, 완료 표시
public class CpUI_Quest_Item : MonoBehaviour
{
	public UILabel		m_ulTitle;
	public UILabel		m_ulCount;
	public GameObject	m_goBtnReward;
	public GameObject	m_goBtnNavi;
	public GameObject	m_goClear;

	public void UpdateUI(CQuest quest)
	{
		if (quest == null || quest.m_Tbl == null)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		bool bClear = quest.m_Data.byState == (byte)eQuestState.Clear;
		bool bReward = Quest.CanGetReward(quest);
		Utility.SetTextWithFont(m_ulTitle, quest.m_Tbl.aTip[(int)Main.m_eLanguage], true, true);
		Utility.SetTextWithFont(m_ulCount, Mathf.Min(quest.m_Data.nGoalCnt, quest.m_Tbl.nTargetValue) + "/" + quest.m_Tbl.nTargetValue, true, true);
		m_goBtnReward.SetActive(bReward);
		m_goBtnNavi.SetActive(bReward == false && bClear == false);
		m_goClear.SetActive(bClear);
	}
}
