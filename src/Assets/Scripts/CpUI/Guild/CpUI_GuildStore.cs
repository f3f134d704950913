using UnityEngine;
using System.Collections.Generic;
using NETWORK.Protocol;

// 길드 상점 창: 길드 상품 슬롯(CpUI_GuildStore_Slot)과 내 길드 포인트
public class CpUI_GuildStore : MonoBehaviour
{
	public GameObject		m_goList;
	public CpUI_GuildStore_Slot[]	m_aSlot = new CpUI_GuildStore_Slot[0];
	public UILabel			m_ulTitle;
	public UILabel			m_ulMyPoint;
	public UILabel			m_ulMoney;

	public static CpUI_GuildStore m_This = null;

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_GuildStore Show(bool bShow, int nState = 0)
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
			GameObject go = ResourceMgr.Instantiate("UI", "GuildStore", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_GuildStore>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_GuildStore is Nothing. Prefabs/UI/GuildStore");
				return null;
			}

			List<CStoreData> list = Guild.GetStoreList();
			m_This.m_aSlot = new CpUI_GuildStore_Slot[list.Count];
			GameObject goSlot = (GameObject)ResourceMgr.Load("UI", "GuildStore_Slot", eLoadType.AssetBundle);
			for (int i = 0; i < list.Count; ++i)
			{
				GameObject goRow = (GameObject)Instantiate(goSlot);
				goRow.transform.parent = m_This.m_goList.transform;
				goRow.transform.localPosition = new Vector3(220f * (i % 4), -260f * (i / 4), 0f);
				goRow.name = i.ToString();
				m_This.m_aSlot[i] = goRow.GetComponent<CpUI_GuildStore_Slot>();
				goRow.GetComponent<CpCmd>().Value[0] = i;
			}

			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -100f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulTitle, KW.Get("STR_GUILD_STORE"), true, true);
		GUILD_MEMBER_DATA my = Guild.GetMyGuildInfo();
		Utility.SetTextWithFont(m_ulMyPoint, my == null ? "0" : my.nGuildPoint.ToString(), true, true);
		Utility.SetTextWithFont(m_ulMoney, User.data.nGuildCoin.ToString(), true, true);

		List<CStoreData> list = Guild.GetStoreList();
		for (int i = 0; i < m_aSlot.Length && i < list.Count; ++i)
			m_aSlot[i].Update_Slot(list[i]);
	}
}
