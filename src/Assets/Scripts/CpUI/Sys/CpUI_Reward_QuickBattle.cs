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
			Object obj = Resources.Load("Prefabs/UI/Reward_QuickBattle");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/Reward_QuickBattle");
				return null;
			}
			GameObject goInstance = (GameObject)GameObject.Instantiate(obj);
			m_This = goInstance.GetComponent<CpUI_Reward_QuickBattle>();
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
		Utility.SetTextWithFont(m_ulReward, User.data.nMoney.ToString());
	}

	public static void Init()
	{
		m_This = null;
	}
}
