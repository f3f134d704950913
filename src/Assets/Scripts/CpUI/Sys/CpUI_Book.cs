using System.Collections.Generic;
using UnityEngine;

// 도감 화면: 지금 탭(Book.m_eUIState)의 목록 (유닛/펫: 유닛 테이블, 아이템/카드/소울스톤: 아이템 테이블의 그 종류),
// 줄마다 고르는 버튼(Book_Slot), 고른 것의 이름과 유닛 탭의 뽑기 버튼
public class CpUI_Book : MonoBehaviour
{
	public static CpUI_Book m_This;

	static readonly string[] s_aClickCmd = { "BK_Unit", "BK_Pet", "BK_Item", "BK_Card", "Default" };

	public UILabel		m_ulTitle;
	public GameObject	m_goList;
	public UILabel		m_ulSelect;
	public GameObject	m_goBtnBuy;
	List<string>		m_lstName = new List<string>();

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
		foreach (Transform child in m_goList.transform)
			Destroy(child.gameObject);
		List<TblRow> aRow = TblFile.Load(bUnit ? "Unit" : "Item");
		for (int i = 0; i < aRow.Count; ++i)
		{
			bool bShow = bUnit ? aRow[i].Str("Type") == strType : Book.m_eUIState == Book.eUIState.Card ? aRow[i].Str("ItemType") == "Card"
				: Book.m_eUIState == Book.eUIState.SoulStone ? aRow[i].Str("ItemType") == "SoulStone" : aRow[i].Str("ItemType") != "Card" && aRow[i].Str("ItemType") != "SoulStone";
			if (bShow)
				AddRow(aRow[i].Str("Name_EN"));
		}
		Utility.SetTextWithFont(m_ulTitle, Book.m_eUIState.ToString());
		UpdateSelect();
	}

	void AddRow(string strName)
	{
		GameObject goRow = (GameObject)Instantiate(Resources.Load("Prefabs/UI/Book_Slot"));
		goRow.transform.parent = m_goList.transform;
		goRow.name = m_lstName.Count.ToString();
		Utility.SetTextWithFont(goRow.transform.Find("Name").GetComponent<UILabel>(), strName);
		CpCmd cmd = goRow.GetComponent<CpCmd>();
		cmd.UICmd = s_aClickCmd[(int)Book.m_eUIState];
		cmd.Value[0] = m_lstName.Count;
		m_lstName.Add(strName);
	}

	// 고른 줄의 이름, 유닛을 골랐으면 뽑기 버튼
	public void UpdateSelect()
	{
		bool bSelect = Book.m_nSelect >= 0 && Book.m_nSelect < m_lstName.Count;
		Utility.SetTextWithFont(m_ulSelect, bSelect ? m_lstName[Book.m_nSelect] : string.Empty);
		m_goBtnBuy.SetActive(bSelect && Book.m_eUIState == Book.eUIState.Unit);
	}
}
