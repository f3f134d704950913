using NETWORK.Protocol;

//
// CCard
// 보유 카드 (인벤토리 또는 장비의 카드 슬롯): 서버 데이터, 테이블, 옵션
//
public class CCard
{
	public CARD_DATA		m_Data;
	public CItemData		m_Tbl;
	public CONT_EFFECT[]	m_aOption = new CONT_EFFECT[4];

	public CCard()
	{
		Init();
	}

	public void Init()
	{
		m_Data = new CARD_DATA(true);
		m_Tbl = null;
		for (int i = 0; i < m_aOption.Length; ++i)
			m_aOption[i].Init();
	}

	public bool IsValid()
	{
		return m_Tbl != null && m_Data != null && m_Data.Serial != 0;
	}

	// 서버 데이터의 옵션을 적용
	public void UpdateCard()
	{
		for (int i = 0; i < m_aOption.Length; ++i)
		{
			m_aOption[i].Init();
			if (m_Data == null || m_Data.aOptionType[i] <= 0)
				continue;
			m_aOption[i].bActive = true;
			m_aOption[i].eEffect = (eContEff)m_Data.aOptionType[i];
			m_aOption[i].fAddValue = m_Data.aOptionValue[i];
		}
	}
}
