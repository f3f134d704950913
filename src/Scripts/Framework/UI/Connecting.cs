// 서버 응답을 기다리는 동안의 "접속 중" 표시 (화면: CpUI_Connecting).
// fTimeOut 초가 지나도 응답이 없으면 스스로 닫힌다. bShowIcon: 도는 아이콘을 보일지(아니면 입력만 막는다).
public class Connecting
{
	public static void Show(bool bShow, float fTimeOut = 10.0f, bool bShowIcon = true)
	{
		if (bShow)
			CpUI_Connecting.Show(true, fTimeOut, bShowIcon);
		else
			CpUI_Connecting.Show(false, 0.0f, false);
	}
}
