using System.Collections.Generic;

//
// S_KW
// 스킬 문자열 테이블 (키 → 언어별 문자열)
//
public class S_KW
{
	static Dictionary<string, string[]> m_mapData = new Dictionary<string, string[]>();

	public static void Load()
	{
		KW.Load("S_KW", m_mapData);
	}

	public static string Get(string strKey)
	{
		return KW.Get(m_mapData, Main.m_eLanguage, strKey);
	}
}
