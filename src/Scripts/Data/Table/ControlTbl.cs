using System.Collections.Generic;

//
// ControlTbl
// 클라이언트 설정 (로그인 서버 주소, 채널 수, 웹뷰/배너/플로팅/파티트랙 사용 여부)
//
public class ControlTbl
{
	public static bool		IsLoaded		= false;

	public static string	IP				= string.Empty;
	public static int		nChannelCnt		= 0;
	public static string	strWebview		= string.Empty;
	public static string	strBanner		= string.Empty;
	public static string	strFloating		= string.Empty;
	public static string	strPartytrack	= string.Empty;

	public static void Load(string strName)
	{
		List<TblRow> aRow = TblFile.Load(strName);
		IsLoaded = aRow.Count > 0;
		if (!IsLoaded)
			return;

		TblRow row		= aRow[0];
		IP				= row.Str("IP");
		nChannelCnt		= row.Int("ChannelCnt");
		strWebview		= row.Str("Webview");
		strBanner		= row.Str("Banner");
		strFloating		= row.Str("Floating");
		strPartytrack	= row.Str("Partytrack");
	}
}
