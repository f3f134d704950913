using UnityEngine;
using System.Text;
using NETWORK;
using NETWORK.Protocol;

// 영혼서 화면: 영혼서의 장착 칸 5개, 인벤토리 영혼석, 장착 영혼석 효과의 합(세트 효과 포함).
// 장착 칸을 누르면(TU_ClickSoulStoneEquipSlot) 그 칸을 고르고, 영혼석을 누르면(TI_EquipSoulStone) 고른 칸(없으면 빈 칸)에
// 장착, 해제(TI_UnequipSoulStone)는 고른 칸의 영혼석을 인벤토리로 돌린다. 서버의 답(Net_EquipSoulStone)은 비어 있어 바로 바꾼다.
public class CpUI_SoulScroll : MonoBehaviour
{
	public static CpUI_SoulScroll m_This;
	public static int m_nCurScroll = 0;			// 보고 있는 영혼서 (User.aSoulScroll)
	public static int m_nSelectSlot = -1;		// 고른 장착 칸

	public UILabel m_ulUnlock;
	public UILabel m_ulBonus;					// 효과의 합
	public UILabel[] m_aulEquip;				// 장착 칸의 영혼석
	public UILabel[] m_aulStone;				// 인벤토리 영혼석 (앞에서부터)

	public static bool IsShow()
	{
		return m_This != null;
	}

	public static CpUI_SoulScroll Show(bool bShow, int nState)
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
			Object obj = Resources.Load("Prefabs/UI/SoulScroll");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/SoulScroll");
				return null;
			}
			GameObject goInstance = (GameObject)GameObject.Instantiate(obj);
			m_This = goInstance.GetComponent<CpUI_SoulScroll>();
			goInstance.transform.parent = UIMgr.UIClipping.transform;
			goInstance.transform.localPosition = Vector3.zero;
			goInstance.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(goInstance);
			m_nSelectSlot = -1;
		}

		m_This.UpdateUI();
		return m_This;
	}

	static int UnlockCnt()
	{
		int nUnlock = 0;
		for (int i = 0; i < TooltipSoulScroll.m_aUnlockLevel.Length; ++i)
			if (User.data.byLevel >= TooltipSoulScroll.m_aUnlockLevel[i])
				++nUnlock;
		return nUnlock;
	}

	static string StoneName(CItem item)
	{
		return item.m_Tbl.code + " " + item.m_aOption[0].eEffect + " +" + item.m_aOption[0].fAddValue;
	}

	public void UpdateUI()
	{
		Utility.SetTextWithFont(m_ulUnlock, UnlockCnt() + "/" + TooltipSoulScroll.m_aUnlockLevel.Length);

		CSoulScroll scroll = User.aSoulScroll[m_nCurScroll];
		scroll.UpdateAbility();
		for (int i = 0; i < m_aulEquip.Length; ++i)
		{
			string str = i >= UnlockCnt() ? "Locked" : scroll.m_aEquip[i].IsValid() ? StoneName(scroll.m_aEquip[i]) : "Empty";
			Utility.SetTextWithFont(m_aulEquip[i], (i == m_nSelectSlot ? "> " : "") + str);
		}

		int nStone = 0;
		for (int i = 0; i < User.SoulStone.Count && nStone < m_aulStone.Length; ++i)
		{
			if (User.SoulStone[i].IsValid())
				Utility.SetTextWithFont(m_aulStone[nStone++], StoneName(User.SoulStone[i]));
		}
		for (; nStone < m_aulStone.Length; ++nStone)
			Utility.SetTextWithFont(m_aulStone[nStone], string.Empty);

		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < scroll.m_aContEffect.Length; ++i)
		{
			if (scroll.m_aContEffect[i].bActive)
				sb.Append(scroll.m_aContEffect[i].eEffect).Append(" +").Append(scroll.m_aContEffect[i].fAddValue).Append(' ');
		}
		Utility.SetTextWithFont(m_ulBonus, sb.ToString().TrimEnd());
	}

	// 장착 칸을 고른다
	public static void ClickEquipSlot(int nSlot)
	{
		m_nSelectSlot = nSlot;
		if (m_This != null)
			m_This.UpdateUI();
	}

	// 인벤토리의 nStone 번째 영혼석을 고른 칸(없으면 첫 빈 칸)에 장착한다. 고른 칸에 있던 것은 인벤토리로.
	public static void EquipSoulStone(int nStone)
	{
		CItem stone = null;
		for (int i = 0, n = 0; i < User.SoulStone.Count && stone == null; ++i)
		{
			if (User.SoulStone[i].IsValid() && n++ == nStone)
				stone = User.SoulStone[i];
		}
		CSoulScroll scroll = User.aSoulScroll[m_nCurScroll];
		int nSlot = m_nSelectSlot;
		for (int i = 0; nSlot < 0 && i < UnlockCnt(); ++i)
		{
			if (scroll.m_aEquip[i].IsValid() == false)
				nSlot = i;
		}
		if (stone == null || nSlot < 0 || nSlot >= UnlockCnt())
			return;

		if (scroll.m_aEquip[nSlot].IsValid())
			UnequipSoulStone(nSlot);

		EQUIP_SOUL_STONE_REQ_C_TO_S send = new EQUIP_SOUL_STONE_REQ_C_TO_S(true);
		send.byScroll = (byte)m_nCurScroll;
		send.bySlot = (byte)nSlot;
		send.nItemSerial = stone.m_Data.Serial;
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.EQUIP_SOUL_STONE_REQ, send);

		scroll.m_aEquip[nSlot].Copy(stone);
		scroll.m_Data.aEquip[nSlot] = stone.m_Data.Serial;
		stone.Init();
		scroll.UpdateAbility();
		m_nSelectSlot = -1;
		if (m_This != null)
			m_This.UpdateUI();
	}

	// 고른 칸(nSlot < 0 이면 m_nSelectSlot)의 영혼석을 인벤토리로 돌린다
	public static void UnequipSoulStone(int nSlot)
	{
		if (nSlot < 0)
			nSlot = m_nSelectSlot;
		CSoulScroll scroll = User.aSoulScroll[m_nCurScroll];
		if (nSlot < 0 || nSlot >= scroll.m_aEquip.Length || scroll.m_aEquip[nSlot].IsValid() == false)
			return;

		UNEQUIP_SOUL_STONE_REQ_C_TO_S send = new UNEQUIP_SOUL_STONE_REQ_C_TO_S(true);
		send.byScroll = (byte)m_nCurScroll;
		send.bySlot = (byte)nSlot;
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.UNEQUIP_SOUL_STONE_REQ, send);

		ITEM_DATA data = scroll.m_aEquip[nSlot].m_Data;
		scroll.m_aEquip[nSlot].Init();
		User.AddSoulStone(data, false);
		scroll.m_Data.aEquip[nSlot] = 0;
		scroll.UpdateAbility();
		if (m_This != null)
			m_This.UpdateUI();
	}
}
