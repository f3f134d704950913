using System.Collections.Generic;

//
// KW
// 문자열 테이블 (키 → 언어별 문자열). Main.m_eLanguage 의 문자열을 돌려준다.
//
public class KW
{
	static Dictionary<string, string[]> m_mapData = new Dictionary<string, string[]>();

	public static void Load()
	{
		Load("KW", m_mapData);
	}

	// 문자열 테이블 파일 (Key, Text_KR, Text_EN ...) 을 읽어 map 에 더한다. Q_KW, T_KW, S_KW 도 이것으로 읽는다.
	public static void Load(string strName, Dictionary<string, string[]> map)
	{
		List<TblRow> aRow = TblFile.Load(strName);
		for (int i = 0; i < aRow.Count; ++i)
			map[aRow[i].Str("Key")] = aRow[i].Lang("Text");
	}

	public static string Get(string strKey)
	{
		return Get(Main.m_eLanguage, strKey);
	}

	public static string Get(eLanguage eLang, string strKey)
	{
		return Get(m_mapData, eLang, strKey);
	}

	// 없는 키는 키 그대로
	public static string Get(Dictionary<string, string[]> map, eLanguage eLang, string strKey)
	{
		string[] aText;
		if (strKey == null || !map.TryGetValue(strKey, out aText))
			return strKey;
		if (eLang < 0 || eLang >= eLanguage.CNT)
			eLang = eLanguage.EN;
		return aText[(int)eLang];
	}
}
