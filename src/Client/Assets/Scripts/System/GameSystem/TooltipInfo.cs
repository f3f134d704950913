using UnityEngine;

// 정보 툴팁 (버튼 옆에 설명 문구).
public class TooltipInfo
{
	static GameObject m_goUI;

	public static void Show(bool bShow, int nValue, GameObject goTarget)
	{
		if (!bShow)
		{
			if (m_goUI != null)
				GameObject.Destroy(m_goUI);
			m_goUI = null;
			return;
		}
		if (m_goUI == null)
		{
			Object obj = Resources.Load("Prefabs/UI/TooltipInfo");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/TooltipInfo");
				return;
			}
			m_goUI = (GameObject)GameObject.Instantiate(obj);
			m_goUI.transform.parent = UIMgr.UIClipping.transform;
			m_goUI.transform.localScale = Vector3.one;
		}
		if (goTarget != null)
			m_goUI.transform.position = goTarget.transform.position;
		Utility.SetTextWithFont(m_goUI.transform.Find("Text").GetComponent<UILabel>(), KW.Get("STR_TOOLTIP_" + nValue));
	}
}
