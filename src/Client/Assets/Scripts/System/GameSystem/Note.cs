using NETWORK;
using NETWORK.Protocol;

// 쪽지(공지): 쪽지 추가/삭제 응답. 목록은 User.NoteList
public class Note
{
	public static void Init()
	{
	}

	static void UpdateUI()
	{
		if (GiftNote.m_CpUI_GiftNoteBox != null)
			GiftNote.m_CpUI_GiftNoteBox.UpdateUI();
	}

	public static void RecvInsertNoteRes(ref INSERT_NOTE_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		var d = recv.Note;
		CNote note = new CNote();
		note.etype = (eNoteType)d.byNoteType;
		note.strSender = d.strSender;
		note.strMessage = d.strMessage;
		note.date = d.time;
		User.NoteList.Add(note);
		User.SortingNote();
		UpdateUI();
	}

	public static void RecvDeleteNoteRes(ref DELETE_NOTE_RES_S_TO_C recv)
	{
		if (recv.nResult != (int)NET_RESULT.RES_SUCCESS)
			return;
		long time = recv.time;
		string strSender = recv.strSender;
		User.NoteList.RemoveAll(n => n.date == time && n.strSender == strSender);
		UpdateUI();
	}
}
