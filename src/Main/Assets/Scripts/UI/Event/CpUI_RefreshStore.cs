using UnityEngine;

// 새로고침 상점 창: 탭, 상품 슬롯(이름/가격/매진), 다음 갱신 시간
public class CpUI_RefreshStore : MonoBehaviour
{
	public GameObject				m_goList;
	public GameObject[]				m_aSlot = new GameObject[6];
	public UILabel[]				m_aName = new UILabel[6];
	public UILabel[]				m_aCost = new UILabel[6];
	public GameObject[]				m_aSoldOut = new GameObject[6];
	public UILabel					m_ulTitle;
	public UILabel					m_ulRefreshTime;

	public static eRefreshStore		m_eType = eRefreshStore.Normal;
	public static CpUI_RefreshStore	m_This = null;

	public static CpUI_RefreshStore Show(bool bShow, int nTab = 0)
	{
		if (bShow == false)
		{
			if (m_This != null)
			{
				GameObject.Destroy(m_This.gameObject);
				m_This = null;
			}
			RefreshStore.m_CpUI_Store = null;
			return null;
		}

		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "RefreshStore", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_RefreshStore>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_RefreshStore is Nothing. Prefabs/UI/RefreshStore");
				return null;
			}

			GameObject goSlot = (GameObject)ResourceMgr.Load("UI", "RefreshStore_Slot", eLoadType.AssetBundle);
			for (int i = 0; i < m_This.m_aSlot.Length; ++i)
			{
				GameObject goRow = (GameObject)Instantiate(goSlot);
				goRow.transform.parent = m_This.m_goList.transform;
				goRow.transform.localPosition = new Vector3(220f * (i % 3), -260f * (i / 3), 0f);
				goRow.name = i.ToString();
				m_This.m_aSlot[i] = goRow;
				m_This.m_aName[i] = goRow.transform.Find("Name").GetComponent<UILabel>();
				m_This.m_aCost[i] = goRow.transform.Find("Cost").GetComponent<UILabel>();
				m_This.m_aSoldOut[i] = goRow.transform.Find("SoldOut").gameObject;
				goRow.GetComponent<CpCmd>().Value[0] = i;
			}

			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -100f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		m_eType = (eRefreshStore)nTab;
		RefreshStore.m_Type = m_eType;
		RefreshStore.m_CpUI_Store = m_This;
		m_This.UpdateUI();
		return m_This;
	}

	public static void SelectTab(eRefreshStore eType)
	{
		CpCmd.Cmd_ToRefreshStore((int)eType);
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulTitle, KW.Get("STR_REFRESHSTORE_TITLE"), true, true);
		long tTime = User.m_RefeshStore.refreshInfo[(int)m_eType].tTime;
		byte[] abyBuy = User.m_RefeshStore.refreshInfo[(int)m_eType].abyBuy;
		Utility.SetTextWithFont(m_ulRefreshTime, new System.DateTime(1970, 1, 1, 9, 0, 0).AddSeconds(tTime).ToString("HH:mm"), true, true);
		for (int i = 0; i < m_aSlot.Length; ++i)
		{
			CStoreData tbl = i < RefreshStore.m_GoodsList.Count ? RefreshStore.m_GoodsList[i] : null;
			m_aSlot[i].SetActive(tbl != null);
			if (tbl == null)
				continue;
			Utility.SetTextWithFont(m_aName[i], tbl.Name[(int)Main.m_eLanguage], true, true);
			Utility.SetTextWithFont(m_aCost[i], tbl.fCost.ToString(), true, true);
			m_aSoldOut[i].SetActive(i < abyBuy.Length && abyBuy[i] != 0);
		}
	}
}
