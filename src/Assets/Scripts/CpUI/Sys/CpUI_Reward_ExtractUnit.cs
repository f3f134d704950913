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
			m_This = UIMgr.OpenScreen<CpUI_Reward_ExtractUnit>("Prefabs/UI/Reward_ExtractUnit");
			if (m_This == null)
				return;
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
