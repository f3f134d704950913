//
// CNote
// 공지 (쪽지) 하나
//
public class CNote
{
	public eNoteType	etype;
	public string		strSender;
	public string		strMessage;
	public long			date;
}
