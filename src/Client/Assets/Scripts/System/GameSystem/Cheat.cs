// 개발용 치트 (F1 토글).
public class Cheat
{
	public static bool	m_bShow;
	public static int	m_nCheat = -1;

	public static void Toggle()
	{
		m_bShow = !m_bShow;
		CpDebug.Log("Cheat " + (m_bShow ? "On" : "Off"));
	}

	public static void ProcCheat(int nValue)
	{
		if (m_bShow == false)
			return;
		m_nCheat = nValue;
		CpDebug.Log("Cheat : " + nValue);
	}
}
