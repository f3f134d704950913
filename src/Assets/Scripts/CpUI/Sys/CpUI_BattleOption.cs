using UnityEngine;

// 전투 중 옵션 창
public class CpUI_BattleOption : MonoBehaviour
{
	public static CpUI_BattleOption m_This;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_BattleOption Show(bool bShow)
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
			m_This = UIMgr.OpenScreen<CpUI_BattleOption>("Prefabs/UI/BattleOption");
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
