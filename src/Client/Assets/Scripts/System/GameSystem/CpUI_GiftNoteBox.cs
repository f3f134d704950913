using System;
using System.Text;
using UnityEngine;

// 선물/쪽지함 창: 받은 선물 목록과 쪽지 목록, 쪽지 받는 사람
public class CpUI_GiftNoteBox : MonoBehaviour
{
	public GameObject	m_goGift;
	public GameObject	m_goNote;
	public UILabel		m_ulTitle;
	public UILabel		m_ulGiftList;
	public UILabel		m_ulNoteList;
	public UILabel		m_ulTarget;
	public UIInput		m_InputNote;

	public int			m_nTab = 0;

	public static CpUI_GiftNoteBox m_This = null;

	public static CpUI_GiftNoteBox Show(bool bShow, int nTab = 0)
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
			GameObject go = ResourceMgr.Instantiate("UI", "GiftNoteBox", eLoadType.AssetBundle);
			m_This = go.GetComponent<CpUI_GiftNoteBox>();
			if (m_This == null)
			{
				CpDebug.Log("CpUI_GiftNoteBox is Nothing. Prefabs/UI/GiftNoteBox");
				return null;
			}
			go.transform.parent = UIMgr.UIClipping.transform;
			go.transform.localPosition = new Vector3(0f, 0f, -200f);
			go.transform.localScale = Vector3.one;
			UIMgr.AdjustUISize(go);
		}
		m_This.m_nTab = nTab;
		m_This.UpdateUI();
		return m_This;
	}

	public void UpdateUI()
	{
		m_goGift.SetActive(m_nTab == (int)GiftNote.eTab.Gift);
		m_goNote.SetActive(m_nTab == (int)GiftNote.eTab.Note);
		Utility.SetTextWithFont(m_ulTitle, KW.Get(m_nTab == (int)GiftNote.eTab.Gift ? "STR_GIFT_TITLE" : "STR_NOTE_TITLE"), true, true);

		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < User.GiftList.Count; ++i)
			sb.AppendLine(User.GiftList[i].strSender + " : " + User.GiftList[i].strName + " x" + User.GiftList[i].nCount);
		Utility.SetTextWithFont(m_ulGiftList, sb.ToString(), false, true);

		sb = new StringBuilder();
		for (int i = 0; i < User.NoteList.Count; ++i)
			sb.AppendLine(User.NoteList[i].strSender + " : " + User.NoteList[i].strMessage);
		Utility.SetTextWithFont(m_ulNoteList, sb.ToString(), false, true);

		Utility.SetTextWithFont(m_ulTarget, GiftNote.m_strNoteTarget, false, true);
	}
}
