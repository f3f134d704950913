using UnityEngine;

// 아이템 옵션 재설정 화면
public class CpUI_Reset_Item_Option : MonoBehaviour
{
	public static CpUI_Reset_Item_Option m_This;
	public UILabel m_ulCost;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Reset_Item_Option show(bool bShow)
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
			Object obj = Resources.Load("Prefabs/UI/Reset_Item_Option");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/Reset_Item_Option");
				return null;
			}
			GameObject goInstance = (GameObject)GameObject.Instantiate(obj);
			m_This = goInstance.GetComponent<CpUI_Reset_Item_Option>();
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
		Utility.SetTextWithFont(m_ulCost, CpResetItemOption.m_eResetCostkind.ToString());
	}
}
