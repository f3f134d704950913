using UnityEngine;

// 선택 옵션 창 (선택한 값으로 콜백 호출)
public class CpUI_Select_Option : MonoBehaviour
{
	public static CpUI_Select_Option m_This;
	public static System.Action<int>	m_CallFunc;
	public static eSelectOptionUIType	m_eType;
	public static int					m_nSelect;

	public GameObject m_goList;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static void Show(bool bShow, System.Action<int> callFunc, eSelectOptionUIType type = eSelectOptionUIType.Guild)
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
			m_This = UIMgr.OpenScreen<CpUI_Select_Option>("Prefabs/UI/Select_Option");
			if (m_This == null)
				return;
		}
		m_CallFunc = callFunc;
		m_eType = type;
		m_nSelect = 0;
		m_This.UpdateUI();
	}

	public void UpdateUI()
	{
		m_goList.SetActive(true);
	}

	public static void ActiveOff()
	{
		if (m_This != null)
			m_This.m_goList.SetActive(false);
	}

	public static void MsgBtnCallFunc()
	{
		if (m_CallFunc != null)
			m_CallFunc(m_nSelect);
		Show(false, null);
	}
}
