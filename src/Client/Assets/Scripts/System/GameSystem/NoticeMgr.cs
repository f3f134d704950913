// 공지 관리 : 서버가 보낸 점검 예고(Auto) 와 운영자 공지(Manual) 를 공지 화면(CpUI_Notice) 에 띄운다.
// 로그인이 끝나 로비에 들어오기 전(m_bNoticePermit == false) 에 온 공지는 띄우지 않는다.
public class NoticeMgr
{
	public static bool m_bNoticePermit = false;

	// nMin : 점검까지 남은 분 (Auto), strMsg : 공지 문장 (Manual)
	public static void Show(bool bShow, string strMsg, int nMin, CpUI_Notice.eNoticeType type)
	{
		if (bShow == false)
		{
			CpUI_Notice.Show(false, string.Empty);
			return;
		}

		if (m_bNoticePermit == false)
			return;

		switch (type)
		{
		case CpUI_Notice.eNoticeType.Auto:
			CpUI_Notice.Show(true, string.Format(KW.Get("STR_NOTICE_MAINTENANCE"), nMin));
			break;
		default:
			CpUI_Notice.Show(true, strMsg);
			break;
		}
	}
}
