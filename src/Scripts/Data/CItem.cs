using NETWORK.Protocol;

//
// CItem
// 보유 아이템: 서버 데이터, 테이블, 세트, 장착 카드, 옵션, 강화 추가 옵션
//
public class CItem
{
	public ITEM_DATA		m_Data;
	public CItemData		m_Tbl;
	public CSetItemData		m_SetTbl;
	public CCard[]			m_aCard			= new CCard[Def.ITEM_CARD_SLOT_CNT];
	public CONT_EFFECT[]	m_aOption		= new CONT_EFFECT[Def.ITEM_OPTION_CNT];
	public CONT_EFFECT[]	m_aUpExOption	= new CONT_EFFECT[Def.ITEM_UP_EX_OPT_CNT];

	public CItem()
	{
		for (int i = 0; i < m_aCard.Length; ++i)
			m_aCard[i] = new CCard();
		Init();
	}

	public void Init()
	{
		m_Data = new ITEM_DATA(true);
		m_Tbl = null;
		m_SetTbl = null;
		for (int i = 0; i < m_aCard.Length; ++i)
			m_aCard[i].Init();
		for (int i = 0; i < m_aOption.Length; ++i)
			m_aOption[i].Init();
		for (int i = 0; i < m_aUpExOption.Length; ++i)
			m_aUpExOption[i].Init();
	}

	public bool IsValid()
	{
		return m_Tbl != null && m_Data != null && m_Data.Serial != 0;
	}

	// 서버 데이터와 테이블을 적용: 세트, 옵션 (aOptionType / aOptionValue, 0 = 없음)
	public void UpdateItem(ITEM_DATA data, CItemData tbl)
	{
		m_Data = data;
		m_Tbl = tbl;
		m_SetTbl = tbl != null ? SetItemTbl.GetData(tbl.SetCode) : null;

		for (int i = 0; i < m_aOption.Length; ++i)
		{
			m_aOption[i].Init();
			if (data == null || data.aOptionType[i] <= 0)
				continue;
			m_aOption[i].bActive = true;
			m_aOption[i].eEffect = (eContEff)data.aOptionType[i];
			m_aOption[i].fAddValue = data.aOptionValue[i];
		}
	}

	public void Copy(CItem item)
	{
		if (item == null)
			return;

		m_Data = item.m_Data;
		m_Tbl = item.m_Tbl;
		m_SetTbl = item.m_SetTbl;
		for (int i = 0; i < m_aCard.Length; ++i)
		{
			m_aCard[i].m_Data = item.m_aCard[i].m_Data;
			m_aCard[i].m_Tbl = item.m_aCard[i].m_Tbl;
			item.m_aCard[i].m_aOption.CopyTo(m_aCard[i].m_aOption, 0);
		}
		item.m_aOption.CopyTo(m_aOption, 0);
		item.m_aUpExOption.CopyTo(m_aUpExOption, 0);
	}
}
