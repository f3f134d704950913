using System.Collections.Generic;

//
// T_KW
// 튜토리얼 문자열 테이블 (키 → 언어별 문자열)
//
public class T_KW
{
	static Dictionary<string, string[]> m_mapData = new Dictionary<string, string[]>();

	public static void Load()
	{
		KW.Load("T_KW", m_mapData);
	}
}
