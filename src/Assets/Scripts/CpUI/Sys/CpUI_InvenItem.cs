using UnityEngine;

// 아이템 인벤토리 화면
public class CpUI_InvenItem : MonoBehaviour
{
	public static CpUI_InvenItem m_This;
	public UILabel m_ulCount;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_InvenItem Show(bool bShow)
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
			Object obj = Resources.Load("Prefabs/UI/InvenItem");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/InvenItem");
				return null;
			}
			GameObject goInstance = (GameObject)GameObject.Instantiate(obj);
			m_This = goInstance.GetComponent<CpUI_InvenItem>();
			goInstance.transform.parent = UIMgr.UIClipping.transform;
			goInstance.transform.localPosition = Vector3.zero;
			goInstance.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(goInstance);
		}
		InvenItem.m_CpUI_InvenItem = m_This;
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		int nCnt = 0;
		for (int i = 0; i < User.Item.Count; ++i)
			if (User.Item[i].IsValid()) ++nCnt;
		Utility.SetTextWithFont(m_ulCount, nCnt + "/" + User.data.byItemSlotCnt);
	}
}
