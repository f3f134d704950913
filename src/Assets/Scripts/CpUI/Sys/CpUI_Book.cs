using System.Collections.Generic;
using UnityEngine;

// 도감 화면: 지금 탭(Book.m_eUIState)의 목록 (유닛/펫: 유닛 테이블, 아이템/카드/소울스톤: 아이템 테이블의 그 종류,
// 소울스톤은 Book.m_nGrade 등급), Book.m_nSort 순서, 줄마다 고르는 버튼(Book_Slot), 고른 것의 이름과 유닛 탭의 뽑기 버튼,
// 고른 유닛/펫의 정보 (진화 단계, 레벨의 능력치, 스킬 레벨), 고른 카드의 등급, 고른 아이템의 제작 정보
public class CpUI_Book : MonoBehaviour
{
	public static CpUI_Book m_This;

	static readonly string[] s_aClickCmd = { "BK_Unit", "BK_Pet", "BK_Item", "BK_Card", "Default" };

	public UILabel		m_ulTitle;
	public GameObject	m_goList;
	public UILabel		m_ulSelect;
	public GameObject	m_goBtnBuy;
	public UILabel		m_ulInfo;
	public GameObject	m_goUnitInfo;
	public GameObject	m_goCardInfo;
	public GameObject	m_goMakeInfo;
	List<string>		m_lstName = new List<string>();		// 표 순서 (줄의 Value, 서버가 아는 자리)
	List<int>			m_lstUnitIdx = new List<int>();
	List<int>			m_lstOrder = new List<int>();		// 보이는 순서

	public static CpUI_Book Show(bool bShow, int nState = 0)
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
			m_This = UIMgr.OpenScreen<CpUI_Book>("Prefabs/UI/Book");
			if (m_This == null)
				return null;
		}

		Book.m_eUIState = (Book.eUIState)nState;
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		bool bUnit = Book.m_eUIState == Book.eUIState.Unit || Book.m_eUIState == Book.eUIState.Pet;
		string strType = Book.m_eUIState == Book.eUIState.Unit ? "Unit" : Book.m_eUIState == Book.eUIState.Pet ? "Pet" : null;
		m_lstName.Clear();
		m_lstUnitIdx.Clear();
		m_lstOrder.Clear();
		foreach (Transform child in m_goList.transform)
			Destroy(child.gameObject);
		List<TblRow> aRow = TblFile.Load(bUnit ? "Unit" : "Item");
		for (int i = 0; i < aRow.Count; ++i)
		{
			bool bShow = bUnit ? aRow[i].Str("Type") == strType : Book.m_eUIState == Book.eUIState.Card ? aRow[i].Str("ItemType") == "Card"
				: Book.m_eUIState == Book.eUIState.SoulStone ? aRow[i].Str("ItemType") == "SoulStone" && aRow[i].Int("Grade") == Book.m_nGrade : aRow[i].Str("ItemType") != "Card" && aRow[i].Str("ItemType") != "SoulStone";
			if (bShow)
			{
				m_lstOrder.Add(m_lstName.Count);
				m_lstName.Add(aRow[i].Str("Name_EN"));
				m_lstUnitIdx.Add(bUnit ? aRow[i].Int("Idx") : 0);
			}
		}
		if (Book.m_nSort == 1)
			m_lstOrder.Sort((a, b) => { int n = string.CompareOrdinal(m_lstName[a], m_lstName[b]); return n != 0 ? n : a - b; });
		for (int i = 0; i < m_lstOrder.Count; ++i)
			AddRow(m_lstOrder[i]);
		Utility.SetTextWithFont(m_ulTitle, Book.m_eUIState == Book.eUIState.SoulStone ? "SoulStone Grade " + Book.m_nGrade : Book.m_eUIState.ToString());
		UpdateSelect();
	}

	void AddRow(int nPlace)
	{
		GameObject goRow = (GameObject)Instantiate(Resources.Load("Prefabs/UI/Book_Slot"));
		goRow.transform.parent = m_goList.transform;
		goRow.name = nPlace.ToString();
		Utility.SetTextWithFont(goRow.transform.Find("Name").GetComponent<UILabel>(), m_lstName[nPlace]);
		CpCmd cmd = goRow.GetComponent<CpCmd>();
		cmd.UICmd = s_aClickCmd[(int)Book.m_eUIState];
		cmd.Value[0] = nPlace;
	}

	// nPlace 에서 보이는 순서로 nStep 만큼 간 줄의 자리
	public int Next(int nPlace, int nStep)
	{
		int nCnt = m_lstOrder.Count;
		int nAt = m_lstOrder.IndexOf(nPlace);
		return nCnt == 0 || nAt < 0 ? -1 : m_lstOrder[((nAt + nStep) % nCnt + nCnt) % nCnt];
	}

	// 고른 줄의 이름, 유닛을 골랐으면 뽑기 버튼, 고른 것의 정보
	public void UpdateSelect()
	{
		bool bSelect = Book.m_nSelect >= 0 && Book.m_nSelect < m_lstName.Count;
		bool bUnit = bSelect && (Book.m_eUIState == Book.eUIState.Unit || Book.m_eUIState == Book.eUIState.Pet);
		bool bCard = bSelect && Book.m_eUIState == Book.eUIState.Card;
		bool bMake = bSelect && Book.m_eUIState == Book.eUIState.Item && ItemMake.m_nSelect >= 0;
		Utility.SetTextWithFont(m_ulSelect, bSelect ? m_lstName[Book.m_nSelect] : string.Empty);
		m_goBtnBuy.SetActive(bSelect && Book.m_eUIState == Book.eUIState.Unit);
		m_goUnitInfo.SetActive(bUnit);
		m_goCardInfo.SetActive(bCard);
		m_goMakeInfo.SetActive(bMake);
		Utility.SetTextWithFont(m_ulInfo, bUnit ? UnitInfo(m_lstUnitIdx[Book.m_nSelect]) : bCard ? "Grade " + Book.m_nGrade : bMake ? "Make " + ItemMake.m_nTree : string.Empty);
	}

	// 유닛의 Book.m_nGrade 번째 진화 (진화가 끝나면 마지막), Book.m_nLevel 의 능력치, 스킬 레벨
	static string UnitInfo(int nIdx)
	{
		CUnitData unit = UnitTbl.GetData(nIdx);
		for (int i = 0; i < Book.m_nGrade && unit != null; ++i)
		{
			CEvolutionData evo = EvolutionDataTbl.GetData(unit.EvolutionCode);
			if (evo == null || evo.aInfo.Length == 0 || UnitTbl.GetData(evo.aInfo[0].resultUnit) == null)
				break;
			unit = UnitTbl.GetData(evo.aInfo[0].resultUnit);
		}
		if (unit == null)
			return string.Empty;
		System.Text.StringBuilder sb = new System.Text.StringBuilder(unit.Code + " " + unit.grade + " Lv." + Book.m_nLevel + " " + unit.Stat(Book.m_nLevel));
		List<TblRow> aSkill = TblFile.Load("Skill");
		for (int i = 0; i < aSkill.Count && i < Book.m_aSkillLevel.Length; ++i)
			sb.Append(" " + aSkill[i].Str("Name_EN") + " Lv." + Book.m_aSkillLevel[i]);
		return sb.ToString();
	}
}
