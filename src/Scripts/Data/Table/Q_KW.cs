using System.Collections.Generic;

//
// Q_KW
// 퀘스트 문자열 테이블 (키 → 언어별 문자열)
//
public class Q_KW
{
	static Dictionary<string, string[]> m_mapData = new Dictionary<string, string[]>();

	public static void Load()
	{
		KW.Load("Q_KW", m_mapData);
	}
}
