using UnityEngine;

// 로비 팝업 메뉴
public class CpUI_LobbyPopupMenu : MonoBehaviour
{
	public static CpUI_LobbyPopupMenu m_This;
	public GameObject m_goMenu;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_LobbyPopupMenu Show(bool bShow)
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
			m_This = UIMgr.OpenScreen<CpUI_LobbyPopupMenu>("Prefabs/UI/LobbyPopupMenu");
			if (m_This == null)
				return null;
		}

		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{

	}

	public static void OpenPopupMenu()
	{
		Show(true);
		m_This.m_goMenu.SetActive(true);
	}

	public static void ClosePopupMenu()
	{
		if (m_This != null)
			m_This.m_goMenu.SetActive(false);
	}
}
