//
// CBAUserInfo
// 전장 (배틀 아레나) 의 유저: 내 정보 또는 상대 정보, 파티 (5), 리더 유닛, 소울 스크롤
//
public class CBAUserInfo
{
	public string		strName;
	public string		strGuildName;
	public string		strComment;
	public int			nLv;
	public int			nExp;
	public int			nRank;

	public CPartyInfo.CParty[]	m_Party = new CPartyInfo.CParty[5];
	public CUnitInfo			m_BAUserLeaderUnit = new CUnitInfo();
	public CSoulScroll			m_SoulScroll = new CSoulScroll();

	public CBAUserInfo()
	{
		Init();
	}

	public void Init()
	{
		strName = string.Empty;
		strGuildName = string.Empty;
		strComment = string.Empty;
		nLv = 0;
		nExp = 0;
		nRank = 0;

		for (int i = 0; i < m_Party.Length; ++i)
		{
			m_Party[i] = new CPartyInfo.CParty();
			for (int j = 0; j < m_Party[i].Length; ++j)
				m_Party[i][j].unit = new CUnitInfo();
		}
		m_BAUserLeaderUnit.Init();
		m_SoulScroll = new CSoulScroll();
	}

	// 첫 파티
	public CPartyInfo.CParty CurParty
	{
		get { return m_Party[0]; }
	}
}
