using UnityEngine;

// 상점 뽑기 선택 팝업: 뽑기 상품(nState: 상점 번호 = eStoreRandomBox)을 1회/11연(SelectGachaRequest 0/11)으로 뽑기
public class CpUI_Store_Gacha : MonoBehaviour
{
	public UILabel		m_ulTitle;
	public UILabel		m_ulList;
	public int			m_nState;

	public static CpUI_Store_Gacha m_This = null;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_Store_Gacha Show(bool bShow, int nState)
	{
		if (bShow == false)
		{
			if (m_This != null)
			{
				GameObject.Destroy(m_This.gameObject);
				m_This = null;
			}
			return null;
		}

		if (m_This == null)
		{
			GameObject go = ResourceMgr.Instantiate("UI", "Store_Gacha", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_Store_Gacha>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Store_Gacha is Nothing. Prefabs/UI/Store_Gacha");
				return null;
			}
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -250f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		m_This.m_nState = nState;
		Utility.SetTextWithFont(m_This.m_ulTitle, KW.Get("STR_STORE_GACHA"), true, true);
		Store.m_StoreData = StoreTbl.GetData(nState);
		if (Store.m_StoreData != null)
			Utility.SetTextWithFont(m_This.m_ulList, Store.m_StoreData.Name[(int)Main.m_eLanguage], false, true);
		return m_This;
	}
}
