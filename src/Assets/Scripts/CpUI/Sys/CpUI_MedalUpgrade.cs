using UnityEngine;

// 메달 강화 화면
public class CpUI_MedalUpgrade : MonoBehaviour
{
	public static CpUI_MedalUpgrade m_This;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_MedalUpgrade Show(bool bShow)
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
			m_This = UIMgr.OpenScreen<CpUI_MedalUpgrade>("Prefabs/UI/MedalUpgrade");
			if (m_This == null)
				return null;
		}

		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{

	}
}
