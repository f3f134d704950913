using UnityEngine;

// 유닛 추출 결과 (얻은 정수)
public class CpUI_Reward_ExtractUnit : MonoBehaviour
{
	public static CpUI_Reward_ExtractUnit m_This;
	public static System.Collections.Generic.List<NETWORK.Protocol.ITEM_DATA> m_lEssence = new System.Collections.Generic.List<NETWORK.Protocol.ITEM_DATA>();

	public UILabel m_ulEssence;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static void Show(bool bShow)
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
			Object obj = Resources.Load("Prefabs/UI/Reward_ExtractUnit");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/Reward_ExtractUnit");
				return;
			}
			GameObject goInstance = (GameObject)GameObject.Instantiate(obj);
			m_This = goInstance.GetComponent<CpUI_Reward_ExtractUnit>();
			goInstance.transform.parent = UIMgr.UIClipping.transform;
			goInstance.transform.localPosition = Vector3.zero;
			goInstance.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(goInstance);
		}

		m_This.UpdateUI();
	}

	public void UpdateUI()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		for (int i = 0; i < m_lEssence.Count; ++i)
		{
			CItemData tbl = ItemTbl.GetData(m_lEssence[i].wIdx);
			sb.AppendLine((tbl != null ? tbl.aName[(int)Main.m_eLanguage] : m_lEssence[i].wIdx.ToString()) + " x" + m_lEssence[i].nCount);
		}
		Utility.SetTextWithFont(m_ulEssence, sb.ToString());
	}

	public static void Init()
	{
		m_This = null;
		m_lEssence.Clear();
	}
}
