using System.Collections.Generic;
using System.Text;
using UnityEngine;

// 도감 화면: 지금 탭(Book.m_eUIState)의 목록 (유닛/펫: 유닛 테이블, 아이템/카드/소울스톤: 아이템 테이블의 그 종류)
public class CpUI_Book : MonoBehaviour
{
	public static CpUI_Book m_This;

	public UILabel	m_ulTitle;
	public UILabel	m_ulList;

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
			Object obj = Resources.Load("Prefabs/UI/Book");
			if (obj == null)
			{
				CpDebug.Log("리소스 없음 Prefabs/UI/Book");
				return null;
			}
			GameObject goInstance = (GameObject)GameObject.Instantiate(obj);
			m_This = goInstance.GetComponent<CpUI_Book>();
			goInstance.transform.parent = UIMgr.UIClipping.transform;
			goInstance.transform.localPosition = Vector3.zero;
			goInstance.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(goInstance);
		}

		Book.m_eUIState = (Book.eUIState)nState;
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		bool bUnit = Book.m_eUIState == Book.eUIState.Unit || Book.m_eUIState == Book.eUIState.Pet;
		string strType = Book.m_eUIState == Book.eUIState.Unit ? "Unit" : Book.m_eUIState == Book.eUIState.Pet ? "Pet" : null;
		StringBuilder sb = new StringBuilder();
		List<TblRow> aRow = TblFile.Load(bUnit ? "Unit" : "Item");
		for (int i = 0; i < aRow.Count; ++i)
		{
			bool bShow = bUnit ? aRow[i].Str("Type") == strType : Book.m_eUIState == Book.eUIState.Card ? aRow[i].Str("ItemType") == "Card"
				: Book.m_eUIState == Book.eUIState.SoulStone ? aRow[i].Str("ItemType") == "SoulStone" : aRow[i].Str("ItemType") != "Card" && aRow[i].Str("ItemType") != "SoulStone";
			if (bShow)
				sb.AppendLine(aRow[i].Str("Name_EN"));
		}
		Utility.SetTextWithFont(m_ulTitle, Book.m_eUIState.ToString());
		Utility.SetTextWithFont(m_ulList, sb.ToString().TrimEnd());
	}
}
