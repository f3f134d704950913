using NETWORK;
using NETWORK.Protocol;

// 도감 (유닛/펫/아이템/카드).
public class Book
{
	public enum eUIState
	{
		Unit,
		Pet,
		Item,
		Card,
		SoulStone,
		CNT,
	}

	public static eUIState	m_eUIState = eUIState.Unit;
	public static int		m_nSort;
	public static int		m_nSelect = -1;		// 선택한 목록 인덱스
	public static int		m_nGrade;			// 보고 있는 등급(진화 단계)
	public static int		m_nLevel = 1;		// 보고 있는 레벨
	public static int[]		m_aSkillLevel = new int[Def.UNIT_SKILL_CNT];
	public static bool		m_bCanBuy;

	public static void Init()
	{
		m_eUIState = eUIState.Unit;
		m_nSort = 0;
		m_nSelect = -1;
		m_nGrade = 0;
		m_nLevel = 1;
		m_bCanBuy = false;
	}

	public static void SetUIState(int nState)
	{
		m_eUIState = (eUIState)nState;
		m_nSelect = -1;
		UIMgr.Show(eUI.Book, nState);
	}

	// 목록 순서 (0: 표 순서, 1: 이름순)
	public static void SortList(int nState)
	{
		m_nSort = nState;
		if (CpUI_Book.m_This != null)
			CpUI_Book.m_This.UpdateUI();
	}

	static void Select(eUIState state, int nValue)
	{
		m_eUIState = state;
		m_nSelect = nValue;
		m_nGrade = 0;
		m_nLevel = 1;
		for (int i = 0; i < m_aSkillLevel.Length; ++i)
			m_aSkillLevel[i] = 1;
		Refresh();
	}

	static void Refresh()
	{
		if (CpUI_Book.m_This != null)
			CpUI_Book.m_This.UpdateSelect();
	}

	// 보이는 목록 순서로 nValue 만큼 다음 것 (끝에서 처음으로)
	static void Next(int nValue)
	{
		if (CpUI_Book.m_This != null && m_nSelect >= 0)
			Select(m_eUIState, CpUI_Book.m_This.Next(m_nSelect, nValue));
	}

	public static void ClickUnit(int nValue)	{ Select(eUIState.Unit, nValue); }
	public static void ClickPet(int nValue)		{ Select(eUIState.Pet, nValue); }
	public static void ClickItem(int nValue)	{ ItemMake.m_nSelect = nValue; Select(eUIState.Item, nValue); }	// 고른 아이템의 제작 정보
	public static void ClickCard(int nValue)	{ Select(eUIState.Card, nValue); }
	public static void ClickClose_Unit()		{ m_nSelect = -1; Refresh(); }

	public static void ClickUpGrade(int nValue)				{ m_nGrade = nValue; Refresh(); }
	public static void ClickUpGrade_Card(int nValue)		{ m_nGrade = nValue; Refresh(); }
	public static void ClickUpGrade_SoulStone(int nValue)	{ m_nGrade = nValue; SetUIState((int)eUIState.SoulStone); }	// 그 등급의 소울스톤 목록
	public static void ClickUpLevel(int nValue)				{ m_nLevel = nValue; Refresh(); }
	public static void ClickNext(int nValue)				{ Next(nValue); }
	public static void ClickNext_Card(int nValue)			{ Next(nValue); }

	public static void ClickSkillLevel(int nSkill, int nLevel)
	{
		if (nSkill >= 0 && nSkill < m_aSkillLevel.Length)
			m_aSkillLevel[nSkill] = nLevel;
		Refresh();
	}

	public static void SendCanBuyUnit()
	{
		BUY_UNIT_CAN_REQ_C_TO_S send = new BUY_UNIT_CAN_REQ_C_TO_S(true);
		send.nIdx = m_nSelect;
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.BUY_UNIT_CAN_REQ, send);
	}

	public static void SendBuyUnit()
	{
		if (m_bCanBuy == false)
			return;
		MsgBox.Close(false);
		BUY_UNIT_REQ_C_TO_S send = new BUY_UNIT_REQ_C_TO_S(true);
		send.nIdx = m_nSelect;
		Net.Send(LINE.GAME, MSGT.USER, USER_MSG.BUY_UNIT_REQ, send);
	}

	public static void RecvCanBuyUnit(ref BUY_UNIT_CAN_RES_S_TO_C recv)
	{
		m_bCanBuy = recv.nResult == (int)NET_RESULT.RES_SUCCESS;
		if (m_bCanBuy)
			MsgBox.Open(eMsgBoxType.TwoButton, KW.Get("STR_MESSAGE_27_16"), "default", eCmd.BK_SendBuyUnit, eCmd.CloseMsgBox);
	}

	public static void RecvBuyUnit(ref BUY_UNIT_RES_S_TO_C recv)
	{
		m_bCanBuy = false;
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		User.AddUnit(new UNIT_DATA(recv.Unit));
		User.data.nGem = recv.nGem;
		CpUI_TrayUserInfo.UpdateUI_UserInfo();
	}
}
