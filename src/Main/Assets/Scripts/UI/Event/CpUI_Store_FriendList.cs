using UnityEngine;

// 상점 선물 받을 친구 고르기: User.FriendList 줄, 누르면 eCmd.SelectFriendFromFriendList
public class CpUI_Store_FriendList : MonoBehaviour
{
	public CpUIList		m_CpUIList;
	public UILabel[]	m_aName = new UILabel[6];
	public UILabel		m_ulTitle;

	public static CpUI_Store_FriendList m_This = null;

	public static CpUI_Store_FriendList Show(bool bShow)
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
			GameObject go = ResourceMgr.Instantiate("UI", "Store_FriendList", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_Store_FriendList>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_Store_FriendList is Nothing. Prefabs/UI/Store_FriendList");
				return null;
			}

			GameObject goRow = (GameObject)ResourceMgr.Load("UI", "Store_FriendList_Item", eLoadType.AssetBundle);
			for (int i = 0; i < m_This.m_aName.Length; ++i)
			{
				GameObject row = (GameObject)Instantiate(goRow);
				row.transform.parent = m_This.m_CpUIList.transform;
				row.name = i.ToString();
				row.GetComponent<CpCmd>().Value[0] = i;
				m_This.m_aName[i] = row.transform.Find("Name").GetComponent<UILabel>();
			}
			m_This.m_CpUIList.Init();
			m_This.m_CpUIList.onUpdateList = m_This.UpdateUI_Slot;

			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -250f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		Utility.SetTextWithFont(m_This.m_ulTitle, KW.Get("STR_MESSAGE_27_32"), true, true);
		m_This.m_CpUIList.m_nItemCnt = User.FriendList.Count;
		m_This.m_CpUIList.m_nStartLineIdx = 0;
		m_This.m_CpUIList.Reposition();
		m_This.m_CpUIList.UpdateListAll();
		return m_This;
	}

	public void UpdateUI_Slot(int nListIdx, int nDataIdx)
	{
		if (nListIdx < 0 || nListIdx >= m_aName.Length)
			return;
		bool bShow = nDataIdx >= 0 && nDataIdx < User.FriendList.Count;
		m_aName[nListIdx].transform.parent.gameObject.SetActive(bShow);
		if (bShow == false)
			return;
		Utility.SetTextWithFont(m_aName[nListIdx], User.FriendList[nDataIdx].data.szFriendName, true, true);
	}
}
