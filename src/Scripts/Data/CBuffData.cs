//
// CBuffData
// 버프 데이터: 코드, 아이콘 ("-1": 표시 안 함), 종류
//
public class CBuffData
{
	public string			code;
	public string			icon;
	public CBuff.eBuffType	buffType;
}
