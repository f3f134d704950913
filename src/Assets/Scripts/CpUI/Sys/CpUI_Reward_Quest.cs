using UnityEngine;

// 퀘스트 보상 연출 화면
public class CpUI_Reward_Quest : MonoBehaviour
{
	public static CpUI_Reward_Quest m_This;
	public UILabel m_ulReward;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Reward_Quest Show(bool bShow)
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
			m_This = UIMgr.OpenScreen<CpUI_Reward_Quest>("Prefabs/UI/Reward_Quest");
			if (m_This == null)
				return null;
		}

		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulReward, RewardSys.GetRewardText());
	}

	// 연출중 (화면이 떠 있는 동안)
	public static bool IsPlay()
	{
		return m_This != null && m_This.gameObject.activeSelf;
	}
}
