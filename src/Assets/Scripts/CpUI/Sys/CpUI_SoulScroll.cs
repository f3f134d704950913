using UnityEngine;

// 영혼서 화면
public class CpUI_SoulScroll : MonoBehaviour
{
	public static CpUI_SoulScroll m_This;
	public UILabel m_ulUnlock;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_SoulScroll Show(bool bShow, int nState)
	{
		if (!bShow)
		{
			if (m_This != null)
				Destroy(m_This.gameObject);
			m_This = null;
			return null;
		}

		if (m_This == null)
		{
			Object obj = Resources.Load("Prefabs/UI/SoulScroll");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/SoulScroll");
				return null;
			}
			GameObject goInstance = (GameObject)GameObject.Instantiate(obj);
			m_This = goInstance.GetComponent<CpUI_SoulScroll>();
			goInstance.transform.parent = UIMgr.UIClipping.transform;
			goInstance.transform.localPosition = Vector3.zero;
			goInstance.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(goInstance);
		}

		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		int nUnlock = 0;
		for (int i = 0; i < TooltipSoulScroll.m_aUnlockLevel.Length; ++i)
			if (User.data.byLevel >= TooltipSoulScroll.m_aUnlockLevel[i])
				++nUnlock;
		Utility.SetTextWithFont(m_ulUnlock, nUnlock + "/" + TooltipSoulScroll.m_aUnlockLevel.Length);
	}
}
