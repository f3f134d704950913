//
// CPartyInfo
// 한 종류 (eParty) 의 파티들: 지역 (eArea) 마다 한 파티, 그 중 현재 파티
//
public class CPartyInfo
{
	// 파티 종류 (User.aParty 의 순서)
	public enum eGameType
	{
		NORMAL = 0,

		ENDLESS_DUNGEON,

		BATTLE_ARENA,
	}

	//
	// CParty: 슬롯 (eSlot.UnitCnt) 의 멤버와 펫
	//
	public class CParty
	{
		//
		// CMember: 슬롯 하나
		//
		public class CMember
		{
			public long			serial;
			public bool			bLeader;
			public bool			bFriend;
			public CUnitInfo	unit;

			public CMember()
			{
				Init(true);
			}

			public void Init(bool bClearSerial)
			{
				if (bClearSerial)
					serial = 0;
				bLeader = false;
				bFriend = false;
				unit = null;
			}

			public bool IsValid()
			{
				return unit != null && unit.IsValid();
			}
		}

		CMember[] m_aMember = new CMember[(int)eSlot.UnitCnt + 1];	// the units, then the pet (slot 5)

		public CParty()
		{
			for (int i = 0; i < m_aMember.Length; ++i)
				m_aMember[i] = new CMember();
		}

		public CMember this[int nIdx]
		{
			get { return m_aMember[nIdx]; }
			set { m_aMember[nIdx] = value; }
		}

		public int Length
		{
			get { return m_aMember.Length; }
		}

		public CUnitInfo Leader
		{
			get
			{
				for (int i = 0; i < m_aMember.Length; ++i)
				{
					if (m_aMember[i].bLeader)
						return m_aMember[i].unit;
				}
				return null;
			}
		}
	}

	public eParty	m_eParty;
	public byte		m_byCurPartyIdx;

	CParty[] m_aParty = new CParty[(int)eArea.CNT];

	public CPartyInfo()
	{
		for (int i = 0; i < m_aParty.Length; ++i)
			m_aParty[i] = new CParty();
	}

	public CParty this[int nIdx]
	{
		get { return m_aParty[nIdx]; }
	}

	public CParty CurParty
	{
		get { return m_aParty[m_byCurPartyIdx]; }
	}

	// 시리얼로 보유 유닛을 찾아 멤버에 넣는다 (친구 슬롯은 그대로)
	public void UpdateParty()
	{
		for (int i = 0; i < m_aParty.Length; ++i)
		{
			for (int j = 0; j < m_aParty[i].Length; ++j)
			{
				CParty.CMember member = m_aParty[i][j];
				if (member.bFriend)
					continue;
				member.unit = member.serial != 0 ? User.GetUnit(member.serial) : null;
			}
		}
	}

	public void Copy(CPartyInfo info)
	{
		if (info == null)
			return;

		m_eParty = info.m_eParty;
		m_byCurPartyIdx = info.m_byCurPartyIdx;
		for (int i = 0; i < m_aParty.Length; ++i)
		{
			for (int j = 0; j < m_aParty[i].Length; ++j)
			{
				CParty.CMember src = info.m_aParty[i][j];
				CParty.CMember dst = m_aParty[i][j];
				dst.serial = src.serial;
				dst.bLeader = src.bLeader;
				dst.bFriend = src.bFriend;
				dst.unit = src.unit;
			}
		}
	}
}
