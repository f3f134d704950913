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
			Object obj = Resources.Load("Prefabs/UI/BattleOption");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/BattleOption");
				return null;
			}
			GameObject goInstance = (GameObject)GameObject.Instantiate(obj);
			m_This = goInstance.GetComponent<CpUI_BattleOption>();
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

	}
}
