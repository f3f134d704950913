using UnityEngine;

// 빠른 전투 보상 화면
public class CpUI_Reward_QuickBattle : MonoBehaviour
{
	public static CpUI_Reward_QuickBattle m_This;
	public UILabel m_ulReward;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Reward_QuickBattle Show(bool bShow)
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
			m_This = UIMgr.OpenScreen<CpUI_Reward_QuickBattle>("Prefabs/UI/Reward_QuickBattle");
			if (m_This == null)
				return null;
		}

		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulReward, User.data.nMoney.ToString());
	}

	public static void Init()
	{
		m_This = null;
	}
}
