using UnityEngine;

// 선물/쪽지함 창 관리
public class GiftNote
{
	public enum eTab { Gift = 0, Note }

	public static CpUI_GiftNoteBox	m_CpUI_GiftNoteBox = null;
	public static string			m_strNoteTarget = string.Empty;	// 쪽지 받을 유저

	public static void Show(bool bShow, int nTab = 0)
	{
		m_CpUI_GiftNoteBox = CpUI_GiftNoteBox.Show(bShow, nTab);
	}
}
