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
			Object obj = Resources.Load("Prefabs/UI/Reward_Quest");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/Reward_Quest");
				return null;
			}
			GameObject goInstance = (GameObject)GameObject.Instantiate(obj);
			m_This = goInstance.GetComponent<CpUI_Reward_Quest>();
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
		Utility.SetTextWithFont(m_ulReward, RewardSys.GetRewardText());
	}

	// 연출중 (화면이 떠 있는 동안)
	public static bool IsPlay()
	{
		return m_This != null && m_This.gameObject.activeSelf;
	}
}
